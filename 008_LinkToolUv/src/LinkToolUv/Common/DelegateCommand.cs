/*
 * Wraps two delegates as a WPF ICommand: Execute calls ExecuteHandler and CanExecute asks
 * CanExecuteHandler, and the static Execute helper runs a command only after its CanExecute
 * passes.
 */
using System;
using System.Windows.Input;

namespace LinkToolUv.Common
{
    /// <summary>
    /// 処理をデリゲートで受け取るコマンドです。
    /// </summary>
    public class DelegateCommand : ICommand
    {
        /// <summary>コマンドの処理</summary>
        public Action<object> ExecuteHandler { get; set; }

        /// <summary>コマンドの実行可否</summary>
        public Func<object, bool> CanExecuteHandler { get; set; }

        public event EventHandler CanExecuteChanged
        {
            // There is no way to raise this event directly; WPF re-queries CanExecute whenever
            // CommandManager raises RequerySuggested.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // A command without a CanExecuteHandler can always run.
            return CanExecuteHandler == null || CanExecuteHandler(parameter);
        }

        public void Execute(object parameter)
        {
            ExecuteHandler?.Invoke(parameter);
        }

        /// <summary>
        /// 実行可能なときにコマンドを実行します。
        /// </summary>
        public static void Execute(ICommand command, object parameter)
        {
            // A null command is skipped instead of throwing.
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }
    }
}

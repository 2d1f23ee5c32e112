using System;
using System.IO;
using System.Windows;

namespace LinkToolUv
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// 最初の画面は TopWindow (ライセンス確認) で、TopWindow を閉じるとツールを終了します。
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// アプリケーション名 (スクリプトのインストール先 %APPDATA%\ApplicationName\python)
        /// </summary>
        public static string ApplicationName { get; } = "LinkToolUv";

        /// <summary>
        /// 起動時の処理: プログラムのフォルダを基準にして、同梱のスクリプトをインストールする
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            // DataFrames.dll・DataDefinitionDB はプログラムのフォルダからの相対パスで開く
            Environment.CurrentDirectory = AppContext.BaseDirectory;

            // 同梱の python (scripts, lib) を UvCommand.SCRIPTS_DIR の親フォルダにコピーする
            InstallScripts(Path.Combine(AppContext.BaseDirectory, "python"), Path.GetDirectoryName(UvCommand.SCRIPTS_DIR));

            base.OnStartup(e);
        }

        /// <summary>
        /// フォルダの中身を、同じ構成でインストール先に上書きコピーする
        /// </summary>
        private static void InstallScripts(string source, string destination)
        {
            if (!Directory.Exists(source))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(destination, Path.GetRelativePath(source, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }
    }
}

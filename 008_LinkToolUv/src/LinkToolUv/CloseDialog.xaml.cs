/*
 * Asks how to close while communicating: saving closes with DialogResult true only when the main
 * window's SaveFileAction returns true, and exiting closes with true at once.
 */
using System.Windows;

namespace LinkToolUv
{
    /// <summary>
    /// CloseDialog.xaml の相互作用ロジック
    /// 通信中の終了確認: 通信ログを保存して終了 / 保存せず終了 / キャンセル (DialogResult = false)
    /// </summary>
    public partial class CloseDialog : Window
    {
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        public CloseDialog()
        {
            InitializeComponent();
        }

        /// <summary>通信ログを保存してから終了する (保存をキャンセルしたら戻る)</summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // A cancelled or failed save leaves the dialog open.
            if (m_cmnInfo._MainLinkToolUvWindow.SaveFileAction() == true)
            {
                DialogResult = true;
            }
        }

        /// <summary>保存せずに終了する</summary>
        private void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}

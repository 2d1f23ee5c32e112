/*
 * Shows the result of an easy DN write in Japanese or English, choosing the text once in the
 * constructor from the setting page's MessageKind.
 */
using System.Windows;

namespace LinkToolUv
{
    /// <summary>
    /// かんたん DN 設定の結果（EasyDnSettingPage.MessageKind）を表示するダイアログです。
    /// </summary>
    public partial class EasyDnMessage2 : Window
    {
        public EasyDnMessage2()
        {
            InitializeComponent();
            CmnInfo m_cmnInfo = CmnInfo.GetInstance();
            Owner = m_cmnInfo._MainLinkToolUvWindow;
            bool ja = m_cmnInfo.Language == "ja";
            // 1 means every setting succeeded and 2 means every setting failed; any other value,
            // such as 0 or 3, shows the partial-failure text.
            switch (m_cmnInfo._EasyDnSettingPage.MessageKind)
            {
                case 1:
                    MessageText.Text = ja ? "すべての設定が正しく完了しました。" : "All settings were completed successfully.";
                    break;
                case 2:
                    MessageText.Text = ja ? "すべての設定がエラーとなりました。" : "All settings failed.";
                    break;
                default:
                    MessageText.Text = ja ? "一部エラーが発生しました。" : "Some settings failed.";
                    break;
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}

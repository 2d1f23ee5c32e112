/*
 * Checks a typed password against the application setting for the chosen mode. On a match it sets
 * HiddenMode or HiddenModeHigh in CmnInfo and closes with DialogResult true.
 */
using System.Windows;

namespace LinkToolUv
{
    /// <summary>
    /// PasswordMessageBox.xaml の相互作用ロジック
    /// 開発者モードのパスワード認証。起動画面から (引数 1) は Hidden Mode、
    /// バージョン情報画面から (引数なし) は Hidden Mode High を有効にする。
    /// パスワードはアプリケーション設定 (HiddenModePassword / HiddenModeHighPassword) で与え、未設定なら認証しない。
    /// </summary>
    public partial class PasswordMessageBox : Window
    {
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>認証するモード (1: Hidden Mode、それ以外: Hidden Mode High)</summary>
        private int Mode;

        /// <summary>
        /// The parameterless form passes 0, so it checks the Hidden Mode High password.
        /// </summary>
        public PasswordMessageBox()
            : this(0)
        {
        }

        public PasswordMessageBox(int mode)
        {
            InitializeComponent();
            Mode = mode;
            PasswordTextBox.Focus();
        }

        private void OK_button_Click(object sender, RoutedEventArgs e)
        {
            var settings = Properties.Settings.Default;
            string password = (Mode == 1) ? settings.HiddenModePassword : settings.HiddenModeHighPassword;

            // An empty setting is rejected before any comparison, so no entry can match it. On
            // failure the box is cleared and stays open for another try.
            if (string.IsNullOrEmpty(password) || PasswordTextBox.Password != password)
            {
                MessageBox.Show(Properties.Resources.MsgBox_Error, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                PasswordTextBox.Clear();
                return;
            }

            if (Mode == 1)
            {
                m_cmnInfo.HiddenMode = true;
            }
            else
            {
                m_cmnInfo.HiddenModeHigh = true;
            }
            DialogResult = true;
        }
    }
}

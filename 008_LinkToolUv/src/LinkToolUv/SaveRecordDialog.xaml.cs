/*
 * Lets the user choose a .dsm file name, prefilled from SaveFilePath in the shared CmnInfo
 * instance. Browse opens a save dialog filtered to .dsm files and starting in CmnInfo.InitialPath.
 * OK rejects blank or unusable names, writes the chosen file and its folder back to CmnInfo, and
 * closes the dialog with a true result.
 */
using System.IO;
using System.Windows;

namespace LinkToolUv
{
    /// <summary>
    /// SaveRecordDialog.xaml の相互作用ロジック
    /// 通信ログの保存先・サンプリング周期・コメントを選ぶ (保存は MainLinkToolUvWindow.SaveFileAction)
    /// </summary>
    public partial class SaveRecordDialog : Window
    {
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        public SaveRecordDialog()
        {
            InitializeComponent();

            FileNameTextBox.Text = m_cmnInfo.SaveFilePath ?? "";
        }

        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "ServiceTool Data Files (*.dsm)|*.dsm",
                DefaultExt = ".dsm",
                InitialDirectory = m_cmnInfo.InitialPath
            };
            if (dialog.ShowDialog(this) == true)
            {
                FileNameTextBox.Text = dialog.FileName;
            }
        }

        private void OK_button_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(FileNameTextBox.Text))
            {
                MessageBox.Show(Properties.Resources.MsgBox_Error, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            string directory;
            try
            {
                // GetFullPath resolves a relative name against the current directory. It throws on
                // names that cannot form a path, and the catch reports these instead of storing
                // them.
                directory = Path.GetDirectoryName(Path.GetFullPath(FileNameTextBox.Text));
            }
            catch (System.Exception)
            {
                // パスとして使えない名前
                MessageBox.Show(Properties.Resources.MsgBox_Error, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // 次にファイルを開くとき、保存したファイルを表示する
            m_cmnInfo.SaveFilePath = FileNameTextBox.Text;
            m_cmnInfo.InitialPath = directory;
            // Setting DialogResult on a modal window closes it and makes ShowDialog return true.
            DialogResult = true;
        }
    }
}

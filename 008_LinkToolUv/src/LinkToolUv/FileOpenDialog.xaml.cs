/*
 * Lets the user choose an existing log file and accepts only when that file exists. Editing
 * prefills the last loaded path; otherwise the field shows the last saved path. The folder of the
 * accepted file becomes CmnInfo.InitialPath, where the next browse starts.
 */
using System.IO;
using System.Windows;

namespace LinkToolUv
{
    /// <summary>
    /// FileOpenDialog.xaml の相互作用ロジック
    /// 参照するログファイルと表示間隔を選ぶ。開くときは最後に保存したファイル、
    /// 編集 (edit = true) のときは開いているファイルのパスを初めに表示する。
    /// </summary>
    public partial class FileOpenDialog : Window
    {
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        public FileOpenDialog(bool edit)
        {
            InitializeComponent();

            if (edit)
            {
                Title = "Edit";
                FileNameTextBox.Text = m_cmnInfo.LoadFilePath ?? "";
            }
            else
            {
                FileNameTextBox.Text = m_cmnInfo.SaveFilePath ?? "";
            }
        }

        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = "ServiceTool Data Files (*.dsm;*.dtm;*.db;*.xlsx)|*.dsm;*.dtm;*.db;*.xlsx|All Files (*.*)|*.*",
                InitialDirectory = m_cmnInfo.InitialPath
            };
            if (dialog.ShowDialog(this) == true)
            {
                FileNameTextBox.Text = dialog.FileName;
            }
        }

        private void OK_button_Click(object sender, RoutedEventArgs e)
        {
            // Empty text fails File.Exists as well, so DialogResult stays unset and the dialog
            // stays open for another try.
            if (!File.Exists(FileNameTextBox.Text))
            {
                MessageBox.Show(Properties.Resources.MsgBox_Error, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            m_cmnInfo.InitialPath = Path.GetDirectoryName(FileNameTextBox.Text);
            DialogResult = true;
        }
    }
}

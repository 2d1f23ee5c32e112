/*
 * Shows registration text with yes and no buttons and reports the choice through DialogResult;
 * ReadTextOnly hides the buttons so the text can only be read.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;

namespace LinkToolUv
{
    /// <summary>
    /// UserRegistrationDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class UserRegistrationDialog : Window
    {
        /// <summary>
        /// Has no getter; true collapses the button panel so it takes no space, and false shows it
        /// again.
        /// </summary>
        public bool ReadTextOnly
        {
            set
            {
                if(value)
                {
                    ButtonPanel.Visibility = Visibility.Collapsed;
                }
                else
                {
                    ButtonPanel.Visibility = Visibility.Visible;
                }
            }
        }

        public UserRegistrationDialog()
        {
            InitializeComponent();
        }

        private void Hyperlink_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start(((Hyperlink)sender).NavigateUri.ToString());
        }

        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult also closes a window opened with ShowDialog, which then returns
            // this value.
            DialogResult = true;
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}

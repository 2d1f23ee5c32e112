/*
 * Dialog for picking one of two exclusive toggle buttons, saving 0 or 1 and the button's text into
 * the shared EasyDn setting page from CmnInfo. OK then calls that page's value-setting routine and
 * Cancel its cancel routine, and the window centres itself over the main window when loaded.
 */
using System.Windows;

namespace LinkToolUv
{
    public partial class EasyDnValueSetting6 : Window
    {
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        public EasyDnValueSetting6()
        {
            InitializeComponent();
        }

        private void Value_Checked(object sender, RoutedEventArgs e)
        {
            if (sender == DisableButton)
            {
                // Clearing the other button keeps the two choices mutually exclusive.
                EnableButton.IsChecked = false;
                m_cmnInfo._EasyDnSettingPage.SettingValue = 0;
            }
            if (sender == EnableButton)
            {
                DisableButton.IsChecked = false;
                m_cmnInfo._EasyDnSettingPage.SettingValue = 1;
            }

            OkButton.IsEnabled = true;
            System.Windows.Controls.Primitives.ToggleButton _Button = (System.Windows.Controls.Primitives.ToggleButton)sender;
            // The cast requires the sender to be a ToggleButton whose Content is a string.
            m_cmnInfo._EasyDnSettingPage.ButtonContent = (string)_Button.Content;
        }

        private void Value_Unchecked(object sender, RoutedEventArgs e)
        {
            // With no button checked, no value is chosen, so OK stays disabled until one is.
            OkButton.IsEnabled = false;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            m_cmnInfo._EasyDnSettingPage.EasyDn_CancelSetting();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            m_cmnInfo._EasyDnSettingPage.EasyDn_ValueSetting();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            double MainLeft = m_cmnInfo._MainLinkToolUvWindow.Left;
            double MainTop = m_cmnInfo._MainLinkToolUvWindow.Top;
            // For example, main Left 100 and Width 800 with dialog Width 400 gives 100 + 400 - 200
            // = 300.
            this.Left = MainLeft + m_cmnInfo._MainLinkToolUvWindow.Width / 2 - this.Width / 2;
            this.Top = MainTop + m_cmnInfo._MainLinkToolUvWindow.Height / 2 - this.Height / 2;
        }
    }
}

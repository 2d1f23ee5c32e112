/*
 * Dialog window that lets the user pick one of two values with a pair of toggle buttons and hands
 * the choice to the EasyDn settings page reached through CmnInfo. Checking a button writes 0 or 1
 * and that button's text to the page at once. OK calls EasyDn_ValueSetting and Cancel calls
 * EasyDn_CancelSetting, each right after Close. On load the window centers itself over the main
 * window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace LinkToolUv
{
    /// <summary>
    /// EasyDnValueSetting2 の相互作用ロジック
    /// </summary>
    public partial class EasyDnValueSetting2 : Window
    {
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        public EasyDnValueSetting2()
        {
            InitializeComponent();
        }

        private void Value_Checked(object sender, RoutedEventArgs e)
        {
            // The two buttons are kept mutually exclusive here, with Button_0 mapped to 0 and
            // Button_1 to 1.
            if (sender == Button_0)
            {
                Button_1.IsChecked = false;
                m_cmnInfo._EasyDnSettingPage.SettingValue = 0;
            }
            if (sender == Button_1)
            {
                Button_0.IsChecked = false;
                m_cmnInfo._EasyDnSettingPage.SettingValue = 1;
            }
            // OK is enabled after the other button is cleared, so that clearing cannot leave OK
            // disabled while a value is chosen.
            OkButton.IsEnabled = true;
            ToggleButton tb = (ToggleButton)sender;
            // Content must be a string or null, or this cast throws InvalidCastException.
            m_cmnInfo._EasyDnSettingPage.ButtonContent = (String)tb.Content;
        }

        private void Value_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking the chosen button leaves nothing selected, so OK stays blocked until a
            // value is checked again.
            OkButton.IsEnabled = false;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
            // This window does not restore the SettingValue or ButtonContent already written by
            // Value_Checked.
            m_cmnInfo._EasyDnSettingPage.EasyDn_CancelSetting();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
            m_cmnInfo._EasyDnSettingPage.EasyDn_ValueSetting();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            double x = m_cmnInfo._MainLinkToolUvWindow.Left;
            double y = m_cmnInfo._MainLinkToolUvWindow.Top;
            // For example, main Left 100 and Width 800 with own Width 400 give Left = 100 + (400 -
            // 200) = 300; Top is found the same way from the heights.
            Left = x + ((m_cmnInfo._MainLinkToolUvWindow.Width / 2) - (Width / 2));
            Top = y + ((m_cmnInfo._MainLinkToolUvWindow.Height / 2) - (Height / 2));
        }

    }
}

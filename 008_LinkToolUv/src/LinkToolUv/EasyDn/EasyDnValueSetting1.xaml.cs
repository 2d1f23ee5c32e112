/*
 * Lets the user pick one filter sign value from a panel of toggle buttons and stores that value
 * and its label on the easy DN setting page. OK then calls EasyDn_ValueSetting and Cancel calls
 * EasyDn_CancelSetting, each after this window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace LinkToolUv
{
    /// <summary>
    /// EasyDnValueSetting1（フィルターサイン点灯時間）の相互作用ロジック
    /// </summary>
    public partial class EasyDnValueSetting1 : Window
    {
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        public EasyDnValueSetting1()
        {
            InitializeComponent();
            // Every child of ValuePanel must be a ToggleButton whose Tag is a numeric string that
            // is also a key of FilterButtonDic, or the cast, the parse or the lookup throws.
            foreach (ToggleButton button in ValuePanel.Children)
            {
                button.Content = m_cmnInfo._EasyDnSettingPage.FilterButtonDic[int.Parse((string)button.Tag)];
            }
        }

        private void Value_Checked(object sender, RoutedEventArgs e)
        {
            ToggleButton tb = (ToggleButton)sender;
            // Unchecking the other buttons raises their Unchecked handler, which disables OK, so
            // OK can only be enabled after this loop.
            foreach (ToggleButton button in ValuePanel.Children)
            {
                if (button != tb)
                {
                    button.IsChecked = false;
                }
            }
            // The same Tag must also fit in a byte, from 0 to 255, or byte.Parse throws.
            m_cmnInfo._EasyDnSettingPage.SettingValue = byte.Parse((string)tb.Tag);
            OkButton.IsEnabled = true;
            m_cmnInfo._EasyDnSettingPage.ButtonContent = (String)tb.Content;
        }

        private void Value_Unchecked(object sender, RoutedEventArgs e)
        {
            OkButton.IsEnabled = false;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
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
            // Centres the dialog on the main window. With a main window Left of 100 and Width of
            // 800 and a dialog Width of 400, Left = 100 + (400 - 200) = 300.
            Left = x + ((m_cmnInfo._MainLinkToolUvWindow.Width / 2) - (Width / 2));
            Top = y + ((m_cmnInfo._MainLinkToolUvWindow.Height / 2) - (Height / 2));
        }
    }
}

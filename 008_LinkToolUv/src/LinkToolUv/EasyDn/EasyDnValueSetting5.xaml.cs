/*
 * Dialog for picking a whole number from -10 to 10 with plus, minus, maximum and minimum buttons
 * or the mouse wheel. The number is shown as a sign label and two digit labels. Every change goes
 * through NumChange, which clamps the counter, redraws the labels and enables or disables the step
 * buttons. OK turns the counter into a label string and a byte, stores both on the EasyDn settings
 * page and calls EasyDn_ValueSetting. Cancel writes nothing, closes the window and calls
 * EasyDn_CancelSetting. On load the window centers itself over the main window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LinkToolUv
{
    /// <summary>
    /// EasyDnValueSetting5 の相互作用ロジック
    /// </summary>
    public partial class EasyDnValueSetting5 : Window
    {
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// Step handlers may push this value one past ±10 before NumChange pulls it back, so once
        /// NumChange has run it lies within -10..10.
        /// </summary>
        private int DN_B_Value5_Num = 0;

        public EasyDnValueSetting5()
        {
            InitializeComponent();
        }

        private void Grid_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Each wheel event moves one step whatever the size of Delta, and a Delta of 0 changes
            // nothing but still redraws.
            if (0 < e.Delta)
            {
                DN_B_Value5_Num++;
            }
            else if (e.Delta < 0)
            {
                DN_B_Value5_Num--;
            }
            NumChange();

        }

        private void PlusButton_Click(object sender, RoutedEventArgs e)
        {
            DN_B_Value5_Num++;
            NumChange();
        }

        private void MinusButton_Click(object sender, RoutedEventArgs e)
        {
            DN_B_Value5_Num--;
            NumChange();
        }

        private void MaximumButton_Click(object sender, RoutedEventArgs e)
        {
            DN_B_Value5_Num = 10;
            NumChange();
        }

        private void MinimumButton_Click(object sender, RoutedEventArgs e)
        {
            DN_B_Value5_Num = -10;
            NumChange();
        }

        /// <summary>
        /// Keeps the counter in range and keeps the display and buttons in step with it, so it must
        /// run after every change to DN_B_Value5_Num.
        /// </summary>
        private void NumChange()
        {
            if (0 < DN_B_Value5_Num)
            {
                PlusMinus.Content = "+";

                // For example, 11 from an extra step is clamped to 10, the tens label shows 1, and
                // increasing is disabled while decreasing is re-enabled.
                if (10 <= DN_B_Value5_Num)
                {
                    DN_B_Value5_Num = 10;
                    TensPlace.Content = 1;
                    PlusButton.IsEnabled = false;
                    MaximumButton.IsEnabled = false;
                    MinusButton.IsEnabled = true;
                    MinimumButton.IsEnabled = true;
                }
                else
                {
                    // Below 10 the tens label is blank and increasing is allowed again; stepping
                    // from 10 to 9, for example, re-enables Plus and Maximum.
                    TensPlace.Content = "";
                    PlusButton.IsEnabled = true;
                    MaximumButton.IsEnabled = true;
                }
            }
            else if (DN_B_Value5_Num < 0)
            {
                PlusMinus.Content = "-";

                // This mirrors the positive side: -11 is clamped to -10, the tens label shows 1,
                // and only increasing stays enabled.
                if (DN_B_Value5_Num <= -10)
                {
                    DN_B_Value5_Num = -10;
                    TensPlace.Content = 1;
                    MinusButton.IsEnabled = false;
                    MinimumButton.IsEnabled = false;
                    PlusButton.IsEnabled = true;
                    MaximumButton.IsEnabled = true;
                }
                else
                {
                    TensPlace.Content = "";
                    MinusButton.IsEnabled = true;
                    MinimumButton.IsEnabled = true;
                }

            }
            else
            {
                // At zero only the sign label changes, and the button states and tens label keep
                // what the previous value set.
                PlusMinus.Content = "±";
            }
            // The ones digit comes from the magnitude: -7 shows 7, and ±10 shows 0 beside a tens
            // label of 1.
            OnesPlace.Content = (Math.Abs(DN_B_Value5_Num) % 10);
        }

        private void CanceButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel writes nothing to the page, so the counter only reaches the page through OK.
            Close();
            m_cmnInfo._EasyDnSettingPage.EasyDn_CancelSetting();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // For example, 5 gives "+5k" and -3 gives "-3k" because ToString already carries the
            // minus sign, while 0 gives "±0k".
            if (0 < DN_B_Value5_Num)
            {
                m_cmnInfo._EasyDnSettingPage.ButtonContent = "+" + DN_B_Value5_Num.ToString() + "k";
            }
            else if (DN_B_Value5_Num < 0)
            {
                m_cmnInfo._EasyDnSettingPage.ButtonContent = DN_B_Value5_Num.ToString() + "k";
            }
            else
            {
                m_cmnInfo._EasyDnSettingPage.ButtonContent = "±0k";
            }
            Close();
            // The cast to sbyte and then to byte keeps the two's-complement bit pattern: -3
            // becomes 253, -10 becomes 246, and positive values are unchanged. ButtonContent and
            // SettingValue are both set before EasyDn_ValueSetting runs.
            m_cmnInfo._EasyDnSettingPage.SettingValue = (byte)(sbyte)DN_B_Value5_Num;
            m_cmnInfo._EasyDnSettingPage.EasyDn_ValueSetting();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            double x = m_cmnInfo._MainLinkToolUvWindow.Left;
            double y = m_cmnInfo._MainLinkToolUvWindow.Top;
            // Main Top 50 and Height 600 with own Height 300 give Top = 50 + (300 - 150) = 200;
            // Left is found the same way from the widths.
            Left = x + ((m_cmnInfo._MainLinkToolUvWindow.Width / 2) - (Width / 2));
            Top = y + ((m_cmnInfo._MainLinkToolUvWindow.Height / 2) - (Height / 2));
        }

    }
}

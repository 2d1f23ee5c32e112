/*
 * A dialog for entering one DN value from MinDN to MaxDN: typing and the plus and minus buttons
 * keep setting up to date, the setting button copies it into after and closes, and cancel closes
 * with after still null, so the caller reads after once the window is closed.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LinkToolUv
{
    /// <summary>
    /// FS ユニット DN（DnSettingFSUnit.DNcodeList）の値を 1 つ入力するダイアログです。
    /// 値は DN のパラメータ（1 バイト）の範囲で入力し、ユニットが受け付けない値は設定後の読み出しで元に戻ります。
    /// </summary>
    public partial class DnSettingFSUnitClick : Window
    {
        public int? after = null;
        public int selectedDN;
        public int setting;
        public const int MaxDN = 255;
        public const int MinDN = 0;

        public DnSettingFSUnitClick(int L_selectedDN, int L_before)
        {
            InitializeComponent();
            selectedDN = L_selectedDN;
            setting = L_before;

            // Without the context menu and with paste cancelled, text enters only by typing, which
            // PreviewTextInput filters.
            OtherTextbox.ContextMenu = null;
            DataObject.AddPastingHandler(OtherTextbox, new DataObjectPastingEventHandler(TextBoxPastingEventHandler));
            this.Title = "DN" + selectedDN.ToString();
            this.DNTextblock.Text = "DN" + selectedDN.ToString() + " (" + MinDN + " - " + MaxDN + ")";
            OtherTextbox.Text = setting.ToString();
        }

        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void setting_button_Click(object sender, RoutedEventArgs e)
        {
            after = setting;
            this.Close();
        }

        private void OtherTextbox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Input is refused unless it contains a digit, so letters and a minus sign cannot be
            // typed.
            e.Handled = !new Regex("[0-9]").IsMatch(e.Text);
        }

        private void OtherTextbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            int num;
            // Text that is empty or outside the range disables the button and leaves setting at
            // the last valid value; "256" does so.
            bool flag = int.TryParse(OtherTextbox.Text, out num) && MinDN <= num && num <= MaxDN;
            if (flag)
            {
                setting = num;
            }
            setting_button.IsEnabled = flag;
        }

        private static void TextBoxPastingEventHandler(object sender, DataObjectPastingEventArgs e)
        {
            e.CancelCommand();
            e.Handled = true;
        }

        private void PlusMinusButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender == PlusButton)
            {
                // Values wrap: plus on 255 gives 0 and minus on 0 gives 255, starting from the
                // last valid setting even while the box shows invalid text.
                setting = (setting < MaxDN) ? setting + 1 : MinDN;
            }
            else if (sender == MinusButton)
            {
                setting = (setting > MinDN) ? setting - 1 : MaxDN;
            }
            OtherTextbox.Text = setting.ToString();
        }
    }
}

/*
 * Shows a dialog for editing one numeric setting whose allowed range depends on which entry of
 * DnSettingAPage.DNcodeList the caller passes in, with 255 standing for an unknown value shown as
 * a fixed text. The constructor sets the title, label and MinDN/MaxDN range; after that, typing,
 * the plus/minus buttons and the text-changed check all work on the shared field setting.
 * Confirming writes the result to after; cancelling leaves it null.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Communication;

namespace LinkToolUv {
    public partial class DnSettingAPageClick : Window {
        public int before;
        public int setting;
        /// <summary>
        /// Stays null unless the confirm button is clicked, so a null value means the dialog was
        /// cancelled or closed.
        /// </summary>
        public int? after = null;
        public int selectedDN;
        public int MaxDN;
        public int MinDN;
        /// <summary>
        /// Display text for the value 255; the text check and the confirm handler compare against
        /// it exactly.
        /// </summary>
        string unknownStr = "255(Un)";
        public DnSettingAPageClick(int L_selectedDN, int L_before) {
            InitializeComponent();
            before = L_before;
            selectedDN = L_selectedDN;

            OtherTextbox.ContextMenu = null;
            DataObject.AddPastingHandler(OtherTextbox, new DataObjectPastingEventHandler(TextBoxPastingEventHandler));
            setting = before;
            // The value 255 is never shown as a number; it appears as the unknown text.
            if(setting == 255) {
               OtherTextbox.Text = unknownStr;
            } else {
                OtherTextbox.Text = setting.ToString();
            }
            // The first and third codes allow 1 to 128 and the second allows 0 to 2; any other
            // code closes the dialog at once.
            if(DnSettingAPage.DNcodeList[0] == selectedDN) {
                this.Title = Properties.Resources.UI07_0111_2;
                this.DNTextblock.Text = Properties.Resources.UI07_0111;
                MaxDN = 128;
                MinDN = 1;
            }else if(DnSettingAPage.DNcodeList[1] == selectedDN) {
                this.Title = Properties.Resources.UI07_0112_2;
                this.DNTextblock.Text = Properties.Resources.UI07_0112;
                MaxDN = 2;
                MinDN = 0;
            }else if(DnSettingAPage.DNcodeList[2] == selectedDN) {
                this.Title = Properties.Resources.UI07_0113_2;
                this.DNTextblock.Text = Properties.Resources.UI07_0113;
                MaxDN = 128;
                MinDN = 1;
            } else {
                this.Close();
            }
            // Attached only after the initial text is set, so that assignment runs no range check,
            // and MinDN/MaxDN are not yet set when it happens.
            OtherTextbox.TextChanged += OtherTextbox_TextChanged;
        }
        private void cancel_button_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        private void setting_button_Click(object sender, RoutedEventArgs e) {
            // The exact unknown text maps back to 255; any other text is parsed, so the button
            // must only be enabled when the text is valid.
            if(OtherTextbox.Text == unknownStr) {
                after = 255;
            } else {
                after = int.Parse(OtherTextbox.Text);
            }
            this.Close();
        }
        private void OtherTextbox_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            Regex regex = new Regex("[0-9]");
            Regex unRegex = new Regex("U");
            Regex nRegex = new Regex("n");
            // A keystroke passes if its text contains a digit, an upper-case U or a lower-case n;
            // all other input is blocked.
            e.Handled = !regex.IsMatch(e.Text) &&
                       !unRegex.IsMatch(e.Text) &&
                       !nRegex.IsMatch(e.Text);
        }
        private void OtherTextbox_TextChanged(object sender, TextChangedEventArgs e) {
            int num = 0;
            bool flag = false;
            // An out-of-range number still becomes setting but keeps the button disabled; text
            // that is neither a number nor the unknown text leaves setting unchanged and disables
            // the button.
            if(int.TryParse(OtherTextbox.Text, out num)) {
                if(MaxDN >= num && num >= MinDN) {
                    flag = true;
                }
                setting = num;
            } else if(OtherTextbox.Text == unknownStr) {
                flag = true;
                setting = 255;
            }
            setting_button.IsEnabled = flag;
        }
        private static void TextBoxPastingEventHandler(object sender, DataObjectPastingEventArgs e) {
            // Pasting is blocked, so the text can only change through the filtered keystrokes and
            // the buttons.
            e.CancelCommand();
            e.Handled = true;
        }


        private void PlusMinusButton_Click(object sender, RoutedEventArgs e) {
            if(sender == PlusButton) {
                // Plus walks up through the range, then to unknown, then back to MinDN; for
                // 1..128, 128 becomes 255(Un) and 255 becomes 1. Any out-of-range value, such as
                // 200, also becomes unknown.
                if(MaxDN > setting && setting >=MinDN) {
                    setting++;
                    OtherTextbox.Text = setting.ToString();
                }else if(setting == 255) {
                    setting = MinDN;
                    OtherTextbox.Text = setting.ToString();
                } else {
                    setting = 255;
                    OtherTextbox.Text = unknownStr;
                }
            }else if(sender == MinusButton) {
                // Minus is the mirror: for 1..128, 1 becomes 255(Un) and 255 becomes 128.
                if(MaxDN >= setting && setting > MinDN) {
                    setting--;
                    OtherTextbox.Text = setting.ToString();
                } else if(setting == 255) {
                    setting = MaxDN;
                    OtherTextbox.Text = setting.ToString();
                } else {
                    setting = 255;
                    OtherTextbox.Text = unknownStr;
                }
            }
        }
    }
}

/*
 * Shows a dialog that picks a code as one of the fixed values 0, 1 or 22, or as an "other" value
 * built from a 2-bit upper part (0–3) and a 6-bit lower part (0–63). For "other", two combo boxes
 * and a text box show the same value as one digit followed by two digits. Combo changes rewrite
 * the text, and text changes enable or disable the confirm button. Confirming converts the text
 * back to an integer in after; cancelling leaves it null.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Communication;
using System.Collections.ObjectModel;

namespace LinkToolUv {
    public partial class DnSettingDPageClick : Window {
        /// <summary>
        /// Null means cancelled; otherwise it holds the chosen code.
        /// </summary>
        public int? after = null;
        public ObservableCollection<DN_CODE_Class> DN_CODE_Item1 { get; } = new ObservableCollection<DN_CODE_Class>();
        public ObservableCollection<DN_CODE_Class> DN_CODE_Item2 { get; } = new ObservableCollection<DN_CODE_Class>();

        public DnSettingDPageClick(int before) {
            InitializeComponent();
            OtherTextbox.ContextMenu = null;
            DataObject.AddPastingHandler(OtherTextbox, new DataObjectPastingEventHandler(TextBoxPastingEventHandler));
            // Only 0, 1 and 22 have their own buttons; every other value goes to the "other"
            // choice.
            if(before == 0) {
                Code000.IsChecked = true;
            } else if(1 == before) {
                Code001.IsChecked = true;
            } else if(22 == before) {
                Code022.IsChecked = true;
            } else {
                CodeOther.IsChecked = true;
            }

            for(int i = 0; i < 4; i ++) {
                DN_CODE_Item1.Add(new DN_CODE_Class { Number = i, Name = i.ToString() });
            }

            // Two-digit names such as "05" make the combined text always three characters long.
            for(int i = 0; i < 64; i++) {
                DN_CODE_Item2.Add(new DN_CODE_Class { Number = i, Name = i.ToString("D2") });
            }
            OtherCombo1.ItemsSource = DN_CODE_Item1;
            OtherCombo2.ItemsSource = DN_CODE_Item2;
            // The code is split into its upper two bits and lower six bits; for example, 70 gives
            // indices 1 and 6, and the text becomes "106".
            OtherCombo1.SelectedIndex = (before & 0xC0) >> 6;
            OtherCombo2.SelectedIndex = before & 0x3F;
            OtherCombo1.SelectionChanged += OtherCombo_SelectionChanged;
            OtherCombo2.SelectionChanged += OtherCombo_SelectionChanged;
            // Called directly with null arguments, which the handler does not use, so the text
            // matches the starting indices.
            OtherCombo_SelectionChanged(null, null);
            OtherTextbox.TextChanged += OtherTextbox_TextChanged;
            // Run once by hand so the confirm button state matches the starting choice and text.
            OtherTextbox_TextChanged(null, null);
        }
        private void cancel_button_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        private void setting_button_Click(object sender, RoutedEventArgs e) {
            if(true == Code000.IsChecked) {
                after = 0;
            } else if(true == Code001.IsChecked) {
                after = 1;
            } else if(true == Code022.IsChecked) {
                after = 22;
            } else if(true == CodeOther.IsChecked) {
                int num = 0;
                int num2 = 0;
                // Three characters split as one digit shifted left by 6 plus two digits, so "106"
                // gives 64 + 6 = 70; shorter text is taken as the lower part alone.
                if(OtherTextbox.Text.Count() == 3) {
                    num = int.Parse(OtherTextbox.Text.Substring(0, 1));
                    num <<= 6;
                    num2 = int.Parse(OtherTextbox.Text.Substring(1, 2));
                } else {
                    num2 = int.Parse(OtherTextbox.Text);
                }
                after = num + num2;
            }
            this.Close();
        }

        private void OtherCombo_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Joins the one-digit and two-digit names, so indices 3 and 63 give "363".
            OtherTextbox.Text = DN_CODE_Item1[OtherCombo1.SelectedIndex].Name + DN_CODE_Item2[OtherCombo2.SelectedIndex].Name;
        }
        private void OtherTextbox_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            // Allows only keystrokes that contain a digit; pasting is blocked separately.
            e.Handled = !new Regex("[0-9]").IsMatch(e.Text);
        }
        private void OtherTextbox_TextChanged(object sender, TextChangedEventArgs e) {
            int num = 0;
            int num2 = 0;
            if(true == CodeOther.IsChecked) {
                if(OtherTextbox.Text.Count() == 3) {
                    // A part that fails to parse sets the upper part to 255, which the check below
                    // rejects.
                    if(!int.TryParse(OtherTextbox.Text.Substring(0, 1), out num) || !int.TryParse(OtherTextbox.Text.Substring(1, 2), out num2)) {
                        num = 255;
                    }
                } else if(OtherTextbox.Text.Count() > 0) {
                    if(!int.TryParse(OtherTextbox.Text, out num2)) {
                        num2 = 255;
                    }
                } else {
                    num = 255;
                    num2 = 255;
                }
                if(num > 3 || num2 > 63) {
                    setting_button.IsEnabled = false;
                } else {
                    setting_button.IsEnabled = true;
                }
            } else {
                setting_button.IsEnabled = true;
            }
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e) {
            // Re-checks the button first, because its state depends on which radio button is
            // checked.
            OtherTextbox_TextChanged(null, null);
            if(((RadioButton)sender).Name == "CodeOther") {
                OtherTextbox.IsEnabled = true;
                OtherCombo1.IsEnabled = true;
                OtherCombo2.IsEnabled = true;
            } else {
                OtherTextbox.IsEnabled = false;
                OtherCombo1.IsEnabled = false;
                OtherCombo2.IsEnabled = false;
            }
        }
        private static void TextBoxPastingEventHandler(object sender, DataObjectPastingEventArgs e) {
            e.CancelCommand();
            e.Handled = true;
        }

        /// <summary>
        /// One combo box entry: Number is its value and Name is its display text, which is used to
        /// build the combined text.
        /// </summary>
        public class DN_CODE_Class {
            public int Number { get; set; }
            public string Name { get; set; }
        }
    }
}

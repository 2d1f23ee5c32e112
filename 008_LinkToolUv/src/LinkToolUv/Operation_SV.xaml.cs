/*
 * Builds a window of five outdoor-unit group boxes, each with four ON/OFF radio-button rows for
 * SV3D, SV3F, SV41 and SV42, filled from the selected system's unit data. F_SV_RadioButtonSW keeps
 * the last applied state per unit and row, and SV_RadioButton_Change compares each click against
 * it, tinting changed choices sky blue. Setting_Button_Click copies the ON buttons into those
 * flags, clears the tints and calls SendSvSetting. SendSvSetting reads each valid unit's current
 * manual fixed-run parameters, overwrites only the SV fields and writes them back. A bound text
 * box per unit supplies translated header text, which TextChanged refreshes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// Operation_SV.xaml の相互作用ロジック
    /// </summary>
    public partial class Operation_SV : Window
    {
        /// <summary>
        /// Supplies the system configuration page, its per-unit data and the model used when
        /// sending.
        /// </summary>
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Index into UnitDataSet, read once in the constructor; every later read and send uses
        /// this same system.
        /// </summary>
        private int SelectID;
        /// <summary>
        /// One text box per unit, created here and not placed in the layout by this code, used to
        /// receive the translated header word through a binding.
        /// </summary>
        private List<TextBox> Change0002 = new List<TextBox>();
        /// <summary>
        /// Indexed [unit][row]; rows are 0 SV3D, 1 SV3F, 2 SV41, 3 SV42, and SendSvSetting relies
        /// on this order.
        /// </summary>
        public List<List<RadioButton>> SV_ON = new List<List<RadioButton>>();
        public List<List<RadioButton>> SV_OFF = new List<List<RadioButton>>();
        /// <summary>
        /// Last applied ON state per [unit][row]; clicks are compared with it, and it changes only
        /// when first loaded or in Setting_Button_Click.
        /// </summary>
        private List<List<bool>> F_SV_RadioButtonSW = new List<List<bool>>();
        private List<string> SV_ModelName = new List<string>();
        private List<GroupBox> Group = new List<GroupBox>();

        public Operation_SV()
        {
            InitializeComponent();

            SelectID = m_cmnInfo._SystemConfigPage.SelectedId;

            // OutDoorData_get numbers units from 1 to 5, hence unit_cnt + 1 throughout.
            for (int unit_cnt = 0; unit_cnt < 5; unit_cnt++)
            {
                Group.Add(new GroupBox());
                Change0002.Add(new TextBox());
                SV_ModelName.Add(m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(unit_cnt + 1).ModelName);

                //翻訳データ取得
                Binding binding = new Binding();
                // The text box is the binding target for the localized string, so a language
                // change updates its Text and fires TextChanged.
                binding.Source = ResourceService.Current;
                binding.Mode = BindingMode.OneWay;
                binding.Path = new System.Windows.PropertyPath("Resources.UI23_0002");
                Change0002[Change0002.Count - 1].SetBinding(TextBox.TextProperty, binding);
                // Header format is number, dot, translated text, full-width colon, model name; for
                // example, unit_cnt 1 gives "2.<text>：<model>".
                Group[Group.Count - 1].Header = (unit_cnt + 1).ToString() + "." + Change0002[Change0002.Count - 1].Text + "：" + SV_ModelName[SV_ModelName.Count - 1];
                // Subscribed after the first header is built; later text changes rebuild all
                // headers.
                Change0002[Change0002.Count - 1].TextChanged += TextChanged;

                StackPanel RB_Stack = new StackPanel()
                {
                    Orientation = Orientation.Vertical
                };
                List<StackPanel> RB_Stack_Child = new List<StackPanel>();
                List<Label> RB_Stack_Child_Label = new List<Label>();

                SV_ON.Add(new List<RadioButton>());
                SV_OFF.Add(new List<RadioButton>());
                F_SV_RadioButtonSW.Add(new List<bool>());

                // Four rows per unit, one per valve, each holding a label and an ON and an OFF
                // button.
                for (int stack_cnt = 0; stack_cnt < 4; stack_cnt++)
                {
                    RB_Stack_Child.Add(new StackPanel()
                    {
                        Orientation = Orientation.Horizontal
                    });
                    RB_Stack_Child_Label.Add(new Label()
                    {
                        Width = 40,
                        Margin = new Thickness(10, 0, 15, 0),
                        Padding = new Thickness(0),
                    });
                    RB_Stack_Child[RB_Stack_Child.Count - 1].Children.Add(RB_Stack_Child_Label[RB_Stack_Child_Label.Count - 1]);
                    // Both buttons of a row share a group name unique to unit and row, for example
                    // "SV_Operation:0__3" for unit 0's SV42 row, so checking one unchecks only its
                    // partner.
                    SV_ON[SV_ON.Count - 1].Add(new RadioButton()
                    {
                        Content = "ON",
                        VerticalContentAlignment = VerticalAlignment.Center,
                        Width = 60,
                        GroupName = "SV_Operation:" + unit_cnt.ToString() + "__" + stack_cnt.ToString(),
                    });
                    RB_Stack_Child[RB_Stack_Child.Count - 1].Children.Add(SV_ON[SV_ON.Count - 1][SV_ON[SV_ON.Count - 1].Count - 1]);
                    SV_OFF[SV_OFF.Count - 1].Add(new RadioButton()
                    {
                        Content = "OFF",
                        VerticalContentAlignment = VerticalAlignment.Center,
                        Width = 60,
                        GroupName = "SV_Operation:" + unit_cnt.ToString() + "__" + stack_cnt.ToString(),
                    });
                    RB_Stack_Child[RB_Stack_Child.Count - 1].Children.Add(SV_OFF[SV_OFF.Count - 1][SV_OFF[SV_OFF.Count - 1].Count - 1]);
                    RB_Stack.Children.Add(RB_Stack_Child[RB_Stack_Child.Count - 1]);
                    // The flag starts false and is set from the unit data below.
                    F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1].Add(false);
                }
                Group[Group.Count - 1].Content = RB_Stack;
                SV_Stack.Children.Add(Group[Group.Count - 1]);

                //初期値
                int index = 0;
                // Each valve's flag is true only when the unit's string equals "ON" exactly; any
                // other value shows OFF.
                RB_Stack_Child_Label[index].Content = "SV3D";
                string SV3D = m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(unit_cnt + 1).SV3D_strval;
                F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index] = false;
                if (SV3D == "ON")
                {
                    F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index] = true;
                }
                SV_ON[SV_ON.Count - 1][index].IsChecked = F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index];
                SV_OFF[SV_OFF.Count - 1][index].IsChecked = !F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index];

                index++;
                RB_Stack_Child_Label[index].Content = "SV3F";
                string SV3F = m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(unit_cnt + 1).SV3F_strval;
                F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index] = false;
                if (SV3F == "ON")
                {
                    F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index] = true;
                }
                SV_ON[SV_ON.Count - 1][index].IsChecked = F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index];
                SV_OFF[SV_OFF.Count - 1][index].IsChecked = !F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index];

                index++;
                RB_Stack_Child_Label[index].Content = "SV41";
                string SV41 = m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(unit_cnt + 1).SV41_strval;
                F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index] = false;
                if (SV41 == "ON")
                {
                    F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index] = true;
                }
                SV_ON[SV_ON.Count - 1][index].IsChecked = F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index];
                SV_OFF[SV_OFF.Count - 1][index].IsChecked = !F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index];

                index++;
                RB_Stack_Child_Label[index].Content = "SV42";
                // SV42 is read only for the four listed model names. For any other model the row
                // panel is disabled and grayed, its flag stays false and neither button is
                // checked.
                if (SV_ModelName[SV_ModelName.Count - 1] == "MMY-MUP2201HT8-C" || SV_ModelName[SV_ModelName.Count - 1] == "MMY-MUP2401HT8-C" || SV_ModelName[SV_ModelName.Count - 1] == "MMY-MUP4001H" || SV_ModelName[SV_ModelName.Count - 1] == "MMY-MUP4501H")
                {
                    string SV42 = m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(unit_cnt + 1).SV42_strval;
                    F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index] = false;
                    if (SV42 == "ON")
                    {
                        F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index] = true;
                    }
                    SV_ON[SV_ON.Count - 1][index].IsChecked = F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index];
                    SV_OFF[SV_OFF.Count - 1][index].IsChecked = !F_SV_RadioButtonSW[F_SV_RadioButtonSW.Count - 1][index];
                }
                else
                {
                    // Disabling the parent panel also makes the buttons' IsEnabled false, which
                    // SendSvSetting checks to decide whether to send SV42.
                    RB_Stack_Child[index].IsEnabled = false;
                    SV_ON[SV_ON.Count - 1][index].Foreground = Brushes.Gray;
                    SV_OFF[SV_OFF.Count - 1][index].Foreground = Brushes.Gray;
                }
                index++;

                // Handlers are attached only after the initial IsChecked values are set, so
                // loading the window tints no button.
                for (int val_cnt = 0; val_cnt < SV_ON[SV_ON.Count - 1].Count && val_cnt < SV_OFF[SV_OFF.Count - 1].Count; val_cnt++)
                {
                    SV_ON[SV_ON.Count - 1][val_cnt].Checked += SV_RadioButton_Change;
                    SV_OFF[SV_OFF.Count - 1][val_cnt].Checked += SV_RadioButton_Change;
                }
            }
        }

        /// <summary>
        /// Finds the sender by scanning every unit and row. If the checked button matches the
        /// stored state, the partner's tint is cleared; otherwise the sender is tinted. For
        /// example, with stored ON the user picks OFF: OFF.IsChecked true differs from !true, so
        /// OFF turns sky blue. Picking ON again matches true and clears OFF's tint.
        /// </summary>
        private void SV_RadioButton_Change(object sender, RoutedEventArgs e)
        {
            Brush myBrush = Brushes.SkyBlue;
            // Each loop stops at the shortest of the three lists, so no index passes the end of
            // any list.
            for (int unit_cnt = 0; unit_cnt < SV_ON.Count && unit_cnt < SV_OFF.Count && unit_cnt < F_SV_RadioButtonSW.Count; unit_cnt++)
            {
                for (int val_cnt = 0; val_cnt < SV_ON[unit_cnt].Count && val_cnt < SV_OFF[unit_cnt].Count && val_cnt < F_SV_RadioButtonSW[unit_cnt].Count; val_cnt++)
                {
                    if (sender == SV_ON[unit_cnt][val_cnt])
                    {
                        if (SV_ON[unit_cnt][val_cnt].IsChecked == F_SV_RadioButtonSW[unit_cnt][val_cnt])
                        {
                            SV_OFF[unit_cnt][val_cnt].Background = null;
                        }
                        else
                        {
                            SV_ON[unit_cnt][val_cnt].Background = myBrush;
                        }
                    }
                    else if (sender == SV_OFF[unit_cnt][val_cnt])
                    {
                        if (SV_OFF[unit_cnt][val_cnt].IsChecked == !F_SV_RadioButtonSW[unit_cnt][val_cnt])
                        {
                            SV_ON[unit_cnt][val_cnt].Background = null;
                        }
                        else
                        {
                            SV_OFF[unit_cnt][val_cnt].Background = myBrush;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Commits the screen to the flags before sending: tints are cleared and each row's flag
        /// takes its ON button's state, with OFF implied by the shared group.
        /// </summary>
        private void Setting_Button_Click(object sender, RoutedEventArgs e)
        {
            for (int unit_cnt = 0; unit_cnt < SV_ON.Count && unit_cnt < SV_OFF.Count && unit_cnt < F_SV_RadioButtonSW.Count; unit_cnt++)
            {
                for (int val_cnt = 0; val_cnt < SV_ON[unit_cnt].Count && val_cnt < SV_OFF[unit_cnt].Count && val_cnt < F_SV_RadioButtonSW[unit_cnt].Count; val_cnt++)
                {
                    SV_ON[unit_cnt][val_cnt].Background = null;
                    SV_OFF[unit_cnt][val_cnt].Background = null;
                    F_SV_RadioButtonSW[unit_cnt][val_cnt] = (bool)SV_ON[unit_cnt][val_cnt].IsChecked;
                }
            }
            // Called after the flags are updated because SendSvSetting reads the flags, not the
            // buttons, except for the SV42 enabled check.
            SendSvSetting();
        }

        /// <summary>
        /// 選んだ SV の ON/OFF を室外機の手動固定運転に設定する（制限時間・PMV はユニットの現在の値のまま）
        /// </summary>
        private async void SendSvSetting()
        {
            // units and addrs are filled in parallel, so units[i] is the row of F_SV_RadioButtonSW
            // for addrs[i] and for paramList[i].
            List<int> units = new List<int>();
            List<ushort> addrs = new List<ushort>();
            for (int unit_cnt = 0; unit_cnt < F_SV_RadioButtonSW.Count; unit_cnt++)
            {
                OutDoorUnitClass unit = m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(unit_cnt + 1);
                // Only valid units are sent; invalid ones keep their flags but are left out of the
                // request.
                if (unit.IsValid == true)
                {
                    units.Add(unit_cnt);
                    addrs.Add(unit.Addr.Value);
                }
            }
            // With no valid unit nothing is sent and no message is shown.
            if (addrs.Count == 0)
            {
                return;
            }
            // The PMV kinds for the current model are passed to both the read and the write.
            string[] pmvKinds = Operation_PMV.pmv_use[(int)m_cmnInfo.Model];
            // The current settings are read first so that the limit time and PMV fields are
            // written back unchanged.
            List<UvCommand.ManualFixRunParam> paramList = await UvCommand.GetManualFixRun("AM_act_get_manual_fix_run.py", addrs, pmvKinds);
            List<bool> result = null;
            // A null read skips the write and leaves result null, which is then reported as an
            // error.
            if (paramList != null)
            {
                for (int i = 0; i < units.Count; i++)
                {
                    // Entries of paramList are matched to units by position, sw[0] to sw[3]
                    // following the row order.
                    List<bool> sw = F_SV_RadioButtonSW[units[i]];
                    paramList[i].SV3D = sw[0] ? UvCommand.SvParamType.ON : UvCommand.SvParamType.OFF;
                    paramList[i].SV3F = sw[1] ? UvCommand.SvParamType.ON : UvCommand.SvParamType.OFF;
                    paramList[i].SV41 = sw[2] ? UvCommand.SvParamType.ON : UvCommand.SvParamType.OFF;
                    if (SV_ON[units[i]][3].IsEnabled)   // SV42 は装備している形式だけ
                    {
                        paramList[i].SV42 = sw[3] ? UvCommand.SvParamType.ON : UvCommand.SvParamType.OFF;
                    }
                }
                result = await UvCommand.SetManualFixRun("AM_act_set_manual_fix_run.py", addrs, paramList, pmvKinds);
            }
            // A missing result, or any false in it, shows the communication error box.
            if (result == null || result.Contains(false))
            {
                MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Rebuilds every header, not only the sender's; Change0002, Group and SV_ModelName share
        /// the same unit order, so index n gives header number n + 1.
        /// </summary>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            for (int index = 0; index < Change0002.Count; index++)
            {
                Group[index].Header = (index + 1).ToString() + "." + Change0002[index].Text + "：" + SV_ModelName[index];
            }
        }
    }
}

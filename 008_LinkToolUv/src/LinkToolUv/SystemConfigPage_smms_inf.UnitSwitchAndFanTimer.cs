/*
 * Handles the controls for choosing which outdoor and indoor unit is shown, and animates the fan
 * icons for those units. The outdoor combo box, the slider and the unit buttons each set
 * SelectedOutUnitId or SelectedInUnitId and then refresh the detail displays through the same
 * update methods. An auto mode started from AutoChangeButton runs a background loop that steps the
 * indoor slider about once a second. The loop ends when the shared f_auto flag is cleared by the
 * button, by hovering over the slider, or by Close. timer_action maps the selected units' fan
 * values to speeds and toggles each fan image at a rate set by that speed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;


namespace LinkToolUv
{
    public partial class SystemConfigPage_smms_inf : Page, ISystemConfigPage
    {
        private void OutUnit_Select_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is zero-based and is -1 when nothing is selected. In that case
            // SelectedOutUnitId becomes 0, and timer_action then skips reading outdoor data.
            int selectedIndex = ((System.Windows.Controls.ComboBox)sender).SelectedIndex;
            SelectedOutUnitId = selectedIndex + 1;
            OutUnitNum.Content = selectedIndex + 1;
            OutUnitDetailUpdate();
            UpdateSystemDataDispInfo();
            // Runs one timer step right away so the fan state follows the new unit without waiting
            // for the next tick. This also adds 500 to fanTimerCnt.
            timer_action(null, null);
            // Copies the first fan image's toggle state to the second, so the two images of a twin
            // outdoor unit turn in step.
            OutdoorUnitFanImage2.toggleSW = OutdoorUnitFanImage1.toggleSW;
        }

        private void InUnitSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // With an empty list, indexing by slider position would fail, so the handler does
            // nothing.
            if(InUnitExist.Count == 0)
            {
                return;
            }

            // InUnitExist maps a slider position to a zero-based unit index, and the Id is
            // one-based. For example, if InUnitExist[2] holds 5, SelectedInUnitId becomes 6.
            SelectedInUnitId = InUnitExist[(int)InUnitSlider.Value] + 1;
            InUnitDetailUpdate();
            InUnitUpdate();
        }

        private void bindInUnitCycleDispInfo_Update(int index)
        {
            // Copies every field of the list entry at the zero-based index into the single object
            // the view is bound to. InUnitUpdate passes SelectedInUnitId - 1.
            bindInUnitCycleDispInfo.BASE_Image = BindInUnitCycleInfoList[index].BASE_Image;
            bindInUnitCycleDispInfo.HP_Num = BindInUnitCycleInfoList[index].HP_Num;

            bindInUnitCycleDispInfo.KIND_Name = BindInUnitCycleInfoList[index].KIND_Name;
            bindInUnitCycleDispInfo.KIND_Num = BindInUnitCycleInfoList[index].KIND_Num;

            bindInUnitCycleDispInfo.TYPE_Name = BindInUnitCycleInfoList[index].TYPE_Name;
            bindInUnitCycleDispInfo.TYPE_Num = BindInUnitCycleInfoList[index].TYPE_Num;

            bindInUnitCycleDispInfo.MODE_Name = BindInUnitCycleInfoList[index].MODE_Name;
            bindInUnitCycleDispInfo.MODE_Num = BindInUnitCycleInfoList[index].MODE_Num;

            bindInUnitCycleDispInfo.REQ_Name = BindInUnitCycleInfoList[index].REQ_Name;
            bindInUnitCycleDispInfo.REQ_Num = BindInUnitCycleInfoList[index].REQ_Num;

            bindInUnitCycleDispInfo.CHECKCODE_Name = BindInUnitCycleInfoList[index].CHECKCODE_Name;
            bindInUnitCycleDispInfo.CHECKCODE_Num = BindInUnitCycleInfoList[index].CHECKCODE_Num;

            bindInUnitCycleDispInfo.TC1_Name = BindInUnitCycleInfoList[index].TC1_Name;
            bindInUnitCycleDispInfo.TC1_Num = BindInUnitCycleInfoList[index].TC1_Num;

            bindInUnitCycleDispInfo.TC2_Name = BindInUnitCycleInfoList[index].TC2_Name;
            bindInUnitCycleDispInfo.TC2_Num = BindInUnitCycleInfoList[index].TC2_Num;

            bindInUnitCycleDispInfo.TCJ_Name = BindInUnitCycleInfoList[index].TCJ_Name;
            bindInUnitCycleDispInfo.TCJ_Num = BindInUnitCycleInfoList[index].TCJ_Num;

            bindInUnitCycleDispInfo.FAN_Num = BindInUnitCycleInfoList[index].FAN_Num;

            bindInUnitCycleDispInfo.PMV_Name = BindInUnitCycleInfoList[index].PMV_Name;
            bindInUnitCycleDispInfo.PMV_Num = BindInUnitCycleInfoList[index].PMV_Num;

            bindInUnitCycleDispInfo.TA_Name = BindInUnitCycleInfoList[index].TA_Name;
            bindInUnitCycleDispInfo.TA_Num = BindInUnitCycleInfoList[index].TA_Num;

            bindInUnitCycleDispInfo.TOA_Name = BindInUnitCycleInfoList[index].TOA_Name;
            bindInUnitCycleDispInfo.TOA_Num = BindInUnitCycleInfoList[index].TOA_Num;

            bindInUnitCycleDispInfo.TSA_Name = BindInUnitCycleInfoList[index].TSA_Name;
            bindInUnitCycleDispInfo.TSA_Num = BindInUnitCycleInfoList[index].TSA_Num;

            bindInUnitCycleDispInfo.TF_Name = BindInUnitCycleInfoList[index].TF_Name;
            bindInUnitCycleDispInfo.TF_Num = BindInUnitCycleInfoList[index].TF_Num;

            bindInUnitCycleDispInfo.INUNITNUM = BindInUnitCycleInfoList[index].INUNITNUM;
        }

        private void InUnitUpdate()
        {
            // 室内機の詳細情報
            if (SelectedInUnitId > 0)
            {
                // SelectedInUnitId is one-based, so Id 1 reads list entry 0.
                bindInUnitCycleDispInfo_Update(SelectedInUnitId - 1);

                // 室内機番号
                InUnitNum.Content = SelectedInUnitId;
            }

            // A value change while the pointer is over the slider is treated as a manual change.
            // It cancels auto mode by restoring the button label and clearing f_auto, which makes
            // the background loop exit on its next check.
            if (InUnitSlider.IsMouseOver)
            {
                // マウスがスライダー上にある
                if (AutoChangeButton != null)
                {
                    Binding bind = new Binding();
                    bind.Source = ResourceService.Current;
                    bind.Mode = BindingMode.OneWay;
                    bind.Path = new PropertyPath("Resources.UI02_0870");
                    AutoChangeButton.SetBinding(ContentControl.ContentProperty, bind);

                    // Resets the interval start along with clearing the flag.
                    autostart = DateTime.Now;
                    f_auto = false;
                }
            }
        }

        private void AutoChangeButton_Click(object sender, RoutedEventArgs e)
        {
            // The button toggles auto mode. Turning it off only relabels the button and clears
            // f_auto, and the running loop stops on its next poll.
            if (f_auto == true)
            {
                Binding bind = new Binding();
                bind.Source = ResourceService.Current;
                bind.Mode = BindingMode.OneWay;
                bind.Path = new PropertyPath("Resources.UI02_0870");
                AutoChangeButton.SetBinding(ContentControl.ContentProperty, bind);
                f_auto = false;
            }
            else
            {
                Binding bind = new Binding();
                bind.Source = ResourceService.Current;
                bind.Mode = BindingMode.OneWay;
                bind.Path = new PropertyPath("Resources.UI02_0871");
                AutoChangeButton.SetBinding(ContentControl.ContentProperty, bind);

                f_auto = true;
                // Sets the start time before the loop begins, so the first step comes about one
                // second after the click.
                autostart = DateTime.Now;
                // Runs the stepping loop on a thread-pool thread so the UI thread is not blocked
                // by its sleeps.
                Task.Run(() => { LongWaitingMethod(); });
            }
        }

        private void LongWaitingMethod()
        {
            // Polls every 50 ms until f_auto is false. The loop touches the slider only through
            // Dispatcher.Invoke, because WPF controls must be changed on the UI thread.
            while (true)
            {
                if (f_auto == false)
                {
                    break;
                }

                TimeSpan ts = DateTime.Now - autostart;
                if (ts.TotalSeconds > 1)
                {
                    this.Dispatcher.Invoke(() =>
                    {
                        // Wraps around: at Maximum it goes back to Minimum, and otherwise it moves
                        // one position. Each change raises ValueChanged, which runs
                        // InUnitSlider_ValueChanged and refreshes the indoor display.
                        if (InUnitSlider.Value == InUnitSlider.Maximum)
                        {
                            InUnitSlider.Value = InUnitSlider.Minimum;
                        }
                        else
                        {
                            InUnitSlider.Value += 1;
                        }
                        // Restarts the one-second interval after each step.
                        autostart = DateTime.Now;
                    });
                }

                Thread.Sleep(50);
            }
        }

        private void OutUnit_Select_Combo_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.OutUnit_Select_Combo.IsFocused)
            {
                if (e.Key == Key.Up || e.Key == Key.Down ||
                    e.Key == Key.Left || e.Key == Key.Right)
                {
                    // Marking arrow keys as handled while the combo box has focus stops them from
                    // changing the outdoor unit selection.
                    e.Handled = true;
                }
            }
        }

        private void timer_action(object sender, EventArgs e)
        {
            // Each call adds 500, and the modulo checks below decide which speeds toggle on this
            // call. For example, at 1000 the High and Mid images toggle but Low and UltraLow do
            // not. When the counter stays on multiples of 500, High toggles every call, Mid every
            // 2nd call, Low every 4th and UltraLow every 5th.
            fanTimerCnt += 500;

            bool f_TwinOutdoorUnit = false;
            double? ol_WaveDriveRPM = 0;

            if (SelectedOutUnitId > 0)
            {
                f_TwinOutdoorUnit = UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId).TwinFan_value;
                // A missing outdoor fan value counts as 0, which means stopped.
                ol_WaveDriveRPM = UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId).Fan ?? 0;
            }

            // Maps the outdoor value to a speed by thresholds. For example, 15 gives Low, 31 gives
            // Mid and 32 gives High. Only the stopped case turns both outdoor images off directly.
            if (ol_WaveDriveRPM == 0)
            {
                OutdoorUnitFan = FanSpeed.Stop;
                OutdoorUnitFanImage1.Off();
                OutdoorUnitFanImage2.Off();
            }
            else if (ol_WaveDriveRPM <= 10)
            {
                OutdoorUnitFan = FanSpeed.UltraLow;
            }
            else if (ol_WaveDriveRPM <= 20)
            {
                OutdoorUnitFan = FanSpeed.Low;
            }
            else if (ol_WaveDriveRPM <= 31)
            {
                OutdoorUnitFan = FanSpeed.Mid;
            }
            else
            {
                OutdoorUnitFan = FanSpeed.High;
            }

            // The same variable is reused for the indoor fan. When no indoor unit is selected it
            // still holds the outdoor value, and the switch below maps that value.
            if (SelectedInUnitId > 0)
            {
                ol_WaveDriveRPM = UnitDataSet[SelectedId].InDoorData_get(SelectedInUnitId).Fan;
            }

            if (ol_WaveDriveRPM == null)
            {
                ol_WaveDriveRPM = 0;
            }

            // The cast truncates, so 3.7 becomes 3 and maps to High. Only the codes 3 to 6 give a
            // running speed, and any other value gives Stop, under which the indoor image is not
            // toggled.
            switch ((int)ol_WaveDriveRPM)
            {
                case 0x03:
                    IndoorUnitFan = FanSpeed.High;
                    break;
                case 0x04:
                    IndoorUnitFan = FanSpeed.Mid;
                    break;
                case 0x05:
                    IndoorUnitFan = FanSpeed.Low;
                    break;
                case 0x06:
                    IndoorUnitFan = FanSpeed.UltraLow;
                    break;
                default:
                    IndoorUnitFan = FanSpeed.Stop;
                    break;
            }

            if (fanTimerCnt % 500 == 0)
            {
                if (IndoorUnitFan == FanSpeed.High)
                {
                    IndoorUnitFanImage.Toggle();
                }
                if (OutdoorUnitFan == FanSpeed.High)
                {
                    OutdoorUnitFanImage1.Toggle();
                    // For a single outdoor unit the second image is kept off while the first
                    // turns.
                    if (f_TwinOutdoorUnit)
                    {
                        OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        OutdoorUnitFanImage2.Off();
                    }
                }
            }
            if (fanTimerCnt % 1000 == 0)
            {
                if (IndoorUnitFan == FanSpeed.Mid)
                {
                    IndoorUnitFanImage.Toggle();
                }
                if (OutdoorUnitFan == FanSpeed.Mid)
                {
                    OutdoorUnitFanImage1.Toggle();
                    if (f_TwinOutdoorUnit)
                    {
                        OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        OutdoorUnitFanImage2.Off();
                    }
                }
            }
            if (fanTimerCnt % 2000 == 0)
            {
                if (IndoorUnitFan == FanSpeed.Low)
                {
                    IndoorUnitFanImage.Toggle();
                }
                if (OutdoorUnitFan == FanSpeed.Low)
                {
                    OutdoorUnitFanImage1.Toggle();
                    if (f_TwinOutdoorUnit)
                    {
                        OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        OutdoorUnitFanImage2.Off();
                    }
                }
            }
            if (fanTimerCnt % 2500 == 0)
            {
                if (IndoorUnitFan == FanSpeed.UltraLow)
                {
                    IndoorUnitFanImage.Toggle();
                }
                if (OutdoorUnitFan == FanSpeed.UltraLow)
                {
                    OutdoorUnitFanImage1.Toggle();
                    if (f_TwinOutdoorUnit)
                    {
                        OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        OutdoorUnitFanImage2.Off();
                    }
                }
            }

            // Resetting to 0 keeps the counter bounded. Because 0 is a multiple of every period
            // above, the toggle pattern continues after the reset.
            if (fanTimerCnt > 2000000000)
            {
                fanTimerCnt = 0;
            }
        }

        public void Close()
        {
            // Clearing the flag ends any running auto-step loop on its next poll.
            f_auto = false;
        }

        /// <summary>
        /// 室外機ボタン（システム構成・冷媒系統図）の選択。Tag は室外機番号 - 1
        /// </summary>
        private void OutUnitClick(object sender, RoutedEventArgs e)
        {
            // Tag holds the zero-based index as text, and int.Parse throws if it is not a number.
            // For example, Tag "2" selects unit 3 and checks only the third button in both button
            // lists.
            int index = int.Parse(((FrameworkElement)sender).Tag.ToString());
            SelectedOutUnitId = index + 1;
            for (int i = 0; i < OutUnits.Count; i++)
            {
                OutUnits[i].IsChecked = i == index;
            }
            for (int i = 0; i < Tab2_Out_Button.Count; i++)
            {
                Tab2_Out_Button[i].IsChecked = i == index;
            }
            // Only the outdoor details are refreshed here, while the combo handler also refreshes
            // the system display and the fan timer.
            OutUnitDetailUpdate();
        }

        /// <summary>
        /// 室内機ボタン（システム構成・冷媒系統図）の選択。Tag は室内機番号 - 1
        /// </summary>
        private void InUnitClick(object sender, RoutedEventArgs e)
        {
            // Tag holds the zero-based indoor index. The two loops check that index in both button
            // lists and uncheck every other button.
            int index = int.Parse(((FrameworkElement)sender).Tag.ToString());
            SelectedInUnitId = index + 1;
            for (int i = 0; i < InUnits.Count; i++)
            {
                InUnits[i].IsChecked = i == index;
            }
            for (int i = 0; i < Tab2_In_Button.Count; i++)
            {
                Tab2_In_Button[i].IsChecked = i == index;
            }
            InUnitDetailUpdate();
            // Also refreshes the bound indoor data and, if the pointer is over the slider, cancels
            // auto mode.
            InUnitUpdate();
        }
    }
}

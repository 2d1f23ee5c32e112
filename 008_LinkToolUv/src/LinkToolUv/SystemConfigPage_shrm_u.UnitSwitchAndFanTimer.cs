/*
 * Drives unit selection, automatic cycling through indoor units, and the fan animations on the
 * system configuration page. Picking an outdoor unit in the combo sets SelectedOutUnitId,
 * refreshes its details and runs timer_action once straight away. Moving the indoor slider maps
 * its position through InUnitExist to a 1-based unit id and copies that unit's cycle data into the
 * bound display object. The auto button sets f_auto and starts a background loop that steps the
 * slider about once a second; a mouse-driven slider change, the button again or Close clears
 * f_auto and ends it. timer_action advances fanTimerCnt by 500 per call, turns raw fan readings
 * into FanSpeed levels and toggles fan images on multiples of that counter.
 */
using Communication;
using CreateData;
using ScriptProcess;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace LinkToolUv
{
    /// <summary>
    /// shrm_u系システムビュー（上から、konva対応）
    /// システム構成画面
    /// SystemConfigPage.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_u : Page, ISystemConfigPage
    {

        private void OutUnit_Select_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is 0-based and unit ids are 1-based, so index 0 selects unit 1; with
            // no selection (-1) the id becomes 0, which timer_action treats as no outdoor unit.
            var idx = ((ComboBox)sender).SelectedIndex;
            SelectedOutUnitId = idx + 1;
            OutUnitNum.Content = idx + 1;
            OutUnitDetailUpdate();
            UpdateSystemDataDispInfo();
            // Called directly so the fan speed of the newly chosen unit shows without waiting for
            // the timer; this call also advances fanTimerCnt by 500 and may toggle an image.
            timer_action(null, null);
            // Gives the second outdoor fan image the same toggle state as the first, so that when
            // both are toggled on the same ticks they stay in step.
            OutdoorUnitFanImage2.toggleSW = OutdoorUnitFanImage1.toggleSW;
        }

        private void InUnitSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // システムが生成された室内機IDを取得（0始まり）
            if (InUnitExist.Count == 0)
            {
                // With no generated indoor units there is nothing to index, so the slider value is
                // ignored.
                return;
            };
            // The slider value is a position in InUnitExist, which holds 0-based ids of generated
            // units; for example InUnitExist = [0, 2, 5] and slider 2 gives unit id 6.
            SelectedInUnitId = InUnitExist[(int)InUnitSlider.Value] + 1;

            // 室内機詳細情報の更新
            InUnitDetailUpdate();

            // Also stops auto mode when the change came from the user's mouse.
            InUnitUpdate();

        }

        // 室内機サイクル制御用データクラスのコピー（バインド用）
        private void bindInUnitCycleDispInfo_Update(int index)
        {
            // Values are copied field by field into the one existing bindInUnitCycleDispInfo
            // instance, so anything bound to it keeps the same source; index is the 0-based unit
            // id and must lie within BindInUnitCycleInfoList.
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
            // Id 0 means no indoor unit is selected, so the display is left as is.
            if (SelectedInUnitId > 0)
            {
                bindInUnitCycleDispInfo_Update(SelectedInUnitId - 1);
                InUnitNum.Content = SelectedInUnitId;
            }

            // Lets a slider change made by the user be told apart from one made by
            // LongWaitingMethod, which sets Value from code; only the former resets the button to
            // its UI02_0870 label and clears f_auto, ending the background loop.
            if (InUnitSlider.IsMouseOver)
            {
                if (AutoChangeButton != null)
                {
                    Binding temp = new Binding();
                    temp.Source = ResourceService.Current;
                    temp.Mode = BindingMode.OneWay;
                    temp.Path = new PropertyPath("Resources.UI02_0870");
                    AutoChangeButton.SetBinding(ContentControl.ContentProperty, temp);
                    autostart = DateTime.Now;
                    f_auto = false;
                }
            }
        }

        private void AutoChangeButton_Click(object sender, RoutedEventArgs e)
        {
            // The button flips between auto mode off (UI02_0870 label) and on (UI02_0871 label).
            if (true == f_auto)
            {
                Binding temp = new Binding();
                temp.Source = ResourceService.Current;
                temp.Mode = BindingMode.OneWay;
                temp.Path = new PropertyPath("Resources.UI02_0870");
                AutoChangeButton.SetBinding(ContentControl.ContentProperty, temp);
                f_auto = false;
            }
            else
            {
                // f_auto is set before the task starts, because LongWaitingMethod exits at once if
                // it reads false.
                Binding temp = new Binding();
                temp.Source = ResourceService.Current;
                temp.Mode = BindingMode.OneWay;
                temp.Path = new PropertyPath("Resources.UI02_0871");
                AutoChangeButton.SetBinding(ContentControl.ContentProperty, temp);
                f_auto = true;
                // Resetting autostart makes the first step happen about one second after the
                // click, not at once.
                autostart = DateTime.Now;
                Task.Run(() => LongWaitingMethod());
            }
        }

        /// <summary>
        /// Polls f_auto and autostart continuously without sleeping; its only exit is f_auto
        /// becoming false.
        /// </summary>
        private void LongWaitingMethod()
        {
            while (true)
            {
                if (false == f_auto)
                {
                    break;
                }
                else
                {
                    TimeSpan timeSpan = DateTime.Now - autostart;
                    // Steps only when strictly more than one second has passed since the last step
                    // or start.
                    if (1 < timeSpan.TotalSeconds)
                    {
                        // The slider is a UI element, so the change is marshalled to the UI
                        // thread; Invoke blocks this loop until the change and its ValueChanged
                        // handling are done.
                        this.Dispatcher.Invoke(() =>
                        {
                            // Wraps around at the end, e.g. with Minimum 0 and Maximum 2 the
                            // values go 0, 1, 2, 0; each assignment raises
                            // InUnitSlider_ValueChanged, which refreshes the indoor display.
                            if (InUnitSlider.Value == InUnitSlider.Maximum)
                            {
                                InUnitSlider.Value = InUnitSlider.Minimum;
                            }
                            else
                            {
                                InUnitSlider.Value = InUnitSlider.Value + 1;
                            }
                            // The timer restarts from when the step actually ran on the UI thread.
                            autostart = DateTime.Now;
                        });
                    }
                }
            }
        }

        private void OutUnit_Select_Combo_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are swallowed while the combo has focus, so the selected outdoor unit
            // changes only through the drop-down.
            if (true == OutUnit_Select_Combo.IsFocused)
            {
                if ((e.Key == Key.Up) || (e.Key == Key.Down) || (e.Key == Key.Left) || (e.Key == Key.Right))
                {
                    e.Handled = true;
                }
            }
        }

        private void timer_action(object sender, EventArgs e)
        {
            // Each call adds 500; the modulo checks below decide which speeds toggle on this call.
            fanTimerCnt = fanTimerCnt + 500;
            bool f_twinFan = false;
            double? outDoorFanData = null;
            // 0	Not Fan Action
            // 10	UltraLow
            // 20	Low
            // 30	Mid
            // 40	High 
            if (SelectedOutUnitId > 0)
            {
                // The twin-fan flag decides whether the second outdoor fan image animates or stays
                // off.
                f_twinFan = UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId).TwinFan_value;
                outDoorFanData = UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId).Fan;
            }

            // A missing fan value counts as 0, i.e. stopped.
            outDoorFanData = outDoorFanData ?? 0;
            // Thresholds: 0 is Stop, up to 10 UltraLow, 11 to 20 Low, 21 to 31 Mid, above 31 High;
            // e.g. 25 gives Mid and 32 gives High.
            if (0 == outDoorFanData)
            {
                OutdoorUnitFan = FanSpeed.Stop;
                // Only Stop turns the images off immediately; other speeds change the images only
                // on their toggle ticks.
                OutdoorUnitFanImage1.Off();
                OutdoorUnitFanImage2.Off();
            }
            else if (outDoorFanData <= 10)
            {
                OutdoorUnitFan = FanSpeed.UltraLow;
            }
            else if (outDoorFanData <= 20)
            {
                OutdoorUnitFan = FanSpeed.Low;
            }
            else if (outDoorFanData <= 31)
            {
                OutdoorUnitFan = FanSpeed.Mid;
            }
            else
            {
                OutdoorUnitFan = FanSpeed.High;
            }

            if (SelectedInUnitId > 0)
            {
                byte? data = UnitDataSet[SelectedId].InDoorData_get(SelectedInUnitId).Fan;
                // The same variable is reused for the indoor fan reading.
                outDoorFanData = data == null ? null : (double)data;
            }
            outDoorFanData = outDoorFanData ?? 0;
            // Indoor fan codes map 3 to High, 4 to Mid, 5 to Low and 6 to UltraLow; any other
            // value, including 0 for missing, means Stop.
            switch ((int)outDoorFanData)
            {
                case 3:
                    IndoorUnitFan = FanSpeed.High;
                    break;
                case 4:
                    IndoorUnitFan = FanSpeed.Mid;
                    break;
                case 5:
                    IndoorUnitFan = FanSpeed.Low;
                    break;
                case 6:
                    IndoorUnitFan = FanSpeed.UltraLow;
                    break;
                default:
                    IndoorUnitFan = FanSpeed.Stop;
                    break;
            }

            // 室内機ファン（1周期内2回転）
            if ((fanTimerCnt % 500) == 0)
            {
                // While the counter stays a multiple of 500, High toggles on every call, Mid every
                // second, Low every fourth and UltraLow every fifth.
                if (IndoorUnitFan == FanSpeed.High)
                    IndoorUnitFanImage.Toggle();
            }

            if ((fanTimerCnt % 1000) == 0)
            {
                if (IndoorUnitFan == FanSpeed.Mid)
                    IndoorUnitFanImage.Toggle();
            }

            if ((fanTimerCnt % 2000) == 0)
            {
                if (IndoorUnitFan == FanSpeed.Low)
                    IndoorUnitFanImage.Toggle();
            }        
            if ((fanTimerCnt % 2500) == 0)
            {
                if (IndoorUnitFan == FanSpeed.UltraLow)
                    IndoorUnitFanImage.Toggle();
            }      

            // 室外機ファン（1周期内2回転）
            if ((fanTimerCnt % 500) == 0)
            {
                if (OutdoorUnitFan == FanSpeed.High)
                {
                    // The first outdoor image always toggles; the second follows it only for
                    // twin-fan units.
                    OutdoorUnitFanImage1.Toggle();
                    if (f_twinFan)
                    {
                        OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        // A single-fan unit keeps the second image off even if it was running
                        // before the unit changed.
                        OutdoorUnitFanImage2.Off();
                    }
                }
            }

            if ((fanTimerCnt % 1000) == 0)
            {
                if (OutdoorUnitFan == FanSpeed.Mid)
                {
                    OutdoorUnitFanImage1.Toggle();
                    if (f_twinFan)
                    {
                        OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        OutdoorUnitFanImage2.Off();
                    }
                }
            }

            if ((fanTimerCnt % 2000) == 0)
            {
                if (OutdoorUnitFan == FanSpeed.Low)
                {
                    OutdoorUnitFanImage1.Toggle();
                    if (f_twinFan)
                    {
                        OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        OutdoorUnitFanImage2.Off();
                    }
                }
            }

            if ((fanTimerCnt % 2500) == 0)
            {
                if (OutdoorUnitFan == FanSpeed.UltraLow)
                {
                    OutdoorUnitFanImage1.Toggle();
                    if (f_twinFan)
                    {
                        OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        OutdoorUnitFanImage2.Off();
                    }
                }
            }

            // Resets the counter well before integer overflow; 0 is a multiple of every period, so
            // the toggle pattern carries on.
            if (fanTimerCnt > 2000000000)
            {
                fanTimerCnt = 0;
            }
        }

        public void Close()
        {
            // Clearing f_auto makes any running LongWaitingMethod loop exit when the page closes.
            f_auto = false;
        }
    }
}

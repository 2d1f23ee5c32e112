/// ====================================================================
/// ＜概　要＞
/// システム設定画面(SHARM用)
/// ====================================================================

using Communication;
using System;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;


namespace LinkToolUv
{
    public partial class SystemConfigPage_shrm_a : Page, ISystemConfigPage
    {
        #region イベント処理

        /// <summary>
        /// コンボボックス変更の為、室外機IDを変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutUnit_Select_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The combo index is zero-based and outdoor unit IDs start at 1, so index 0 selects
            // unit 1, and that number is shown in OutUnitNum.
            int selectid = ((ComboBox)sender).SelectedIndex;
            this.SelectedOutUnitId = selectid + 1;
            this.OutUnitNum.Content = selectid + 1;
            OutUnitDetailUpdate();
            UpdateSystemDataDispInfo();
            // Runs the fan tick at once so the fan speeds and images match the new outdoor unit
            // without waiting for the timer. This call also advances fanTimerCnt by 500 like a
            // real tick.
            timer_action(null, null);
            // Copies the first outdoor fan image's toggle state to the second, so that on a
            // twin-fan unit both images then flip in step.
            OutdoorUnitFanImage2.toggleSW = OutdoorUnitFanImage1.toggleSW;
        }

        /// <summary>
        /// スライダーの値が変わった時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InUnitSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // With no indoor units listed there is nothing to index, so the change is ignored.
            if (this.InUnitExist.Count == 0) return;

            // The slider position indexes InUnitExist, and the stored zero-based value becomes a
            // 1-based ID. For example, slider 2 with InUnitExist [0, 3, 5] selects unit 6.
            this.SelectedInUnitId = this.InUnitExist[(int)this.InUnitSlider.Value] + 1;

            InUnitDetailUpdate();
            InUnitUpdate();
        }

        /// <summary>
        /// Copies every field of one BindInUnitCycleInfoList entry into the single
        /// bindInUnitCycleDispInfo object instead of replacing that object. The index is
        /// zero-based, so callers pass the unit ID minus one.
        /// </summary>
        private void bindInUnitCycleDispInfo_Update(int index)
        {
            this.bindInUnitCycleDispInfo.BASE_Image = this.BindInUnitCycleInfoList[index].BASE_Image;
            this.bindInUnitCycleDispInfo.HP_Num = this.BindInUnitCycleInfoList[index].HP_Num;
            this.bindInUnitCycleDispInfo.KIND_Name = this.BindInUnitCycleInfoList[index].KIND_Name;
            this.bindInUnitCycleDispInfo.KIND_Num = this.BindInUnitCycleInfoList[index].KIND_Num;
            this.bindInUnitCycleDispInfo.TYPE_Name = this.BindInUnitCycleInfoList[index].TYPE_Name;
            this.bindInUnitCycleDispInfo.TYPE_Num = this.BindInUnitCycleInfoList[index].TYPE_Num;
            this.bindInUnitCycleDispInfo.MODE_Name = this.BindInUnitCycleInfoList[index].MODE_Name;
            this.bindInUnitCycleDispInfo.MODE_Num = this.BindInUnitCycleInfoList[index].MODE_Num;
            this.bindInUnitCycleDispInfo.REQ_Name = this.BindInUnitCycleInfoList[index].REQ_Name;
            this.bindInUnitCycleDispInfo.REQ_Num = this.BindInUnitCycleInfoList[index].REQ_Num;
            this.bindInUnitCycleDispInfo.CHECKCODE_Name = this.BindInUnitCycleInfoList[index].CHECKCODE_Name;
            this.bindInUnitCycleDispInfo.CHECKCODE_Num = this.BindInUnitCycleInfoList[index].CHECKCODE_Num;
            this.bindInUnitCycleDispInfo.TC1_Name = this.BindInUnitCycleInfoList[index].TC1_Name;
            this.bindInUnitCycleDispInfo.TC1_Num = this.BindInUnitCycleInfoList[index].TC1_Num;
            this.bindInUnitCycleDispInfo.TC2_Name = this.BindInUnitCycleInfoList[index].TC2_Name;
            this.bindInUnitCycleDispInfo.TC2_Num = this.BindInUnitCycleInfoList[index].TC2_Num;
            this.bindInUnitCycleDispInfo.TCJ_Name = this.BindInUnitCycleInfoList[index].TCJ_Name;
            this.bindInUnitCycleDispInfo.TCJ_Num = this.BindInUnitCycleInfoList[index].TCJ_Num;
            this.bindInUnitCycleDispInfo.FAN_Num = this.BindInUnitCycleInfoList[index].FAN_Num;
            this.bindInUnitCycleDispInfo.PMV_Name = this.BindInUnitCycleInfoList[index].PMV_Name;
            this.bindInUnitCycleDispInfo.PMV_Num = this.BindInUnitCycleInfoList[index].PMV_Num;
            this.bindInUnitCycleDispInfo.TA_Name = this.BindInUnitCycleInfoList[index].TA_Name;
            this.bindInUnitCycleDispInfo.TA_Num = this.BindInUnitCycleInfoList[index].TA_Num;
            this.bindInUnitCycleDispInfo.TOA_Name = this.BindInUnitCycleInfoList[index].TOA_Name;
            this.bindInUnitCycleDispInfo.TOA_Num = this.BindInUnitCycleInfoList[index].TOA_Num;
            this.bindInUnitCycleDispInfo.TSA_Name = this.BindInUnitCycleInfoList[index].TSA_Name;
            this.bindInUnitCycleDispInfo.TSA_Num = this.BindInUnitCycleInfoList[index].TSA_Num;
            this.bindInUnitCycleDispInfo.TF_Name = this.BindInUnitCycleInfoList[index].TF_Name;
            this.bindInUnitCycleDispInfo.TF_Num = this.BindInUnitCycleInfoList[index].TF_Num;
            this.bindInUnitCycleDispInfo.INUNITNUM = this.BindInUnitCycleInfoList[index].INUNITNUM;
            this.bindInUnitCycleDispInfo.IN_UNIT_DETAIL = this.BindInUnitCycleInfoList[index].IN_UNIT_DETAIL;
        }

        /// <summary>
        /// Shows the selected indoor unit's data and number. It also stops automatic cycling when
        /// the user moves the slider by hand.
        /// </summary>
        private void InUnitUpdate()
        {
            if (this.SelectedInUnitId > 0)
            {
                // SelectedInUnitId is the InUnitExist value plus one, so subtracting one gives
                // back that value as the list index.
                bindInUnitCycleDispInfo_Update(this.SelectedInUnitId - 1);
                this.InUnitNum.Content = this.SelectedInUnitId;
            }
            
            // A slider change while the mouse is over it counts as manual, so auto mode is turned
            // off and the button gets its stopped label back. Changes made by the auto loop happen
            // with the mouse elsewhere, so they leave auto mode running. The null check covers
            // calls before the button exists.
            if (InUnitSlider.IsMouseOver && AutoChangeButton != null)
            {
                AutoChangeButton.SetBinding(Button.ContentProperty, new Binding
                {
                    Source = ResourceService.Current,
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath(nameof(ResourceService.Current.Resources) + "." + nameof(ResourceService.Current.Resources.UI02_0870)),
                });
                // Resets the interval start so the next automatic step is measured from this
                // manual change.
                autostart = DateTime.Now;
                f_auto = false;
            }
        }

        /// <summary>
        /// Toggles automatic stepping through the indoor units. The button label switches between
        /// the UI02_0870 and UI02_0871 resources to show the current mode.
        /// </summary>
        private void AutoChangeButton_Click(object sender, RoutedEventArgs e)
        {
            if (f_auto == false)
            {
                AutoChangeButton.SetBinding(Button.ContentProperty, new Binding
                {
                    Source = ResourceService.Current,
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath(nameof(ResourceService.Current.Resources) + "." + nameof(ResourceService.Current.Resources.UI02_0871)),
                });
                // f_auto must be true before the background loop starts, or the loop would exit on
                // its first check.
                f_auto = true;
                autostart = DateTime.Now;
                // The stepping loop runs on a worker thread so the button handler returns at once.
                // The loop ends on its own once f_auto is false.
                Task.Run(() =>
                {
                    LongWaitingMethod();
                });
            }
            else
            {
                AutoChangeButton.SetBinding(Button.ContentProperty, new Binding
                {
                    Source = ResourceService.Current,
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath(nameof(ResourceService.Current.Resources) + "." + nameof(ResourceService.Current.Resources.UI02_0870))
                });
                // Clearing f_auto is the only signal the worker loop checks, and it stops on its
                // next pass.
                f_auto = false;
            }
        }

        /// <summary>
        /// Polls continuously until f_auto becomes false. Once more than one second has passed
        /// since autostart, it advances the slider by one, wrapping from Maximum back to Minimum.
        /// </summary>
        private void LongWaitingMethod()
        {
            while (true)
            {
                if (f_auto == false)
                {
                    break;
                }
                TimeSpan time = DateTime.Now - autostart;
                if (1.0 < time.TotalSeconds)
                {
                    // The slider belongs to the UI thread, so it is read and changed through the
                    // Dispatcher. Changing its value raises InUnitSlider_ValueChanged, which shows
                    // the next indoor unit.
                    Dispatcher.Invoke(new Action(() =>
                    {
                        if (InUnitSlider.Value == InUnitSlider.Maximum)
                        {
                            InUnitSlider.Value = InUnitSlider.Minimum;
                        }
                        else
                        {
                            InUnitSlider.Value++;
                        }
                        // Resetting autostart inside the dispatched action starts the next
                        // one-second interval from this step.
                        autostart = DateTime.Now;
                    }));
                }
            }
        }

        /// <summary>
        /// 矢印キー操作の変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutUnit_Select_Combo_KeyDown(object sender, KeyEventArgs e)
        {
            // While the outdoor unit combo has focus, arrow keys are marked handled so they cannot
            // change the selected outdoor unit.
            if (this.OutUnit_Select_Combo.IsFocused)
            {
                if(e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Left || e.Key == Key.Right)
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region ファンの状態取得


        /// <summary>
        /// Called every 500 units of fanTimerCnt and also directly after an outdoor unit change. It
        /// maps the selected units' fan readings to speed levels and toggles each fan image at a
        /// rate set by its level.
        /// </summary>
        private void timer_action(object sender, EventArgs e)
        {
            // The counter drives the blink rates below. Starting from 0, High toggles at every
            // multiple of 500, Mid at every multiple of 1000, Low at every multiple of 2000 and
            // UltraLow at every multiple of 2500.
            fanTimerCnt += 500;

            bool isTwin = false;
            double? fan = null;

            // With no outdoor unit selected, fan stays null and is treated as 0, so the outdoor
            // fan shows as stopped.
            if (this.SelectedOutUnitId > 0)
            {
                isTwin = UnitDataSet[SelectedId].OutDoorData_get(this.SelectedOutUnitId).TwinFan_value;
                fan = UnitDataSet[SelectedId].OutDoorData_get(this.SelectedOutUnitId).Fan;
            }

            if (fan == null)
            {
                fan = 0;
            }

            // The outdoor reading is bucketed by thresholds: 0 is Stop, up to 10 is UltraLow, up
            // to 20 is Low, up to 31 is Mid and anything higher is High. For example, a reading of
            // 15 gives Low and 32 gives High.
            if (fan == 0)
            {
                OutdoorUnitFan = FanSpeed.Stop;
                // A stopped outdoor fan turns off both images straight away, since no blink branch
                // below handles Stop.
                OutdoorUnitFanImage1.Off();
                OutdoorUnitFanImage2.Off();
            }
            else if (fan <= 10)
            {
                OutdoorUnitFan = FanSpeed.UltraLow;
            }
            else if (fan <= 20)
            {
                OutdoorUnitFan = FanSpeed.Low;
            }
            else if (fan <= 31)
            {
                OutdoorUnitFan = FanSpeed.Mid;
            }
            else
            {
                OutdoorUnitFan = FanSpeed.High;
            }

            bool leakX = false;
            if (this.SelectedInUnitId > 0)
            {
                // The fan variable is reused here for the indoor reading. It is read as a discrete
                // code rather than a range.
                fan = UnitDataSet[SelectedId].InDoorData_get(this.SelectedInUnitId).Fan;
                leakX = UnitDataSet[SelectedId].InDoorData_get(this.SelectedInUnitId).IsNewLeakDetector;
            }
            
            if (fan == null)
            {
                fan = 0;
            }

            // Indoor codes 3 to 6 map to High, Mid, Low and UltraLow in that order. Any other
            // value, including 0, counts as Stop.
            switch ((int)(fan ?? 0))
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

            if (fanTimerCnt % 500 == 0)
            {
                // When the indoor unit reports IsNewLeakDetector, its fan image is forced off at
                // every blink step instead of animating.
                if (leakX)
                {
                    IndoorUnitFanImage.Off();
                }
                else if (IndoorUnitFan == FanSpeed.High)
                {
                    IndoorUnitFanImage.Toggle();
                }
                if (OutdoorUnitFan == FanSpeed.High)
                {
                    OutdoorUnitFanImage1.Toggle();
                    // On a twin-fan unit the second image blinks with the first; otherwise it is
                    // kept off.
                    if (isTwin)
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
                if (leakX)
                {
                    IndoorUnitFanImage.Off();
                }
                else if (IndoorUnitFan == FanSpeed.Mid)
                {
                    IndoorUnitFanImage.Toggle();
                }
                if (OutdoorUnitFan == FanSpeed.Mid)
                {
                    OutdoorUnitFanImage1.Toggle();
                    if (isTwin)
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
                if (leakX)
                {
                    IndoorUnitFanImage.Off();
                }
                else if(IndoorUnitFan == FanSpeed.Low)
                {
                    IndoorUnitFanImage.Toggle();
                }
                if (OutdoorUnitFan == FanSpeed.Low)
                {
                    OutdoorUnitFanImage1.Toggle();
                    if (isTwin)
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
                if (leakX)
                {
                    IndoorUnitFanImage.Off();
                }
                else if (IndoorUnitFan == FanSpeed.UltraLow)
                {
                    IndoorUnitFanImage.Toggle();
                }
                if (OutdoorUnitFan == FanSpeed.UltraLow)
                {
                    OutdoorUnitFanImage1.Toggle();
                    if (isTwin)
                    {
                        OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        OutdoorUnitFanImage2.Off();
                    }
                }
            }
            // Sets the counter back to 0 before it grows without limit. 2000000000 is a multiple
            // of 2500, so resetting to 0 keeps the four blink periods aligned.
            if (fanTimerCnt > 2000000000)
            {
                fanTimerCnt = 0;
            }
        }
        #endregion

        #region Closeメソッド
        /// <summary>
        /// 「システム設定」ページの Closeメソッド
        /// </summary>
        public void Close()
        {
            // Clearing f_auto makes the background stepping loop exit when the page closes.
            f_auto = false;
        }
        #endregion - Close -


    }
}

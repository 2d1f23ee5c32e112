/*
 * Handles outdoor and indoor unit selection on the system configuration page, and animates the fan
 * images. Picking an outdoor unit from the combo box or a button sets the 1-based
 * SelectedOutUnitId and refreshes its details. Picking an indoor unit from the slider or a button
 * sets SelectedInUnitId and copies that unit's cycle data into the single bound display object.
 * The auto button starts a background loop that steps the slider about once a second until f_auto
 * is cleared. timer_action turns fan readings into speeds and toggles the fan images at a rate
 * that depends on the speed.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace LinkToolUv
{
    public partial class SystemConfigPage_smms_u : Page, ISystemConfigPage
    {
        /*************************************************************************
        *	Event handler
        *************************************************************************/
        private void OutUnit_Select_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is 0-based and unit ids are 1-based, so index 0 selects unit 1. With
            // no selection the index is -1, which gives id 0, and timer_action then skips outdoor
            // data.
            int SelecrtIndex = ((ComboBox)sender).SelectedIndex;

            SelectedOutUnitId = SelecrtIndex + 1;

            this.OutUnitNum.Content = SelecrtIndex + 1;

            this.OutUnitDetailUpdate();
            UpdateSystemDataDispInfo();

            // Runs one fan step right away, so speed and images match the new unit without waiting
            // for the next tick. It also adds 500 to fanTimerCnt like any other call.
            timer_action(null, null);

            // Copies the first outdoor image's toggle state to the second, so both images start
            // the new unit in the same phase.
            this.OutdoorUnitFanImage2.toggleSW = this.OutdoorUnitFanImage1.toggleSW;

        }

        private void InUnitSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // With no existing indoor units there is nothing to index, and the lookup below would
            // throw.
            if (InUnitExist.Count == 0)
            {
                return;
            }

            // The slider position indexes InUnitExist, which holds 0-based unit indices, and
            // adding 1 gives the id. For example, with InUnitExist {0, 2, 5} and the slider at 2,
            // the id is 6.
            SelectedInUnitId = InUnitExist[(int)this.InUnitSlider.Value] + 1;
            this.InUnitDetailUpdate();
            this.InUnitUpdate();
        }
        
        /// <summary>
        /// Copies every name and number field of one BindInUnitCycleInfoList entry into
        /// bindInUnitCycleDispInfo, so the view bound to that object shows the chosen unit. Callers
        /// pass id - 1, and the index must lie within the list.
        /// </summary>
        private void bindInUnitCycleDispInfo_Update(int index)
        {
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


            // An id of 0 means no indoor unit is selected, so the display object keeps its
            // previous contents.
            if (SelectedInUnitId > 0)
            {
                bindInUnitCycleDispInfo_Update(SelectedInUnitId - 1);
                this.InUnitNum.Content = SelectedInUnitId;
            }

            // A slider change while the mouse is over the slider counts as manual. Auto mode is
            // cancelled, which ends the LongWaitingMethod loop, and the button label goes back to
            // its off text. Auto steps arrive through the dispatcher and pass through here too;
            // they only cancel if the pointer happens to rest on the slider.
            if (this.InUnitSlider.IsMouseOver && this.AutoChangeButton != null)
            {
                this.AutoChangeButton.SetBinding(Button.ContentProperty, new Binding
                {
                    Source = ResourceService.Current,
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath("Resources.UI02_0870"),
                });
                this.autostart = DateTime.Now;
                this.f_auto = false;
            }
        }
        

        private void AutoChangeButton_Click(object sender, RoutedEventArgs e)
        {
            // Second press while auto is on: shows the off label and clears the flag, which stops
            // the background loop on its next check.
            if (this.f_auto)
            {
                this.AutoChangeButton.SetBinding(Button.ContentProperty, new Binding
                {
                    Source = ResourceService.Current,
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath("Resources.UI02_0870"),
                });
                this.f_auto = false;
                return;
            }
            this.AutoChangeButton.SetBinding(Button.ContentProperty, new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI02_0871"),
            });
            this.f_auto = true;


            // Resetting autostart first means the first step comes about one second after the
            // press, not at once.
            this.autostart = DateTime.Now;
            // The loop runs on a pool thread so the busy wait never blocks the UI thread.
            Task.Run(() =>
            {
                this.LongWaitingMethod();
            });
        }
        /// <summary>
        /// Polls the clock in a tight loop while f_auto is true. Slider changes go through
        /// Dispatcher.Invoke because WPF controls may only be touched on their own thread. Each
        /// step fires InUnitSlider_ValueChanged, which loads the next unit.
        /// </summary>
        private void LongWaitingMethod()
        {
            while (this.f_auto)
            {
                TimeSpan timeSpan = DateTime.Now - autostart;
                if (1 < timeSpan.TotalSeconds) // 1sec
                {
                    this.Dispatcher.Invoke(() =>
                    {
                        // At the maximum the slider wraps to the minimum, so auto mode cycles
                        // through all existing units without end.
                        if (this.InUnitSlider.Value == this.InUnitSlider.Maximum)
                        {
                            this.InUnitSlider.Value = this.InUnitSlider.Minimum;
                        }
                        else
                        {
                            this.InUnitSlider.Value +=  1;
                        }
                       
                        // Set inside the dispatched call, after the step, so the next one-second
                        // interval counts from when the slider actually moved.
                        autostart = DateTime.Now;
                    });
                }
            }
        }
        
        private void OutUnit_Select_Combo_KeyDown(object sender, KeyEventArgs e)
        {
            // While the combo has focus, the arrow keys are marked handled, so they cannot change
            // the outdoor unit selection.
            if (this.OutUnit_Select_Combo.IsFocused == true)
            {
                if (e.Key == System.Windows.Input.Key.Up)
                {
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Down)
                {
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Left)
                {
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Right)
                {
                    e.Handled = true;
                }
            }
        }


        private void timer_action(object sender, EventArgs e)
        {
            // Each call adds 500, so the modulo checks below fire every 1, 2, 4 and 5 calls for
            // High, Mid, Low and UltraLow. This holds while fanTimerCnt stays a multiple of 500.
            fanTimerCnt += 500;
            bool flag = false;

            double? fan = null;
            if (SelectedOutUnitId > 0)
            {
                // TwinFan_value decides whether the second outdoor image rotates with the first or
                // is held off.
                flag = this.UnitDataSet[this.SelectedId].OutDoorData_get(this.SelectedOutUnitId).TwinFan_value;

                fan = this.UnitDataSet[this.SelectedId].OutDoorData_get(this.SelectedOutUnitId).Fan;
            }


            if (fan == null)
            {
                fan = 0;
            }

            // Outdoor thresholds are 0 for Stop, up to 10 for UltraLow, up to 20 for Low, up to 31
            // for Mid, and above that High. For example, 15 gives Low and 10.5 also gives Low.
            // Only Stop switches the images off; the other speeds leave them to the toggles below.
            if (fan == 0)
            {
                this.OutdoorUnitFan = FanSpeed.Stop;
                this.OutdoorUnitFanImage1.Off();
                this.OutdoorUnitFanImage2.Off();
            }
            else if (fan <= 10)
            {
                this.OutdoorUnitFan = FanSpeed.UltraLow;
            }
            else if (fan <= 20)
            {
                this.OutdoorUnitFan = FanSpeed.Low;
            }
            else if (fan <= 31)
            {
                this.OutdoorUnitFan = FanSpeed.Mid;
            }
            else
            {
                this.OutdoorUnitFan = FanSpeed.High;
            }

            // fan is reused here, so with no indoor unit selected it still holds the outdoor value
            // for the switch below.
            if (SelectedInUnitId > 0)
            {
                fan = this.UnitDataSet[this.SelectedId].InDoorData_get(SelectedInUnitId).Fan;
            }

            if (fan == null)
            {
                fan = 0;
            }

            // The cast truncates, so 3.7 becomes 3 and means High. Only codes 3 to 6 mean a
            // running fan; any other value means Stop.
            switch ((int)fan)
            {
                case 3:
                    this.IndoorUnitFan = FanSpeed.High;
                    break;
                case 4:
                    this.IndoorUnitFan = FanSpeed.Mid;
                    break;
                case 5:
                    this.IndoorUnitFan = FanSpeed.Low;
                    break;
                case 6:
                    this.IndoorUnitFan = FanSpeed.UltraLow;
                    break;

                default:
                    this.IndoorUnitFan = FanSpeed.Stop;
                    break;
            }


            // The High period divides every step, so a High fan toggles on each call. When the
            // twin flag is clear, the second outdoor image is forced off.
            if (this.fanTimerCnt % 500 == 0)
            {
                if (this.IndoorUnitFan == FanSpeed.High)
                {
                    this.IndoorUnitFanImage.Toggle();

                }
                if (this.OutdoorUnitFan == FanSpeed.High)
                {
                    this.OutdoorUnitFanImage1.Toggle();
                    if (flag)
                    {
                        this.OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        this.OutdoorUnitFanImage2.Off();
                    }
                }
            }
            // The Mid period is two calls, so a Mid fan turns at half the High rate.
            if (this.fanTimerCnt % 1000 == 0)
            {
                if (this.IndoorUnitFan == FanSpeed.Mid)
                {
                    this.IndoorUnitFanImage.Toggle();

                }
                if (this.OutdoorUnitFan == FanSpeed.Mid)
                {
                    this.OutdoorUnitFanImage1.Toggle();
                    if (flag)
                    {
                        this.OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        this.OutdoorUnitFanImage2.Off();
                    }
                }
            }
            // The Low period is four calls.
            if (this.fanTimerCnt % 2000 == 0)
            {
                if (this.IndoorUnitFan == FanSpeed.Low)
                {
                    this.IndoorUnitFanImage.Toggle();

                }
                if (this.OutdoorUnitFan == FanSpeed.Low)
                {
                    this.OutdoorUnitFanImage1.Toggle();
                    if (flag)
                    {
                        this.OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        this.OutdoorUnitFanImage2.Off();
                    }
                }
            }
            // The UltraLow period is five calls, the slowest rotation.
            if (this.fanTimerCnt % 2500 == 0)
            {
                if (this.IndoorUnitFan == FanSpeed.UltraLow)
                {
                    this.IndoorUnitFanImage.Toggle();

                }
                if (this.OutdoorUnitFan == FanSpeed.UltraLow)
                {
                    this.OutdoorUnitFanImage1.Toggle();
                    if (flag)
                    {
                        this.OutdoorUnitFanImage2.Toggle();
                    }
                    else
                    {
                        this.OutdoorUnitFanImage2.Off();
                    }
                }
            }

            // Resets to 0 after about four million calls. Zero is a multiple of every period, so
            // the toggle schedule carries on from a fresh start.
            if (this.fanTimerCnt > 2000000000)
            {
                this.fanTimerCnt = 0;
            }
        }

        public void Close()
        {
            // Clearing the flag lets any running auto loop exit, so it does not keep touching the
            // page after close.
            this.f_auto = false;
        }

        /// <summary>
        /// 室外機ボタン（システム構成・冷媒系統図）の選択。Tag は室外機番号 - 1
        /// </summary>
        private void OutUnitClick(object sender, RoutedEventArgs e)
        {
            // Tag holds the 0-based unit index as text, and int.Parse throws if it is not numeric.
            int index = int.Parse(((FrameworkElement)sender).Tag.ToString());
            SelectedOutUnitId = index + 1;
            // Checks only the clicked index in both button sets, so the system configuration and
            // refrigerant views agree. Unlike the combo path, this does not run timer_action.
            for (int i = 0; i < OutUnits.Count; i++)
            {
                OutUnits[i].IsChecked = i == index;
            }
            for (int i = 0; i < Tab2_Out_Button.Count; i++)
            {
                Tab2_Out_Button[i].IsChecked = i == index;
            }
            OutUnitDetailUpdate();
        }

        /// <summary>
        /// 室内機ボタン（システム構成・冷媒系統図）の選択。Tag は室内機番号 - 1
        /// </summary>
        private void InUnitClick(object sender, RoutedEventArgs e)
        {
            // Same Tag rule as the outdoor buttons; the slider position is not changed here.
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
            // The detail refresh comes first, then InUnitUpdate copies the cycle data for the new
            // id into the display object.
            InUnitDetailUpdate();
            InUnitUpdate();
        }
    }
}

/*
 * Handles the user's choice of which outdoor and indoor unit to show, from the combo box, the
 * indoor slider and the unit buttons. It also runs an auto-change mode that steps the indoor
 * slider once a second from a thread-pool task, and animates the fan images on a periodic timer.
 * SelectedOutUnitId and SelectedInUnitId are 1-based, and 0 means nothing is selected. The
 * selection handlers set these ids before calling the detail updates, and timer_action reads them
 * on every tick. The background loop and the UI thread share f_auto and autostart: f_auto starts
 * and stops the loop, and autostart times each step.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Shapes;
using System.Windows.Threading;
using LinkToolUv.Common;

namespace LinkToolUv
{
    /// <summary>
    /// Interaction logic for SystemConfigPage_smms_mini.xaml.
    /// </summary>
    public partial class SystemConfigPage_smms_mini : Page, ISystemConfigPage
    {
        private void OutUnit_Select_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is 0-based and becomes a 1-based unit id, so index 0 selects outdoor
            // unit 1. An index of -1 (no selection) gives id 0, which timer_action treats as no
            // outdoor unit and shows as fan speed 0.
            int selectId = ((ComboBox)sender).SelectedIndex;

            //サイクルデータの表示を行う対象の室外機を選択する
            SelectedOutUnitId = selectId + 1;
            OutUnitNum.Content = selectId + 1;

            //OutUnitを更新する
            OutUnitDetailUpdate();
            UpdateSystemDataDispInfo();
            // Runs the fan logic at once so the fan state follows the new unit without waiting for
            // the next tick. This call also advances fanTimerCnt by 500 like a real tick.
            timer_action(null, null);

            // Copies the first outdoor fan image's toggle state to the second so both images
            // toggle in step from now on.
            OutdoorUnitFanImage2.toggleSW = OutdoorUnitFanImage1.toggleSW;
        }

        private void InUnitSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // An empty InUnitExist would make the indexing below throw.
            if (InUnitExist.Count == 0) { return; }

            //サイクルデータの表示を行う対象の室内機を選択する
            SelectedInUnitId = InUnitExist[(int)InUnitSlider.Value] + 1;
            InUnitDetailUpdate();

            //InUnitを更新する
            InUnitUpdate();
        }

        /// <summary>
        /// Copies each field of the list entry at a 0-based index into the existing
        /// bindInUnitCycleDispInfo object rather than replacing it. Callers pass SelectedInUnitId -
        /// 1.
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
            bindInUnitCycleDispInfo.Refrigerantsensor_Name1 = BindInUnitCycleInfoList[index].Refrigerantsensor_Name1;
            bindInUnitCycleDispInfo.Refrigerantsensor_Name2 = BindInUnitCycleInfoList[index].Refrigerantsensor_Name2;
            bindInUnitCycleDispInfo.Refrigerantsensor_Image = BindInUnitCycleInfoList[index].Refrigerantsensor_Image;
            bindInUnitCycleDispInfo.INUNITNUM = BindInUnitCycleInfoList[index].INUNITNUM;
            bindInUnitCycleDispInfo.IN_UNIT_DETAIL = BindInUnitCycleInfoList[index].IN_UNIT_DETAIL;
        }

        private void InUnitUpdate()
        {
            // Id 0 means no indoor unit is selected, so the display and label are left as they
            // are.
            if (SelectedInUnitId > 0)
            {
                bindInUnitCycleDispInfo_Update(SelectedInUnitId - 1);
                InUnitNum.Content = SelectedInUnitId;
            }

            // A value change while the pointer is over the slider turns auto change off. This
            // happens on a manual drag, and also on an automatic step while the pointer just
            // hovers there. The button shows the same UI02_0870 text as the disable branch of
            // AutoChangeButton_Click, and f_auto = false ends the LongWaitingMethod loop.
            if (InUnitSlider.IsMouseOver && null != AutoChangeButton)
            {
                //押下中ならスライダーのラベルはオート変更にしない
                var bind = new Binding();
                bind.Source = ResourceService.Current;
                bind.Mode = BindingMode.OneWay;
                bind.Path = new System.Windows.PropertyPath("Resources.UI02_0870");
                AutoChangeButton.SetBinding(ContentControl.ContentProperty, bind);

                //autoChange用
                autostart = DateTime.Now;
                f_auto = false;
            }
        }

        private void AutoChangeButton_Click(object sender, RoutedEventArgs e)
        {
            //オートチェンジ
            System.Windows.Data.Binding bind;

            // Turning auto change off only clears the flag; the background loop sees it on its
            // next pass and exits.
            if (true == f_auto)
            {
                //disable
                bind = new Binding();
                bind.Source = ResourceService.Current;
                bind.Mode = BindingMode.OneWay;
                bind.Path = new System.Windows.PropertyPath("Resources.UI02_0870");
                AutoChangeButton.SetBinding(ContentControl.ContentProperty, bind);

                f_auto = false;
            }
            else
            {
                //Enable
                bind = new Binding();
                bind.Source = ResourceService.Current;
                bind.Mode = BindingMode.OneWay;
                bind.Path = new System.Windows.PropertyPath("Resources.UI02_0871");
                AutoChangeButton.SetBinding(ContentControl.ContentProperty, bind);

                f_auto = true;
                autostart = DateTime.Now;
                System.Threading.Tasks.Task.Run(() => { this.LongWaitingMethod(); });
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and checks f_auto and the elapsed time in a loop with no
        /// pause. Once more than one second has passed, it moves the slider forward by one on the
        /// UI thread through Dispatcher.Invoke, which raises InUnitSlider_ValueChanged. autostart
        /// is reset inside that UI-thread call. The loop ends only when f_auto becomes false,
        /// through the button, Close or InUnitUpdate.
        /// </summary>
        private void LongWaitingMethod()
        {
            while (true)
            {
                if (true != f_auto)
                {
                    //オートチェンジ停止
                    break;
                }

                var elapsed = DateTime.Now - autostart;

                if (elapsed.TotalSeconds > 1)
                {
                    Dispatcher.Invoke(() =>
                    {
                        // Wraps at the end. For example, with Minimum 0 and Maximum 3, a value of
                        // 3 goes back to 0.
                        if (InUnitSlider.Value == InUnitSlider.Maximum)
                        {
                            InUnitSlider.Value = InUnitSlider.Minimum;
                        }
                        else
                        {
                            InUnitSlider.Value = InUnitSlider.Value + 1;
                        }
                        autostart = DateTime.Now;
                    });
                }
            }
        }


        /// <summary>
        /// Comboboxフォーカス中の上下左右キーによる選択変更を無効にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutUnit_Select_Combo_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are swallowed only while the combo box itself has focus.
            if (OutUnit_Select_Combo.IsFocused)
            {
                if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Left || e.Key == Key.Right)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// ファンの動きをタイマー処理で実装。ファンのデータ、状態にあわせて動きを検知するタイミングを変更する
        /// timerが500ms毎に呼び出されるので500の倍数でファンの動作を検知する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_action(object sender, EventArgs e)
        {
            //ファンのタイマーを進める
            fanTimerCnt += 500;

            // fanTimerCnt grows by 500 per call and is reset only to 0, so it always stays a
            // multiple of 500. As a result, High toggles on every tick, Mid on every 2nd, Low on
            // every 4th and UltraLow on every 5th.
            bool isSecondInverter = false;

            // Fan defaults to 0 (Stop) when no outdoor unit is selected. A null reading is also
            // treated as 0.
            double? fan = 0;
            if(SelectedOutUnitId > 0)
            {
                // SelectedId picks the entry in UnitDataSet, and the outdoor data is then fetched
                // by its 1-based unit id.
                isSecondInverter = UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId).TwinFan_value;
                fan = UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId).Fan;
            }

            if (fan == null) fan = 0;
            // Outdoor value ranges are: 0 is Stop; up to 10 is UltraLow; up to 20 is Low; up to 31
            // is Mid; above 31 is High. For example, 15 gives Low, which toggles every 2000 ms.
            // Only Stop switches both outdoor images off at once; the other speeds only decide
            // which period below toggles them.
            if (fan == 0)
            {
                //停止
                OutdoorUnitFan = FanSpeed.Stop;

                OutdoorUnitFanImage1.Off();
                OutdoorUnitFanImage2.Off();
            }
            else if (fan <= 10)
            {
                //超低速
                OutdoorUnitFan = FanSpeed.UltraLow;
            }
            else if (fan <= 20)
            {
                //低速
                OutdoorUnitFan = FanSpeed.Low;
            }
            else if (fan <= 31)
            {
                //中速
                OutdoorUnitFan = FanSpeed.Mid;
            }
            else
            {
                //高速
                OutdoorUnitFan = FanSpeed.High;
            }

            bool sensor = false;

            if (SelectedInUnitId > 0)
            {
                // The same fan variable is reused for the indoor reading.
                fan = UnitDataSet[SelectedId].InDoorData_get(SelectedInUnitId).Fan;
                sensor = UnitDataSet[SelectedId].InDoorData_get(SelectedInUnitId).IsNewLeakDetector;
            }

            if (fan == null) fan = 0;

            // Indoor values are discrete codes: 3 is High, 4 is Mid, 5 is Low, 6 is UltraLow, and
            // anything else is Stop. The int cast truncates, so 3.7 counts as 3.
            switch ((int)fan)
            {
                case 3:
                    //高速
                    IndoorUnitFan = FanSpeed.High;
                    break;
                case 4:
                    //中速
                    IndoorUnitFan = FanSpeed.Mid;
                    break;
                case 5:
                    //低速
                    IndoorUnitFan = FanSpeed.Low;
                    break;
                case 6:
                    //超低速
                    IndoorUnitFan = FanSpeed.UltraLow;
                    break;
                default:
                    //停止
                    IndoorUnitFan = FanSpeed.Stop;
                    break;

            }

            // This branch runs on every tick. When the indoor unit reports IsNewLeakDetector, its
            // fan image is held off whatever the speed. Tab2_Image_Fan[0] toggles together with
            // the first outdoor image. The second outdoor image toggles only when TwinFan_value is
            // set; otherwise it is kept off.
            if (0 == fanTimerCnt % 500)
            {
                if (sensor)
                {
                    IndoorUnitFanImage.Off();
                }
                else if (IndoorUnitFan == FanSpeed.High)
                {
                    IndoorUnitFanImage.Toggle();
                }

                //高速
                if (OutdoorUnitFan == FanSpeed.High)
                {
                    OutdoorUnitFanImage1.Toggle();
                    Tab2_Image_Fan[0].Toggle();

                    if (isSecondInverter) OutdoorUnitFanImage2.Toggle();
                    else OutdoorUnitFanImage2.Off();
                }
            }

            // Runs on counts 1000, 2000 and so on, which is every second tick.
            if (0 == fanTimerCnt % 1000)
            {
                if (sensor)
                {
                    IndoorUnitFanImage.Off();
                }
                else if (IndoorUnitFan == FanSpeed.Mid)
                {
                    IndoorUnitFanImage.Toggle();
                }

                //中速
                if (OutdoorUnitFan == FanSpeed.Mid)
                {
                    OutdoorUnitFanImage1.Toggle();
                    Tab2_Image_Fan[0].Toggle();

                    if (isSecondInverter) OutdoorUnitFanImage2.Toggle();
                    else OutdoorUnitFanImage2.Off();
                }
            }

            if (0 == fanTimerCnt % 2000)
            {
                if (sensor)
                {
                    IndoorUnitFanImage.Off();
                }
                else if (IndoorUnitFan == FanSpeed.Low)
                {
                    IndoorUnitFanImage.Toggle();
                }

                //低速
                if (OutdoorUnitFan == FanSpeed.Low)
                {
                    OutdoorUnitFanImage1.Toggle();
                    Tab2_Image_Fan[0].Toggle();

                    if (isSecondInverter) OutdoorUnitFanImage2.Toggle();
                    else OutdoorUnitFanImage2.Off();
                }
            }

            // Runs on every fifth tick. At counts such as 5000 several periods match at once, but
            // each speed matches only one branch, so no image toggles twice in one tick.
            if (0 == fanTimerCnt % 2500)
            {
                if (sensor)
                {
                    IndoorUnitFanImage.Off();
                }
                else if (IndoorUnitFan == FanSpeed.UltraLow)
                {
                    IndoorUnitFanImage.Toggle();
                }

                //超低速
                if (OutdoorUnitFan == FanSpeed.UltraLow)
                {
                    OutdoorUnitFanImage1.Toggle();
                    Tab2_Image_Fan[0].Toggle();

                    if (isSecondInverter) OutdoorUnitFanImage2.Toggle();
                    else OutdoorUnitFanImage2.Off();
                }
            }

            // Keeps the counter bounded. Restarting at 0, which is a multiple of every period,
            // keeps all the modulo checks aligned.
            if (2000000000 < fanTimerCnt)
            {
                fanTimerCnt = 0;
            }
        }



        //-----------  AutoChange Button -----------
        public void Close()
        {
            // Clearing f_auto stops a running auto-change loop, so the background task ends.
            f_auto = false;
        }

        object ISystemConfigPage.FindResource(object x)
        {
            // The explicit interface implementation passes the lookup to the page's own
            // FindResource, so callers holding only ISystemConfigPage can resolve resources.
            return this.FindResource(x);
        }

        public partial class CreateDataViewModel : ViewModelBase
        {
            #region 変数
            /// <summary>
            /// CreateDataViewModel derives from ViewModelBase and declares only state fields here.
            /// Of these, unitDataSet is the only public one.
            /// </summary>
            private bool isLock;

            //データ定義ファイル
            public ObservableCollection<UnitStatusClass> unitDataSet;

            private string _dataDefinitionDb;

            private ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList;
            private ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList;
            private ObservableCollection< OutUnitCycleInfo> bindOutUnitCycleInfoList;
            private ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList;
            #endregion


            #region プロパティー
            private double _timeSpan;
            private bool _clearFlag;
            private int _updateSpan;
            private long _updateCount;
            private CreateData.ConfigInfo _outConfigInfo;
            private CreateData.ConfigInfo _infonfigInfo;
            private long _startSeqNo;
            #endregion

            #region コマンド
            private ICommand _createDataCommand;
            #endregion
        }

        /// <summary>
        /// 室外機ボタン（システム構成・冷媒系統図）の選択。Tag は室外機番号 - 1
        /// </summary>
        private void OutUnitClick(object sender, RoutedEventArgs e)
        {
            // Tag holds the 0-based unit index as text, and int.Parse throws if it is not an
            // integer. For example, Tag "2" selects outdoor unit 3 and checks only the button at
            // index 2 in both OutUnits and Tab2_Out_Button. An index outside a list leaves every
            // button in that list unchecked.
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
            OutUnitDetailUpdate();
        }

        /// <summary>
        /// 室内機ボタン（システム構成・冷媒系統図）の選択。Tag は室内機番号 - 1
        /// </summary>
        private void InUnitClick(object sender, RoutedEventArgs e)
        {
            // Works like OutUnitClick for indoor units. It also calls InUnitUpdate so the bound
            // cycle data and the InUnitNum label follow the new selection.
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
            InUnitUpdate();
        }
    }
}

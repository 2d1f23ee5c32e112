/*
 * Refreshes every bound view model on the page from the currently selected unit set,
 * UnitDataSet[SelectedId]. TimeSlider_Changed first copies indoor (128 slots) and outdoor (5
 * slots) data into the button lists, then pushes the drive mode and type-code state to the main
 * window's status bar. A second pass over the same slots fills the cycle-diagram lists, recounts
 * connected and running units and rebinds each outdoor pipe image. It finishes by calling the
 * page's other update methods in a fixed order. The page-level counters, InUnitExist, the slider
 * bounds and f_CycleSW are shared state that this method resets or rewrites on every call.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;  //ToggleButton用の参照 1/10
using ServiceTool.WebActivation;
using System.Xml.Serialization;
using System.IO;

using DataFrames;
using CommLog;
using System.Windows.Threading;
//*03m 2013/09/09 Upgrade from TES-EC
namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_mini.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_mini : Page, ISystemConfigPage
    {
        /// <summary>
        /// Every read goes through UnitDataSet[SelectedId], so SelectedId must point at a loaded
        /// set before the call. The Bind* lists and Tab2_Out_Pipe_Image must hold at least 128
        /// indoor and 5 outdoor entries, because the loops index them directly by rcnt with no
        /// bounds checks.
        /// </summary>
        public void TimeSlider_Changed()
        {
            // Starts false and is set to true if any of the five outdoor slots reports an
            // undefined type code, so a single such unit is enough to switch the detail info
            // label.
            bool b_Are_Undefined_Type_Code_Exist = false; //2016.11.22 R407C対応 1/2
            // Stays empty when no outdoor unit is counted, so the status bar drive mode is cleared
            // rather than left holding the previous set's text.
            string DriveModeString = "";//2016.11.22 R407C対応 1/2

            // Capacity weighting is recalculated only for the "NA" region, and before any values
            // are copied, so the slots below read data that already reflects it.
            if (m_cmnInfo.Region == "NA")
                CapaWeight_Change();

            //室内機情報取得
            for (int rcnt = 0; rcnt < 128; rcnt++)
            {
                // Unit data is addressed 1-based while the bound lists are 0-based: list entry
                // rcnt 0 shows unit 1 and entry 127 shows unit 128.
                int scnt = rcnt + 1;
                // Hp is tested for null and then the HP string is parsed. -1 marks "no horsepower"
                // both when Hp is null and when the text does not parse, so "2.5" gives 2.5 and
                // non-numeric text gives -1.
                if (UnitDataSet[SelectedId].InDoorData_get(scnt).Hp != null)
                {
                    double TmpIn;
                    // TryParse runs under the current culture, so the decimal separator it accepts
                    // follows the machine's regional settings.
                    if (double.TryParse(UnitDataSet[SelectedId].InDoorData_get(scnt).HP, out TmpIn))
                        BindInUnitButtonInfoList[rcnt].HP = TmpIn;
                    else
                        BindInUnitButtonInfoList[rcnt].HP = -1;   //馬力なし
                }
                else
                    BindInUnitButtonInfoList[rcnt].HP = -1;   //馬力なし

                // A null set temperature is shown as the -1 sentinel in the same way as missing
                // horsepower, so bindings reading TempSetting must treat -1 as "none".
                if (UnitDataSet[SelectedId].InDoorData_get(scnt).TempSetting != null)
                    BindInUnitButtonInfoList[rcnt].TempSetting = (double)UnitDataSet[SelectedId].InDoorData_get(scnt).TempSetting;
                else
                    BindInUnitButtonInfoList[rcnt].TempSetting = -1;   //温度なし

                // Icons, images and the template are passed through unchanged. Choosing them is
                // left to the indoor data object, and this page only forwards them.
                BindInUnitButtonInfoList[rcnt].ModeIcon = UnitDataSet[SelectedId].InDoorData_get(scnt).REAL_RUN_Icon;
                BindInUnitButtonInfoList[rcnt].NoticeIcon = UnitDataSet[SelectedId].InDoorData_get(scnt).NOTICECODE_Icon;
                BindInUnitButtonInfoList[rcnt].CheckIcon = UnitDataSet[SelectedId].InDoorData_get(scnt).CHECKCODE_Icon;
                BindInUnitButtonInfoList[rcnt].SpIcon = UnitDataSet[SelectedId].InDoorData_get(scnt).OUT_AIR_PROCESS_Icon;
                BindInUnitButtonInfoList[rcnt].TypeImage = UnitDataSet[SelectedId].InDoorData_get(scnt).TYPE_Image;
                BindInUnitButtonInfoList[rcnt].TypeNum = UnitDataSet[SelectedId].InDoorData_get(scnt).TYPE_Num;
                BindInUnitButtonInfoList[rcnt].Template = UnitDataSet[SelectedId].InDoorData_get(scnt).Template;
                BindInUnitButtonInfoList[rcnt].Leak_DetectorImage = UnitDataSet[SelectedId].InDoorData_get(scnt).Leak_Detector_image;

                // Builds a five-line tooltip of address, model, serial number, check code and
                // notice code. It is built even for slots that are hidden further down.
                BindInUnitButtonInfoList[rcnt].ToolTip = "Address: " + UnitDataSet[SelectedId].InDoorData_get(scnt).NO + "\n" +
                    "Model Name : " + UnitDataSet[SelectedId].InDoorData_get(scnt).MODELNAME + "\n" +
                    "Serial Number : " + UnitDataSet[SelectedId].InDoorData_get(scnt).SERIALNUMBER + "\n" +
                    "Check Code : " + UnitDataSet[SelectedId].InDoorData_get(scnt).CHECK_CODE + "\n" +
                    "Notice Code : " + UnitDataSet[SelectedId].InDoorData_get(scnt).NOTICE_CODE;

                // Any IsValid value other than true hides the button, so a unit that has not been
                // detected keeps its slot in the list but is not shown.
                if (UnitDataSet[SelectedId].InDoorData_get(scnt).IsValid != true)       //システム未検出の場合はcycle slotを見えない化
                    BindInUnitButtonInfoList[rcnt].Exist = false;
                else
                    BindInUnitButtonInfoList[rcnt].Exist = true;
            }

            //室外機情報取得
            for (int rcnt = 0; rcnt < 5; rcnt++)
            {
                int scnt = rcnt + 1;
                // Outdoor slots are copied the same way, with scnt again 1-based (rcnt 0 reads
                // outdoor unit 1).
                BindOutUnitButtonInfoList[rcnt].Capa = UnitDataSet[SelectedId].OutDoorData_get(scnt).HP;
                BindOutUnitButtonInfoList[rcnt].No = UnitDataSet[SelectedId].OutDoorData_get(scnt).NO;
                BindOutUnitButtonInfoList[rcnt].StarPrio = UnitDataSet[SelectedId].OutDoorData_get(scnt).STAR_PRIO;
                BindOutUnitButtonInfoList[rcnt].DefGr = UnitDataSet[SelectedId].OutDoorData_get(scnt).DEFROST_GROUP;
                BindOutUnitButtonInfoList[rcnt].Comp1 = UnitDataSet[SelectedId].OutDoorData_get(scnt).CMP1_strval;
                BindOutUnitButtonInfoList[rcnt].Comp2 = UnitDataSet[SelectedId].OutDoorData_get(scnt).CMP2_strval;
                BindOutUnitButtonInfoList[rcnt].Capa = UnitDataSet[SelectedId].OutDoorData_get(scnt).HP;  
                // The check and notice codes take the icon values here, while the tooltip below
                // uses the raw CHECK_CODE and NOTICE_CODE text.
                BindOutUnitButtonInfoList[rcnt].CheckCode = UnitDataSet[SelectedId].OutDoorData_get(scnt).CHECKCODE_Icon;  
                BindOutUnitButtonInfoList[rcnt].NoticeCode = UnitDataSet[SelectedId].OutDoorData_get(scnt).NOTICECODE_Icon;

                //rcnt + 1 ; Tool Tip描画 2017.10.14
                BindOutUnitButtonInfoList[rcnt].ToolTip = "Unit No. : " + UnitDataSet[SelectedId].OutDoorData_get(scnt).NO + "\n" +
                    "Model Name : " + UnitDataSet[SelectedId].OutDoorData_get(scnt).MODELNAME + "\n" +
                    "Serial Number : " + UnitDataSet[SelectedId].OutDoorData_get(scnt).SERIALNUMBER + "\n" +
                    "Check Code : " + UnitDataSet[SelectedId].OutDoorData_get(scnt).CHECK_CODE + "\n" +
                    "Notice Code : " + UnitDataSet[SelectedId].OutDoorData_get(scnt).NOTICE_CODE;
                // An absent outdoor unit gets both Exist and TwoComp set to false, so a
                // second-compressor marker can never show on an empty slot.
                if (UnitDataSet[SelectedId].OutDoorData_get(scnt).IsValid != true)       //システム未検出の場合はcycle slotを見えない化
                {
                    BindOutUnitButtonInfoList[rcnt].Exist = false;
                    BindOutUnitButtonInfoList[rcnt].TwoComp = false;
                }
                else
                {
                    BindOutUnitButtonInfoList[rcnt].Exist = true;
                    // For a detected unit, the TwoComp display follows CMP2_Exist directly.
                    if (UnitDataSet[SelectedId].OutDoorData_get(scnt).CMP2_Exist)
                    {
                        BindOutUnitButtonInfoList[rcnt].TwoComp = true;
                    }
                    else
                    {
                        BindOutUnitButtonInfoList[rcnt].TwoComp = false;
                    }
                }
                // DispTypeCode runs for all five slots whether or not they are valid, and the
                // undefined check after it ORs into the flag. For example, only slot 3 undefined
                // still sets the flag.
                UnitDataSet[SelectedId].OutDoorData_get(rcnt + 1).DispTypeCode(); //2016.11.22 R407C対応 2/2
                if (UnitDataSet[SelectedId].OutDoorData_get(rcnt + 1).IsUndefinedTypeCode()) b_Are_Undefined_Type_Code_Exist = true;
            }
            //2016.11.22 R407C対応 2/2
            if (UnitDataSet[SelectedId].OutDoorCount != 0)
            {
                // Builds the status bar text from the whole outdoor unit collection, using the
                // SMMS_MINI model type.
                DriveModeString = StatusBarString.DriveModeString(UnitDataSet[SelectedId].OutDoorUnits, ModelType.SMMS_MINI);
            }
            // Both values are pushed to the main window on every call, so an empty DriveModeString
            // overwrites any earlier text.
            m_cmnInfo._MainLinkToolUvWindow.SwitchDetailInfoLabel(b_Are_Undefined_Type_Code_Exist);
            m_cmnInfo._MainLinkToolUvWindow.StatusBarDriveMode.Content = DriveModeString;//2016.11.22 R407C対応 1/2

            // Total horsepower is taken as the set's preformatted string, and the unit count is
            // shown as plain text.
            OutUnitTotal.TotalHp = UnitDataSet[SelectedId].OutTotalHP_strval;
            OutUnitTotal.TotalOutUnit = UnitDataSet[SelectedId].OutDoorCount.ToString();
            if (UnitDataSet[SelectedId].OutDoorCount != 0)
            {
                // The line address comes from outdoor unit 1 and is only read when at least one
                // outdoor unit is counted. With none, the previous LineAddr stays in place.
                OutUnitTotal.LineAddr = UnitDataSet[SelectedId].OutDoorData_get(1).LINEADDRESS_strval;
            }

            //２系統対応用変数初期化
            InUnitExist.Clear();

            // The counters are page fields and are zeroed before the recount, otherwise each call
            // would add onto the previous totals.
            InUnit_TotalHP_Num = 0;
            InUnit_Connect_Num = 0;
            InUnit_Run_Num = 0;


            // Second pass over the 128 indoor slots fills the cycle-diagram list and does the
            // counting for the summary labels.
            for (int rcnt = 0; rcnt < 128; rcnt++)
            {
                int scnt = rcnt + 1;

                // The base and fan heat exchanger images are copied for every slot, connected or
                // not.
                BindInUnitCycleInfoList[rcnt].BASE_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_BASE_Image;
                BindInUnitCycleInfoList[rcnt].EXCHANGER_FanIn_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_EXCHANGER_FanIn_Image;
                //+2010/02/16室内機 循環図No.010
                if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_DRIVE_strval == "ON")
                {
                    // Outdoor unit 1's drive flags choose one image family for every indoor slot.
                    // With drive "ON", heat "ON" picks heat images, and anything else picks cool
                    // images, even if the cool flag is not "ON".
                    if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_HEAT_strval == "ON")
                    {
                        // Every fifth slot (5, 10, ..., 125) and the last slot 128 take the "_End"
                        // base image. For example, scnt 7 gets the plain image, while scnt 10 and
                        // scnt 128 get the end image.
                        if ((scnt % 5 != 0) && (scnt != 128))
                            BindInUnitCycleInfoList[rcnt].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_BASE_Image_Heat;
                        else
                            BindInUnitCycleInfoList[rcnt].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_BASE_Image_Heat_End;

                        // The T and L pipe images follow the same heat family as the base image,
                        // so all three change together when the mode changes.
                        BindInUnitCycleInfoList[rcnt].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_PIPE_T_Image_HEAT; //2016.09.20 修正
                        BindInUnitCycleInfoList[rcnt].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_PIPE_L_Image_HEAT; //2016.09.20 修正
                    }
                    else
                    {
                        if ((scnt % 5 != 0) && (scnt != 128))
                            BindInUnitCycleInfoList[rcnt].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_BASE_Image_Cool;
                        else
                            BindInUnitCycleInfoList[rcnt].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_BASE_Image_Cool_End;

                        // Cool-family images, chosen whenever drive is "ON" but heat is not "ON".
                        BindInUnitCycleInfoList[rcnt].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_PIPE_T_Image_COOL;
                        BindInUnitCycleInfoList[rcnt].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_PIPE_L_Image_COOL;
                    }
                }
                else
                {
                    // Any drive value other than "ON", including "OFF" or an empty string, falls
                    // through to the Off image family with the same end-of-row rule.
                    if ((scnt % 5 != 0) && (scnt != 128))
                        BindInUnitCycleInfoList[rcnt].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_BASE_Image_Off;
                    else
                        BindInUnitCycleInfoList[rcnt].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_BASE_Image_Off_End;

                    BindInUnitCycleInfoList[rcnt].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_PIPE_T_Image_OFF;
                    BindInUnitCycleInfoList[rcnt].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_PIPE_L_Image_OFF;
                    //-2010/02/16室内機 循環図No.010

                }
                // The indoor unit image is independent of the drive mode and is copied for every
                // slot.
                BindInUnitCycleInfoList[rcnt].TAB2_InUnit_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TAB2_InUnit_Image;

                // The following name/value pairs are copied as prepared by the indoor data object,
                // with no formatting here.
                BindInUnitCycleInfoList[rcnt].HP_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_InUnit_HP_Num;
                BindInUnitCycleInfoList[rcnt].KIND_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_InUnit_KIND_Name;
                BindInUnitCycleInfoList[rcnt].KIND_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_InUnit_KIND_Num;
                BindInUnitCycleInfoList[rcnt].TYPE_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_InUnit_TYPE_Name;
                BindInUnitCycleInfoList[rcnt].TYPE_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_InUnit_TYPE_Num;
                BindInUnitCycleInfoList[rcnt].MODE_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_InUnit_MODE_Name;
                BindInUnitCycleInfoList[rcnt].MODE_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_InUnit_MODE_Num;
                BindInUnitCycleInfoList[rcnt].REQ_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_InUnit_REQ_Name;
                BindInUnitCycleInfoList[rcnt].REQ_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_InUnit_REQ_Num;
                BindInUnitCycleInfoList[rcnt].CHECKCODE_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_InUnit_CHECKCODE_Name;
                BindInUnitCycleInfoList[rcnt].CHECKCODE_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_InUnit_CHECKCODE_Num;
                BindInUnitCycleInfoList[rcnt].TC1_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TC1_Name;
                BindInUnitCycleInfoList[rcnt].TC1_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TC1_Num;
                BindInUnitCycleInfoList[rcnt].TC2_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TC2_Name;
                BindInUnitCycleInfoList[rcnt].TC2_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TC2_Num;
                BindInUnitCycleInfoList[rcnt].TCJ_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TCJ_Name;
                BindInUnitCycleInfoList[rcnt].TCJ_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TCJ_Num;
                BindInUnitCycleInfoList[rcnt].FAN_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_FAN_Num;
                BindInUnitCycleInfoList[rcnt].PMV_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_PMV_Name;
                BindInUnitCycleInfoList[rcnt].PMV_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_PMV_Num;
                BindInUnitCycleInfoList[rcnt].TA_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TA_Name;
                BindInUnitCycleInfoList[rcnt].TA_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TA_Num;
                BindInUnitCycleInfoList[rcnt].TOA_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TOA_Name;
                BindInUnitCycleInfoList[rcnt].TOA_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TOA_Num;
                BindInUnitCycleInfoList[rcnt].TSA_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TSA_Name;
                BindInUnitCycleInfoList[rcnt].TSA_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TSA_Num;
                BindInUnitCycleInfoList[rcnt].TF_Name = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TF_Name;
                BindInUnitCycleInfoList[rcnt].TF_Num = UnitDataSet[SelectedId].InDoorData_get(scnt).C_TF_Num;

                // Refrigerant sensor names and image are copied for every slot alongside the other
                // readings.
                BindInUnitCycleInfoList[rcnt].Refrigerantsensor_Name1 = UnitDataSet[SelectedId].InDoorData_get(scnt).C_Refrigerantsensor_Name1;
                BindInUnitCycleInfoList[rcnt].Refrigerantsensor_Name2 = UnitDataSet[SelectedId].InDoorData_get(scnt).C_Refrigerantsensor_Name2;
                BindInUnitCycleInfoList[rcnt].Refrigerantsensor_Image = UnitDataSet[SelectedId].InDoorData_get(scnt).C_Refrigerantsensor_Image;


                // Only slots whose IsValid is exactly true are counted. InUnitExist collects their
                // 0-based rcnt values in ascending order, and the slider below uses these as
                // positions.
                if (UnitDataSet[SelectedId].InDoorData_get(scnt).IsValid == true)       //接続室内機の場合はcycle slotを見せるよ
                {
                    //室内機の台数をAddするね。
                    InUnitExist.Add(rcnt);//こーするといつでもInUnitExistにInUnitExistされている室内機のCycle Numがわかるよ。

                    //室内機合計能力
                    if (UnitDataSet[SelectedId].InDoorData_get(scnt).Hp != null)
                    {
                        // New leak detectors are counted as connected but add nothing to the
                        // horsepower total. Other units add their parsed HP, for example 2.5 + 4.0
                        // = 6.5.
                        if (UnitDataSet[SelectedId].InDoorData_get(scnt).IsNewLeakDetector != true)
                            InUnit_TotalHP_Num += double.Parse(UnitDataSet[SelectedId].InDoorData_get(scnt).HP);
                    }

                    //室内機Connect台数取得
                    InUnit_Connect_Num++;

                    //室内機RUN台数
                    if (UnitDataSet[SelectedId].InDoorData_get(scnt).Run != null)
                    {
                        // Run must be non-null and equal to 1 for the unit to count as running.
                        // Any other value leaves it out of the run count.
                        if (UnitDataSet[SelectedId].InDoorData_get(scnt).Run == 1)      //RUN中の場合は、Up
                            InUnit_Run_Num++;
                    }

                    // The unit number is shown for every connected slot, but the detail area is
                    // hidden for new leak detectors so only the number appears.
                    BindInUnitCycleInfoList[rcnt].INUNITNUM = Visibility.Visible;
                    if (UnitDataSet[SelectedId].InDoorData_get(scnt).IsNewLeakDetector == true)//新超専用検知器の場合
                    {
                        // Hidden keeps the detail area's layout space, so leak detector slots stay
                        // aligned with neighbouring slots.
                        BindInUnitCycleInfoList[rcnt].IN_UNIT_DETAIL = Visibility.Hidden;
                    }
                    else
                    {
                        BindInUnitCycleInfoList[rcnt].IN_UNIT_DETAIL = Visibility.Visible;
                    }
                }
                else//接続室内機でない場合はcycle slotを見えなくするんだってさ。
                {
                    // For unconnected slots the number is Collapsed and takes no space, while the
                    // detail area is only Hidden.
                    BindInUnitCycleInfoList[rcnt].INUNITNUM = Visibility.Collapsed;

                    BindInUnitCycleInfoList[rcnt].IN_UNIT_DETAIL = Visibility.Hidden;
                }
            }

            // Labels may be null before the page's controls exist, so each is checked. "F" prints
            // two decimals under the current culture, for example 6.5 becomes "6.50".
            if (InUnit_TotalHP_Num_Label != null)
                InUnit_TotalHP_Num_Label.Content = InUnit_TotalHP_Num.ToString("F");
            if (InUnit_Connect_Num_Label != null)
                InUnit_Connect_Num_Label.Content = InUnit_Connect_Num;
            if (InUnit_Run_Num_Label != null)
                InUnit_Run_Num_Label.Content = InUnit_Run_Num;


            // Outdoor counters are reset here for the same reason as the indoor ones, just before
            // the outdoor recount.
            OutUnit_TotalHP_Num = 0;
            OutUnit_Connect_Num = 0;

            // The button and slider are only reset when both controls exist. The button text is
            // rebound to a resource key, and autostart and f_auto are reset together.
            if (AutoChangeButton != null && InUnitSlider != null)
            {

                Binding EzBinding = new Binding();
                EzBinding.Source = ResourceService.Current;
                EzBinding.Mode = BindingMode.OneWay;
                EzBinding.Path = new PropertyPath("Resources.UI02_0870");
                AutoChangeButton.SetBinding(ContentProperty, EzBinding);

                autostart = DateTime.Now;
                f_auto = false;
                // Slider values are positions in InUnitExist, so the maximum is Count - 1. With 3
                // connected units the maximum is 2, and with none it becomes -1.
                InUnitSlider.Maximum = InUnitExist.Count - 1;
                // If the current value now exceeds the new maximum, the slider jumps back to
                // Minimum. For example, a value of 5 drops to Minimum after the count falls to 3.
                if (InUnitSlider.Maximum < InUnitSlider.Value)
                    InUnitSlider.Value = InUnitSlider.Minimum;
            }
            // Second pass over the five outdoor slots fills the cycle diagram, counts connected
            // units and rebinds each slot's pipe image.
            for (int rcnt = 0; rcnt < 5; rcnt++)
            {
                int scnt = rcnt + 1;

                // Base and tab-two images and all name/value pairs below are copied for every
                // outdoor slot, whether or not the unit is valid.
                BindOutUnitCycleInfoList[rcnt].BASE_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_BASE_Image;

                BindOutUnitCycleInfoList[rcnt].TAB2_BASE_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_BASE_Image;
                BindOutUnitCycleInfoList[rcnt].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_PIPE_T_Image;
                BindOutUnitCycleInfoList[rcnt].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_PIPE_L_Image;
                BindOutUnitCycleInfoList[rcnt].TAB2_PIPE_TOP_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_PIPE_TOP_Image;
                BindOutUnitCycleInfoList[rcnt].HP_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_HP_Name;
                BindOutUnitCycleInfoList[rcnt].HP_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_HP_Num;
                BindOutUnitCycleInfoList[rcnt].OUTUNIT_HP_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_OutUnit_SYSHP_Name;
                BindOutUnitCycleInfoList[rcnt].OUTUNIT_HP_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_OutUnit_SYSHP_Num;
                BindOutUnitCycleInfoList[rcnt].OUTUNIT_CHECKCODE_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_OutUnit_CHECKCODE_Name;
                BindOutUnitCycleInfoList[rcnt].OUTUNIT_CHECKCODE_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_OutUnit_CHECKCODE_Num;
                BindOutUnitCycleInfoList[rcnt].OUTUNIT_NORTICECODE_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_OutUnit_NORTICECODE_Name;
                BindOutUnitCycleInfoList[rcnt].OUTUNIT_NORTICECODE_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_OutUnit_NORTICECODE_Num;
                BindOutUnitCycleInfoList[rcnt].TL3_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TL3_Name;
                BindOutUnitCycleInfoList[rcnt].TL3_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TL3_Num;
                BindOutUnitCycleInfoList[rcnt].TO_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TO_Name;
                BindOutUnitCycleInfoList[rcnt].TO_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TO_Num;
                BindOutUnitCycleInfoList[rcnt].PMV4_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_PMV4_Name;
                BindOutUnitCycleInfoList[rcnt].PMV4_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_PMV4_Num;
                // The tab-two variants are kept as separate members from the plain readings, so
                // both diagram tabs can show the same sensor differently.
                BindOutUnitCycleInfoList[rcnt].TAB2_PMV4_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_PMV4_Name;
                BindOutUnitCycleInfoList[rcnt].TAB2_PMV4_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_PMV4_Num;
                BindOutUnitCycleInfoList[rcnt].TS3_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TS3_Name;
                BindOutUnitCycleInfoList[rcnt].TS3_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TS3_Num;
                BindOutUnitCycleInfoList[rcnt].TL1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TL1_Name;
                BindOutUnitCycleInfoList[rcnt].TL1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TL1_Num;
                BindOutUnitCycleInfoList[rcnt].TL2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TL2_Name;
                BindOutUnitCycleInfoList[rcnt].TL2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TL2_Num;
                BindOutUnitCycleInfoList[rcnt].TL2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TL2_2_Name;
                BindOutUnitCycleInfoList[rcnt].TL2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TL2_2_Num;
                BindOutUnitCycleInfoList[rcnt].PMV1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_PMV1_Name;
                BindOutUnitCycleInfoList[rcnt].PMV1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_PMV1_Num;
                BindOutUnitCycleInfoList[rcnt].TAB2_PMV1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_PMV1_Name;
                BindOutUnitCycleInfoList[rcnt].TAB2_PMV1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_PMV1_Num;
                BindOutUnitCycleInfoList[rcnt].PMV2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_PMV2_Name;
                BindOutUnitCycleInfoList[rcnt].PMV2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_PMV2_Num;
                BindOutUnitCycleInfoList[rcnt].TAB2_PMV2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_PMV2_Name;
                BindOutUnitCycleInfoList[rcnt].TAB2_PMV2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_PMV2_Num;
                BindOutUnitCycleInfoList[rcnt].PMV3_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_PMV3_Name;
                BindOutUnitCycleInfoList[rcnt].PMV3_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_PMV3_Num;
                BindOutUnitCycleInfoList[rcnt].TAB2_PMV3_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_PMV3_Name;
                BindOutUnitCycleInfoList[rcnt].TAB2_PMV3_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_PMV3_Num;
                BindOutUnitCycleInfoList[rcnt].FAN_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_FAN_Name;
                BindOutUnitCycleInfoList[rcnt].FAN1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_FAN1_Num;
                BindOutUnitCycleInfoList[rcnt].TAB2_OUT_FAN1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_FAN1_1_Name;
                BindOutUnitCycleInfoList[rcnt].TAB2_OUT_FAN1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_FAN1_1_Num;
                BindOutUnitCycleInfoList[rcnt].TE1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TE1_Name;
                BindOutUnitCycleInfoList[rcnt].TE1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TE1_Num;
                BindOutUnitCycleInfoList[rcnt].TE2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TE2_Name;
                BindOutUnitCycleInfoList[rcnt].TE2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TE2_Num;
                BindOutUnitCycleInfoList[rcnt].TE3_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TE3_Name;
                BindOutUnitCycleInfoList[rcnt].TE3_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TE3_Num;
                BindOutUnitCycleInfoList[rcnt].TG1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TG1_Name;
                BindOutUnitCycleInfoList[rcnt].TG1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TG1_Num;
                BindOutUnitCycleInfoList[rcnt].TG2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TG2_Name;
                BindOutUnitCycleInfoList[rcnt].TG2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TG2_Num;
                BindOutUnitCycleInfoList[rcnt].TG3_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TG3_Name;
                BindOutUnitCycleInfoList[rcnt].TG3_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TG3_Num;
                BindOutUnitCycleInfoList[rcnt].TS1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TS1_Name;
                BindOutUnitCycleInfoList[rcnt].TS1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TS1_Num;
                BindOutUnitCycleInfoList[rcnt].FOURWAY_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_FOURWAY_Name;
                BindOutUnitCycleInfoList[rcnt].FOURWAY_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_FOURWAY_Num;
                BindOutUnitCycleInfoList[rcnt].PS_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_PS_Name;
                BindOutUnitCycleInfoList[rcnt].PS_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_PS_Num;
                BindOutUnitCycleInfoList[rcnt].PD_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_PD_Name;
                BindOutUnitCycleInfoList[rcnt].PD_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_PD_Num;
                BindOutUnitCycleInfoList[rcnt].SV3D_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_SV3D_Name;
                BindOutUnitCycleInfoList[rcnt].SV3D_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_SV3D_Num;
                BindOutUnitCycleInfoList[rcnt].SV3F_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_SV3F_Name;
                BindOutUnitCycleInfoList[rcnt].SV3F_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_SV3F_Num;
                BindOutUnitCycleInfoList[rcnt].SV5B_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_SV5B_Name;
                BindOutUnitCycleInfoList[rcnt].SV5B_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_SV5B_Num;
                BindOutUnitCycleInfoList[rcnt].HP1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_HP1_Name;
                BindOutUnitCycleInfoList[rcnt].HP1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_HP1_Num;
                BindOutUnitCycleInfoList[rcnt].HP2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_HP2_Name;
                BindOutUnitCycleInfoList[rcnt].HP2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_HP2_Num;
                BindOutUnitCycleInfoList[rcnt].TD1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TD1_Name;
                BindOutUnitCycleInfoList[rcnt].TD1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TD1_Num;
                BindOutUnitCycleInfoList[rcnt].TAB2_OUT_TD1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_TD1_1_Name;
                BindOutUnitCycleInfoList[rcnt].TAB2_OUT_TD1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_TD1_1_Num;
                BindOutUnitCycleInfoList[rcnt].TAB2_OUT_TD1_2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_TD1_2_Name;
                BindOutUnitCycleInfoList[rcnt].TAB2_OUT_TD1_2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_OUT_TD1_2_Num;
                BindOutUnitCycleInfoList[rcnt].TD2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TD2_Name;
                BindOutUnitCycleInfoList[rcnt].TD2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TD2_Num;
                BindOutUnitCycleInfoList[rcnt].SV41_1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_SV41_1_Name;
                BindOutUnitCycleInfoList[rcnt].SV41_1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_SV41_1_Num;
                BindOutUnitCycleInfoList[rcnt].SV2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_SV2_Name;
                BindOutUnitCycleInfoList[rcnt].SV2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_SV2_Num;
                BindOutUnitCycleInfoList[rcnt].SV6_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_SV6_Name;
                BindOutUnitCycleInfoList[rcnt].SV6_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_SV6_Num;
                BindOutUnitCycleInfoList[rcnt].CMP1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_CMP1_1_Name;
                BindOutUnitCycleInfoList[rcnt].CMP1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_CMP1_1_Num;
                BindOutUnitCycleInfoList[rcnt].CMP1_2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_CMP1_2_Name;
                BindOutUnitCycleInfoList[rcnt].CMP1_2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_CMP1_2_Num;
                BindOutUnitCycleInfoList[rcnt].CMP2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_CMP2_2_Name;
                BindOutUnitCycleInfoList[rcnt].CMP2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_CMP2_2_Num;
                BindOutUnitCycleInfoList[rcnt].TK1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TK1_1_Name;
                BindOutUnitCycleInfoList[rcnt].TK1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TK1_1_Num;
                BindOutUnitCycleInfoList[rcnt].TK1_2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TK1_2_Name;
                BindOutUnitCycleInfoList[rcnt].TK1_2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TK1_2_Num;
                BindOutUnitCycleInfoList[rcnt].TK2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TK2_2_Name;
                BindOutUnitCycleInfoList[rcnt].TK2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TK2_2_Num;
                // Heat exchanger, compressor and four-way valve images are copied as prepared by
                // the outdoor data object.
                BindOutUnitCycleInfoList[rcnt].EXCHANGER_FanOut1_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_EXCHANGER_FanOut1_Image;
                BindOutUnitCycleInfoList[rcnt].EXCHANGER_FanOut2_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_EXCHANGER_FanOut2_Image;


                BindOutUnitCycleInfoList[rcnt].EXCHANGER2_1_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_EXCHANGER2_1_Image;

                BindOutUnitCycleInfoList[rcnt].EXCHANGER2_2_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_EXCHANGER2_2_Image;
                BindOutUnitCycleInfoList[rcnt].EXCHANGER4_1_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_EXCHANGER4_1_Image;
                BindOutUnitCycleInfoList[rcnt].EXCHANGER4_2_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_EXCHANGER4_2_Image;
                BindOutUnitCycleInfoList[rcnt].EXCHANGER4_3_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_EXCHANGER4_3_Image;
                BindOutUnitCycleInfoList[rcnt].TAB2_EXCHANGER1_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_EXCHANGER_1_Image;
                BindOutUnitCycleInfoList[rcnt].TAB2_EXCHANGER2_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_EXCHANGER_2_Image;
                BindOutUnitCycleInfoList[rcnt].TAB2_EXCHANGER3_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_EXCHANGER_3_Image;
                BindOutUnitCycleInfoList[rcnt].CMP1_1_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_CMP1_1_Image;
                BindOutUnitCycleInfoList[rcnt].CMP1_2_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_CMP1_2_Image;
                BindOutUnitCycleInfoList[rcnt].CMP2_2_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_CMP2_2_Image;
                BindOutUnitCycleInfoList[rcnt].TAB2_CMP1_1_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_CMP1_1_Image;
                // The tab-two compressor images are paired with their own number fields, which are
                // copied alongside them.
                BindOutUnitCycleInfoList[rcnt].TAB2_CMP1_1_No = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_CMP1_1_No;
                BindOutUnitCycleInfoList[rcnt].TAB2_CMP1_2_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_CMP1_2_Image;
                BindOutUnitCycleInfoList[rcnt].TAB2_CMP1_2_No = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_CMP1_2_No;
                BindOutUnitCycleInfoList[rcnt].TAB2_CMP2_2_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_CMP2_2_Image;
                BindOutUnitCycleInfoList[rcnt].TAB2_CMP2_2_No = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_CMP2_2_No;

                BindOutUnitCycleInfoList[rcnt].FOURWAY_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_FOURWAY_Image;
                BindOutUnitCycleInfoList[rcnt].TAB2_FOURWAY_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_TAB2_FOURWAY_Image;

                BindOutUnitCycleInfoList[rcnt].EXCHANGER_SD_Line_Image = UnitDataSet[SelectedId].OutDoorData_get(scnt).C_EXCHANGER_SD_Line_Image;


                // A valid outdoor unit adds its HP to the total and is counted as connected. Here,
                // unlike the button pass, HP is parsed with no fallback.
                if (UnitDataSet[SelectedId].OutDoorData_get(scnt).IsValid == true)       //接続室外機の場合は、画像表示
                {
                    //室外機合計能力
                    if (UnitDataSet[SelectedId].OutDoorData_get(scnt).Hp != null)
                    {
                        OutUnit_TotalHP_Num += double.Parse(UnitDataSet[SelectedId].OutDoorData_get(scnt).HP);
                    }

                    //室外機Connect台数取得
                    OutUnit_Connect_Num++;

                    // Combo entry and unit number are shown together for a connected unit.
                    BindOutUnitCycleInfoList[rcnt].COMBOITEM = Visibility.Visible;
                    BindOutUnitCycleInfoList[rcnt].OUTUNITNUM = Visibility.Visible;


                }
                else
                {
                    // An absent unit's combo entry and number are both Collapsed, so the slot
                    // takes no space in the layout.
                    BindOutUnitCycleInfoList[rcnt].COMBOITEM = Visibility.Collapsed;
                    BindOutUnitCycleInfoList[rcnt].OUTUNITNUM = Visibility.Collapsed;
                }


                // Reads only outdoor unit 1 and does not depend on rcnt, so the text box gets the
                // same value on each pass. It keeps its old text if unit 1 is not valid.
                if (UnitDataSet[SelectedId].OutDoorData_get(1).IsValid == true)
                {
                    CenterConnected_TextBox.Text = UnitDataSet[SelectedId].OutDoorData_get(1).CONNECT_strval;
                }



                // The unit number is copied for every slot, including absent ones.
                BindOutUnitCycleInfoList[rcnt].No = UnitDataSet[SelectedId].OutDoorData_get(scnt).NO;

                // A fresh binding is built for each slot, with that slot's cycle view model as its
                // source.
                Binding Tab2_Out_Pipe_Image_Binding = new Binding();
                Tab2_Out_Pipe_Image_Binding.Source = BindOutUnitCycleInfoList[rcnt];

                // Records whether any later outdoor slot holds a valid unit; this decides the pipe
                // shape for the current slot.
                bool b_Tmp_Next_Exist = false;

                //自身より下段に室外機が接続されているかどうか
                for (int cnt_Out = (rcnt + 1); cnt_Out < 5; cnt_Out++)
                {
                    if (UnitDataSet[SelectedId].OutDoorData_get(cnt_Out + 1).IsValid == true)
                    {
                        b_Tmp_Next_Exist = true;
                    }
                }

                // The T image draws a pipe that continues down to later units, and the L image
                // draws one that ends at this slot.
                if (b_Tmp_Next_Exist == true)
                {
                    Tab2_Out_Pipe_Image_Binding.Path = new PropertyPath("TAB2_PIPE_T_Image");
                }
                else
                {
                    Tab2_Out_Pipe_Image_Binding.Path = new PropertyPath("TAB2_PIPE_L_Image");
                }

                // SetBinding replaces whatever binding the image had before, so the T or L choice
                // is recomputed on each call from the current data.
                Tab2_Out_Pipe_Image_Binding.Converter = new SycleImageConverter();
                Tab2_Out_Pipe_Image_Binding.Mode = BindingMode.OneWay;
                Tab2_Out_Pipe_Image[rcnt].SetBinding(Image.SourceProperty, Tab2_Out_Pipe_Image_Binding);
            }

            // Outdoor total uses default double formatting, so 10 prints as "10", unlike the fixed
            // two decimals of the indoor total.
            if (OutUnit_TotalHP_Label != null)
                OutUnit_TotalHP_Label.Content = OutUnit_TotalHP_Num.ToString();
            if (OutUnit_Connect_Label != null)
                OutUnit_Connect_Label.Content = OutUnit_Connect_Num;

            // The mode label follows outdoor unit 1 and is checked in order: drive "OFF" first,
            // then heat "ON", then cool "ON". For example, drive "ON", heat "OFF", cool "ON"
            // selects the cool key.
            if (OutUnit_ModeLabel != null)
            {
                //Drive OFFの場合はOFFを表示に変更
                if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_DRIVE_strval == "OFF")
                {
                    // Each case binds the label to a resource key, so the text follows the current
                    // resource set as long as the binding stays in place.
                    Binding OutUnitMode = new Binding();
                    OutUnitMode.Source = ResourceService.Current;
                    OutUnitMode.Mode = BindingMode.OneWay;
                    OutUnitMode.Path = new PropertyPath("Resources.UI23_0207");
                    OutUnit_ModeLabel.SetBinding(Label.ContentProperty, OutUnitMode);
                }
                else if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_HEAT_strval == "ON")
                {
                    Binding OutUnitMode = new Binding();
                    OutUnitMode.Source = ResourceService.Current;
                    OutUnitMode.Mode = BindingMode.OneWay;
                    OutUnitMode.Path = new PropertyPath("Resources.UI02_0875");
                    OutUnit_ModeLabel.SetBinding(Label.ContentProperty, OutUnitMode);
                }
                else if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_COOL_strval == "ON")
                {

                    Binding OutUnitMode = new Binding();
                    OutUnitMode.Source = ResourceService.Current;
                    OutUnitMode.Mode = BindingMode.OneWay;
                    OutUnitMode.Path = new PropertyPath("Resources.UI02_0874");
                    OutUnit_ModeLabel.SetBinding(Label.ContentProperty, OutUnitMode);

                }
                else
                {
                    // Setting a local Content value replaces any earlier OneWay binding, so the
                    // label stays empty until a later call rebinds it.
                    OutUnit_ModeLabel.Content = "";
                }
            }

            // Runs after all lists and counters have been refreshed, so the system display reads
            // the new values.
            UpdateSystemDataDispInfo();

            // The indoor detail view is refreshed only when the data system tab is active or an
            // indoor button or tab-two button is selected.
            if (DataSystemTab || InUnitSelectedCheck() || Tab2_In_ButtonSelectedCheck())
                InUnitUpdate();


            // The flag is inverted immediately before Cycle_SW_Click is called directly with null
            // sender and event args, so the handler runs with the flipped value and must not rely
            // on either argument.
            f_CycleSW = !f_CycleSW;
            Cycle_SW_Click(null, null);

            // Reinitialises the controls for the same selected set after the cycle switch has been
            // applied.
            ControlInit2(SelectedId);

            // The outdoor detail refresh comes last, after the outdoor cycle list and pipe
            // bindings have been rebuilt.
            OutUnitDetailUpdate();
        }
    }
}

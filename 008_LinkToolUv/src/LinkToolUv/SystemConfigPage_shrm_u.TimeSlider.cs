/*
 * Refreshes the system configuration page for the unit set chosen by SelectedId by copying
 * UnitDataSet[SelectedId] into the page's bound view-model lists and named controls. A first pair
 * of loops fills the button lists for 128 indoor and 5 outdoor slots, keyed by 1-based addresses,
 * and derives the detail-label flag and the status bar drive mode text. A second pair fills the
 * cycle-diagram lists, rebuilds the connected, running and capacity totals, and rebinds the
 * outdoor pipe images. The drive-mode fields of outdoor unit 1 choose the image set for every
 * indoor slot and the text of the mode label. The other page refresh routines run last, once every
 * list and total already holds this call's values.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Microsoft.Win32;
using CommLog;
using Communication;
using ScriptProcess;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using DataFrames;




namespace LinkToolUv
{
    public partial class SystemConfigPage_shrm_u : System.Windows.Controls.Page, ISystemConfigPage {
        #region ISystemConfigPageメソッド

        /// <summary>
        /// Rebuilds everything shown on the page from UnitDataSet[SelectedId] each time it runs. It
        /// writes WPF control properties and bindings directly, so it has to run on the UI thread.
        /// The Bind* lists and the Tab2 control arrays need at least 128 indoor and 5 outdoor
        /// entries, because every loop indexes them by fixed counts rather than by their length.
        /// </summary>
        public void TimeSlider_Changed() {


            // Set to true once any outdoor slot whose type code is neither 30 nor 33 reports an
            // undefined type code. SwitchDetailInfoLabel receives it after the first outdoor loop.
            bool bFlag = false;
            // Stays empty when OutDoorCount is 0, so the status bar drive mode is cleared instead
            // of keeping the text from an earlier set.
            string strDrivemode = "";
            // CapaWeight_Change is called only when the region string equals "NA", and it runs
            // before any slot data is copied below.
            if (m_cmnInfo.Region == "NA") {
                CapaWeight_Change();
            }
            
            // Indoor button list: index i maps to address i + 1, so slot 0 reads address 1 and
            // slot 127 reads address 128.
            for (int i = 0; i < 128; i++) {
                int addr = i + 1;
                // Hp is tested for null, but the text in HP is what gets parsed. A null Hp and
                // non-numeric text both leave -1. For example, "2.5" gives 2.5 and "abc" gives -1.
                if (UnitDataSet[SelectedId].InDoorData_get(addr).Hp != null) {
                    double dCapa = 0;
                    if (double.TryParse(UnitDataSet[SelectedId].InDoorData_get(addr).HP, out dCapa)) {
                        BindInUnitButtonInfoList[i].HP = dCapa;
                    } else {
                        BindInUnitButtonInfoList[i].HP = -1; //指定しないと3.3kW固定になる
                    }
                } else {
                    BindInUnitButtonInfoList[i].HP = -1;
                }
                
                // TempSetting is cast to double only when present. -1 marks a missing setting, in
                // the same way as the HP field above.
                if (UnitDataSet[SelectedId].InDoorData_get(addr).TempSetting != null) {
                    BindInUnitButtonInfoList[i].TempSetting = (double)UnitDataSet[SelectedId].InDoorData_get(addr).TempSetting;
                } else {
                    BindInUnitButtonInfoList[i].TempSetting = -1;
                }
                BindInUnitButtonInfoList[i].ModeIcon = UnitDataSet[SelectedId].InDoorData_get(addr).REAL_RUN_Icon;
                BindInUnitButtonInfoList[i].NoticeIcon = UnitDataSet[SelectedId].InDoorData_get(addr).NOTICECODE_Icon;
                BindInUnitButtonInfoList[i].CheckIcon = UnitDataSet[SelectedId].InDoorData_get(addr).CHECKCODE_Icon;
                BindInUnitButtonInfoList[i].SpIcon = UnitDataSet[SelectedId].InDoorData_get(addr).OUT_AIR_PROCESS_Icon;
                BindInUnitButtonInfoList[i].TypeImage = UnitDataSet[SelectedId].InDoorData_get(addr).TYPE_Image;
                BindInUnitButtonInfoList[i].TypeNum = UnitDataSet[SelectedId].InDoorData_get(addr).TYPE_Num;
                BindInUnitButtonInfoList[i].Template = UnitDataSet[SelectedId].InDoorData_get(addr).Template;
                BindInUnitButtonInfoList[i].Leak_DetectorImage = UnitDataSet[SelectedId].InDoorData_get(addr).Leak_Detector_image;
                // The tooltip joins five fields with newline separators. C# string concatenation
                // turns a null field into an empty string, so a missing value leaves its label
                // with nothing after it.
                BindInUnitButtonInfoList[i].ToolTip = "Address: " +
                UnitDataSet[SelectedId].InDoorData_get(addr).NO +
                "\nModel Name : " + UnitDataSet[SelectedId].InDoorData_get(addr).MODELNAME +
                "\nSerial Number : " + UnitDataSet[SelectedId].InDoorData_get(addr).SERIALNUMBER +
                "\nCheck Code : " + UnitDataSet[SelectedId].InDoorData_get(addr).CHECK_CODE +
                "\nNotice Code : " + UnitDataSet[SelectedId].InDoorData_get(addr).NOTICE_CODE;
                // The != true test puts any value other than true on the hidden side, including a
                // null IsValid if its type allows one.
                if (UnitDataSet[SelectedId].InDoorData_get(addr).IsValid != true) {
                    BindInUnitButtonInfoList[i].Exist = false;
                } else {
                    BindInUnitButtonInfoList[i].Exist = true;
                }
            }
            //OutUnit
            for (int i = 0; i < 5; i++) {
                // Outdoor button list: five slots, with address i + 1 as in the indoor loop.
                int addr = i + 1;
                BindOutUnitButtonInfoList[i].Capa = UnitDataSet[SelectedId].OutDoorData_get(addr).HP;
                BindOutUnitButtonInfoList[i].No = UnitDataSet[SelectedId].OutDoorData_get(addr).NO;
                BindOutUnitButtonInfoList[i].StarPrio = UnitDataSet[SelectedId].OutDoorData_get(addr).STAR_PRIO;
                BindOutUnitButtonInfoList[i].DefGr = UnitDataSet[SelectedId].OutDoorData_get(addr).DEFROST_GROUP;
                BindOutUnitButtonInfoList[i].Comp1 = UnitDataSet[SelectedId].OutDoorData_get(addr).CMP1_strval;
                BindOutUnitButtonInfoList[i].Comp2 = UnitDataSet[SelectedId].OutDoorData_get(addr).CMP2_strval;
                BindOutUnitButtonInfoList[i].Capa = UnitDataSet[SelectedId].OutDoorData_get(addr).HP;
                BindOutUnitButtonInfoList[i].CheckCode = UnitDataSet[SelectedId].OutDoorData_get(addr).CHECKCODE_Icon;
                BindOutUnitButtonInfoList[i].NoticeCode = UnitDataSet[SelectedId].OutDoorData_get(addr).NOTICECODE_Icon;
                BindOutUnitButtonInfoList[i].ToolTip = "Unit No. : " + UnitDataSet[SelectedId].OutDoorData_get(addr).NO +
                    "\nModel Name : " + UnitDataSet[SelectedId].OutDoorData_get(addr).MODELNAME +
                    "\nSerial Number : " + UnitDataSet[SelectedId].OutDoorData_get(addr).SERIALNUMBER +
                    "\nCheck Code : " + UnitDataSet[SelectedId].OutDoorData_get(addr).CHECK_CODE +
                    "\nNotice Code : " + UnitDataSet[SelectedId].OutDoorData_get(addr).NOTICE_CODE;
                // TwoComp can be true only for a valid unit whose CMP2_Exist is true. An invalid
                // slot clears both flags, so values left by an earlier selection do not remain.
                if (UnitDataSet[SelectedId].OutDoorData_get(addr).IsValid != true) {
                    BindOutUnitButtonInfoList[i].Exist = false;
                    BindOutUnitButtonInfoList[i].TwoComp = false;
                } else {
                    BindOutUnitButtonInfoList[i].Exist = true;
                    if (UnitDataSet[SelectedId].OutDoorData_get(addr).CMP2_Exist == true) {
                        BindOutUnitButtonInfoList[i].TwoComp = true;
                    } else {
                        BindOutUnitButtonInfoList[i].TwoComp = false;
                    }
                }
                //0.5ｈｐの場合はallを縦の真ん中に置く
                int? typecode = UnitDataSet[SelectedId].OutDoorData_get(i + 1).DispTypeCode();
                // DispTypeCode returns a nullable int. A null code matches none of these
                // comparisons and falls through to the IsUndefinedTypeCode test. Tab3_PMV4_Panel
                // is a single shared control, so any slot with code 33 or 34 moves it for all
                // slots.
                if ((typecode == 33) || (typecode == 34)) {
                    Tab3_PMV4_Panel.Margin = new Thickness(0, 35, 0, 0);
                }
                // Codes 30 and 33 shift this slot's Tab2 PMV2 and TL2 controls, so code 33 takes
                // both this branch and the panel move above. Because this is an else-if, a slot
                // with code 30 or 33 is never tested for an undefined type code and cannot set
                // bFlag.
                if (typecode == 30 || typecode == 33) {
                    Tab2_Out_PMV2[i].Margin = new Thickness(0, 73, 190, 0);
                    Tab2_Out_TL2[i].Margin = new Thickness(26, 78, 0, 0);
                    Tab2_Out_TL2_2[i].Margin = new Thickness(26, 78, 0, 0);
                } else if (UnitDataSet[SelectedId].OutDoorData_get(i + 1).IsUndefinedTypeCode() == true) {
                    bFlag = true;
                }
            }
            // DriveModeString receives the whole outdoor unit collection together with the SHRM_U
            // model type. The call is skipped when no outdoor unit is counted.
            if (UnitDataSet[SelectedId].OutDoorCount != 0) {
                
                strDrivemode = StatusBarString.DriveModeString(UnitDataSet[SelectedId].OutDoorUnits, DataFrames.ModelType.SHRM_U);
            }
            // The detail label and the drive-mode text sit on the main window reached through
            // m_cmnInfo, so this page also updates UI outside its own tree.
            m_cmnInfo._MainLinkToolUvWindow.SwitchDetailInfoLabel(bFlag);
            m_cmnInfo._MainLinkToolUvWindow.StatusBarDriveMode.Content = strDrivemode;
            OutUnitTotal.TotalHp = UnitDataSet[SelectedId].OutTotalHP_strval;
            OutUnitTotal.TotalOutUnit = (UnitDataSet[SelectedId].OutDoorCount).ToString();
            // LineAddr is read from outdoor unit 1 only. With no outdoor units it keeps whatever
            // value it held before.
            if (UnitDataSet[SelectedId].OutDoorCount != 0) {
                OutUnitTotal.LineAddr = UnitDataSet[SelectedId].OutDoorData_get(1).LINEADDRESS_strval;
            }
            //InUnit
            InUnitExist.Clear();
            // The indoor totals restart at zero on every call. InUnitExist is cleared just before
            // this. After the loop it holds the 0-based indexes of the valid indoor slots in
            // ascending order, and the slider range below is built from that list.
            InUnit_TotalHP_Num = 0;
            InUnit_Connect_Num = 0;
            InUnit_Run_Num = 0;
            // Declared outside the loop but assigned before each read, and only for valid slots
            // with a non-null Hp.
            bool f_new_leak_detector;
            for (int i = 0; i < 128; i++) {
                int addr = i + 1;
                // Every indoor slot's Tab2 label margins are set to fixed values on each call,
                // which overwrites any earlier layout change to those controls.
                Tab2_In_KindInfo[i].Margin = new Thickness(3, 25, 0, 0);
                Tab2_In_TypeInfo[i].Margin = new Thickness(3, 35, 0, 0);
                Tab2_In_PMV[i].Margin = new Thickness(0, 54, 110, 0);
                Tab2_In_TC1[i].Margin = new Thickness(97, 68, 0, 0);
                Tab2_In_TC2[i].Margin = new Thickness(0, 65, 110, 0);
                Tab2_In_TCJ[i].Margin = new Thickness(0, 77, 110, 0);
                BindInUnitCycleInfoList[i].BASE_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_BASE_HR_Image_SHRM_u;
                BindInUnitCycleInfoList[i].EXCHANGER_FanIn_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_EXCHANGER_FanIn_Image;

                //SU動作モードを変更した場合
                if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_DRIVE_strval == "ON") {
                    // Reached only when outdoor unit 1's drive flag is "ON". FlexMode 2 picks the
                    // cool-or-heat image set. Any other FlexMode uses the heat set when the heat
                    // flag is "ON" and the cool set otherwise. Every indoor slot gets the same
                    // choice, because all of it is read from unit 1.
                    if (UnitDataSet[SelectedId].OutDoorData_get(1).FlexMode == 2) {
                        // The End variant marks every fifth address and the last slot. i = 4 gives
                        // address 5 and 5 % 5 == 0, so it takes End. i = 127 gives address 128,
                        // which is not a multiple of 5, so the i != 127 test is what forces End
                        // there. i = 6 (address 7) takes the normal image.
                        if (((i + 1) % 5 != 0) && (i != 127)) {
                            BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_BASE_Image_Cool_or_heat_HR_SHRM_u;
                        } else {
                            BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_BASE_Image_Cool_or_heat_End_HR_SHRM_u;
                        }
                        BindInUnitCycleInfoList[i].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_PIPE_T_Image_COOL_or_HEAT_HR;
                        BindInUnitCycleInfoList[i].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_PIPE_T_Image_COOL_or_HEAT_HR;
                        // In the cool-or-heat case PMVD takes the all-heat image and PMVS the
                        // all-cool image. In the single-mode branches below, both images match the
                        // mode.
                        BindInUnitCycleInfoList[i].PMVD_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_PMVD_Image_All_Heat;
                        BindInUnitCycleInfoList[i].PMVS_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_PMVS_Image_All_Cool;
                    } else {
                        if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_HEAT_strval == "ON") {
                            if (((i + 1) % 5 != 0) && (i != 127)) {
                                BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_BASE_Image_Heat_HR_SHRM_u;
                            } else {
                                BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_BASE_Image_Heat_End_HR_SHRM_u;
                            }
                            BindInUnitCycleInfoList[i].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_PIPE_T_Image_HEAT_HR;
                            BindInUnitCycleInfoList[i].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_PIPE_L_Image_HEAT_HR;
                            BindInUnitCycleInfoList[i].PMVD_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_PMVD_Image_All_Heat;
                            BindInUnitCycleInfoList[i].PMVS_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_PMVS_Image_All_Heat;
                        } else {
                            if (((i + 1) % 5 != 0) && (i != 127)) {
                                BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_BASE_Image_Cool_HR_SHRM_u;
                            } else {
                                BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_BASE_Image_Cool_End_HR_SHRM_u;
                            }
                            BindInUnitCycleInfoList[i].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_PIPE_T_Image_COOL_HR;
                            BindInUnitCycleInfoList[i].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_PIPE_L_Image_COOL_HR;
                            BindInUnitCycleInfoList[i].PMVD_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_PMVD_Image_All_Cool;
                            BindInUnitCycleInfoList[i].PMVS_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_PMVS_Image_All_Cool;
                        }
                    }
                } else {
                    // Any drive flag text other than "ON" lands here and uses the off base and
                    // pipe images, with the same End rule as the other modes.
                    if (((i + 1) % 5 != 0) && (i != 127)) {
                        BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_BASE_Image_Off_HR_SHRM_u;
                    } else {
                        BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_BASE_Image_Off_End_HR_SHRM_u;
                    }
                    BindInUnitCycleInfoList[i].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_PIPE_T_Image_OFF_HR;
                    BindInUnitCycleInfoList[i].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_PIPE_L_Image_OFF_HR;
                }

                // The indoor unit image and the three FSUnit images are copied in every mode,
                // whatever the drive flags say.
                BindInUnitCycleInfoList[i].TAB2_InUnit_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_InUnit_Image_HR;
                BindInUnitCycleInfoList[i].TAB2_FSUnit_Base_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_InUnit_FSUnit_Base_SHRM_u;
                BindInUnitCycleInfoList[i].TAB2_FSUnit_Left_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_InUnit_FSUnit_Left_SHRM_u;
                BindInUnitCycleInfoList[i].TAB2_FSUnit_Right_Image = UnitDataSet[SelectedId].InDoorData_get(addr).C_TAB2_InUnit_FSUnit_Right_Para_SHRM_u;

                BindInUnitCycleInfoList[i].HP_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_InUnit_HP_Num;
                BindInUnitCycleInfoList[i].KIND_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_InUnit_KIND_Name;
                BindInUnitCycleInfoList[i].KIND_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_InUnit_KIND_Num;
                BindInUnitCycleInfoList[i].TYPE_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_InUnit_TYPE_Name;
                BindInUnitCycleInfoList[i].TYPE_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_InUnit_TYPE_Num;
                BindInUnitCycleInfoList[i].MODE_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_InUnit_MODE_Name;
                BindInUnitCycleInfoList[i].MODE_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_InUnit_MODE_Num;
                BindInUnitCycleInfoList[i].REQ_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_InUnit_REQ_Name;
                BindInUnitCycleInfoList[i].REQ_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_InUnit_REQ_Num;
                BindInUnitCycleInfoList[i].CHECKCODE_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_InUnit_CHECKCODE_Name;
                BindInUnitCycleInfoList[i].CHECKCODE_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_InUnit_CHECKCODE_Num;
                BindInUnitCycleInfoList[i].TC1_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_TC1_Name;
                BindInUnitCycleInfoList[i].TC1_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_TC1_Num;
                BindInUnitCycleInfoList[i].TC2_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_TC2_Name;
                BindInUnitCycleInfoList[i].TC2_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_TC2_Num;
                BindInUnitCycleInfoList[i].TCJ_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_TCJ_Name;
                BindInUnitCycleInfoList[i].TCJ_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_TCJ_Num;
                BindInUnitCycleInfoList[i].FAN_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_FAN_Num;
                BindInUnitCycleInfoList[i].PMV_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_PMV_Name;
                BindInUnitCycleInfoList[i].PMV_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_PMV_Num;
                BindInUnitCycleInfoList[i].TA_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_TA_Name;
                BindInUnitCycleInfoList[i].TA_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_TA_Num;
                BindInUnitCycleInfoList[i].TOA_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_TOA_Name;
                BindInUnitCycleInfoList[i].TOA_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_TOA_Num;
                BindInUnitCycleInfoList[i].TSA_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_TSA_Name;
                BindInUnitCycleInfoList[i].TSA_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_TSA_Num;
                BindInUnitCycleInfoList[i].TF_Name = UnitDataSet[SelectedId].InDoorData_get(addr).C_TF_Name;
                BindInUnitCycleInfoList[i].TF_Num = UnitDataSet[SelectedId].InDoorData_get(addr).C_TF_Num;
                // Only valid slots count toward the totals and make their number visible.
                // InUnitExist receives the 0-based index i, not the address.
                if (UnitDataSet[SelectedId].InDoorData_get(addr).IsValid == true) {
                    InUnitExist.Add(i);
                    // A unit flagged as a new leak detector is still counted as connected and
                    // running, but its HP stays out of the total. Here HP goes through
                    // double.Parse, which throws FormatException on non-numeric text, while the
                    // first loop maps such text to -1.
                    if (UnitDataSet[SelectedId].InDoorData_get(addr).Hp != null) {
                        //漏洩AEのhpは表示しない
                        f_new_leak_detector = UnitDataSet[SelectedId].InDoorData_get(addr).IsNewLeakDetector;
                        if (!f_new_leak_detector) {
                            InUnit_TotalHP_Num += double.Parse(UnitDataSet[SelectedId].InDoorData_get(addr).HP);
                        }
                    }
                    InUnit_Connect_Num += 1;
                    // Only a Run value of exactly 1 counts as running.
                    if (UnitDataSet[SelectedId].InDoorData_get(addr).Run == 1) {
                        InUnit_Run_Num += 1;
                    }
                    BindInUnitCycleInfoList[i].INUNITNUM = System.Windows.Visibility.Visible;
                } else {
                    BindInUnitCycleInfoList[i].INUNITNUM = System.Windows.Visibility.Collapsed;
                }
            }
            // The "F" format uses the current culture's default of two decimals. Under a culture
            // with a point separator, a total of 7.5 shows as 7.50.
            if (InUnit_TotalHP_Num_Label != null) InUnit_TotalHP_Num_Label.Content = InUnit_TotalHP_Num.ToString("F");
            if (InUnit_Connect_Num_Label != null) InUnit_Connect_Num_Label.Content = InUnit_Connect_Num;
            if (InUnit_Run_Num_Label != null) InUnit_Run_Num_Label.Content = InUnit_Run_Num;
            //OutUnit
            OutUnit_TotalHP_Num = 0;
            // The outdoor totals restart at zero and are summed in the cycle loop below.
            OutUnit_Connect_Num = 0;
            // Each refresh resets automatic stepping: the button text is rebound to resource
            // UI02_0870, autostart restarts from the current time and f_auto is cleared.
            if (AutoChangeButton != null && InUnitSlider != null) {
                AutoChangeButton.SetBinding(System.Windows.Controls.ContentControl.ContentProperty,
                    new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new System.Windows.PropertyPath("Resources.UI02_0870") });
                autostart = DateTime.Now;
                f_auto = false;
                // The slider gets one step per valid indoor slot. Four valid slots give Maximum 3,
                // and a current Value of 6 then returns to Minimum. With no valid slot, Maximum
                // becomes -1.
                InUnitSlider.Maximum = InUnitExist.Count - 1;
                if (InUnitSlider.Maximum < InUnitSlider.Value) {
                    InUnitSlider.Value = InUnitSlider.Minimum;
                }
            }
            // Outdoor cycle list: the same five addresses as the button loop, copying every
            // diagram image and name/value pair for the slot.
            for (int i = 0; i < 5; i++) {
                int addr = i + 1;
                BindOutUnitCycleInfoList[i].BASE_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_BASE_Image_HR;
                BindOutUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_BASE_Image_HR;
                BindOutUnitCycleInfoList[i].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_PIPE_T_Image_HR;
                BindOutUnitCycleInfoList[i].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_PIPE_L_Image_HR;
                BindOutUnitCycleInfoList[i].TAB2_PIPE_TOP_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_PIPE_TOP_Image_HR;
                BindOutUnitCycleInfoList[i].EXCHANGER_FanOut1_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_EXCHANGER_FanOut1_Image;
                BindOutUnitCycleInfoList[i].EXCHANGER_FanOut2_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_EXCHANGER_FanOut2_Image;
                BindOutUnitCycleInfoList[i].EXCHANGER2_1_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_EXCHANGER2_1_Image;
                BindOutUnitCycleInfoList[i].EXCHANGER2_2_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_EXCHANGER2_2_Image;
                BindOutUnitCycleInfoList[i].EXCHANGER4_1_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_EXCHANGER4_1_Image;
                BindOutUnitCycleInfoList[i].EXCHANGER4_2_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_EXCHANGER4_2_Image;
                BindOutUnitCycleInfoList[i].EXCHANGER4_3_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_EXCHANGER4_3_Image;
                BindOutUnitCycleInfoList[i].TAB2_EXCHANGER1_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_EXCHANGER_1_Image_HR;
                BindOutUnitCycleInfoList[i].TAB2_EXCHANGER2_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_EXCHANGER_2_Image_HR;
                BindOutUnitCycleInfoList[i].TAB2_EXCHANGER3_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_EXCHANGER_3_Image_HR;
                BindOutUnitCycleInfoList[i].CMP1_1_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_CMP1_1_Image;
                BindOutUnitCycleInfoList[i].CMP1_2_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_CMP1_2_Image;
                BindOutUnitCycleInfoList[i].CMP2_2_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_CMP2_2_Image;

                BindOutUnitCycleInfoList[i].HP_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_HP_Name;
                BindOutUnitCycleInfoList[i].HP_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_HP_Num;
                BindOutUnitCycleInfoList[i].OUTUNIT_HP_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_OutUnit_SYSHP_Name;
                BindOutUnitCycleInfoList[i].OUTUNIT_HP_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_OutUnit_SYSHP_Num;
                BindOutUnitCycleInfoList[i].OUTUNIT_CHECKCODE_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_OutUnit_CHECKCODE_Name;
                BindOutUnitCycleInfoList[i].OUTUNIT_CHECKCODE_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_OutUnit_CHECKCODE_Num;
                BindOutUnitCycleInfoList[i].OUTUNIT_NORTICECODE_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_OutUnit_NORTICECODE_Name;
                BindOutUnitCycleInfoList[i].OUTUNIT_NORTICECODE_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_OutUnit_NORTICECODE_Num;
                BindOutUnitCycleInfoList[i].TL3_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TL3_Name;
                BindOutUnitCycleInfoList[i].TL3_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TL3_Num;
                BindOutUnitCycleInfoList[i].TO_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TO_Name;
                BindOutUnitCycleInfoList[i].TO_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TO_Num;

                BindOutUnitCycleInfoList[i].PMV4_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV4_Name;
                BindOutUnitCycleInfoList[i].PMV4_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV4_Num;
                BindOutUnitCycleInfoList[i].PMV5_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV5_Name;
                BindOutUnitCycleInfoList[i].PMV5_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV5_Num;
                BindOutUnitCycleInfoList[i].PMV5_2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV5_2_Name;
                BindOutUnitCycleInfoList[i].PMV5_2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV5_2_Num;
                BindOutUnitCycleInfoList[i].PMV6_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV6_Name;
                BindOutUnitCycleInfoList[i].PMV6_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV6_Num;

                BindOutUnitCycleInfoList[i].TAB2_PMV4_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV4_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV4_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV4_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV5_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV5_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV5_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV5_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV5_2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV5_2_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV5_2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV5_2_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV6_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV6_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV6_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV6_Num;

                BindOutUnitCycleInfoList[i].TS3_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TS3_Name;
                BindOutUnitCycleInfoList[i].TS3_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TS3_Num;
                BindOutUnitCycleInfoList[i].TL1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TL1_Name;
                BindOutUnitCycleInfoList[i].TL1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TL1_Num;
                BindOutUnitCycleInfoList[i].TL2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TL2_Name;
                BindOutUnitCycleInfoList[i].TL2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TL2_Num;
                BindOutUnitCycleInfoList[i].TL2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TL2_2_Name;
                BindOutUnitCycleInfoList[i].TL2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TL2_2_Num;
                BindOutUnitCycleInfoList[i].PMV1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV1_Name;
                BindOutUnitCycleInfoList[i].PMV1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV1_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV1_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV1_Num;
                BindOutUnitCycleInfoList[i].PMV2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV2_Name;
                BindOutUnitCycleInfoList[i].PMV2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV2_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV2_1_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV2_1_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV2_2_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV2_2_Num;
                BindOutUnitCycleInfoList[i].PMV3_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV3_Name;
                BindOutUnitCycleInfoList[i].PMV3_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PMV3_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV3_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV3_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV3_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_PMV3_Num;
                BindOutUnitCycleInfoList[i].FAN_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_FAN_Name;
                BindOutUnitCycleInfoList[i].FAN1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_FAN1_Num;
                BindOutUnitCycleInfoList[i].TAB2_OUT_FAN1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_FAN1_1_Name;
                BindOutUnitCycleInfoList[i].TAB2_OUT_FAN1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_FAN1_1_Num;
                BindOutUnitCycleInfoList[i].TE1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TE1_Name;
                BindOutUnitCycleInfoList[i].TE1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TE1_Num;
                BindOutUnitCycleInfoList[i].TE2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TE2_Name;
                BindOutUnitCycleInfoList[i].TE2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TE2_Num;
                BindOutUnitCycleInfoList[i].TE3_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TE3_Name;
                BindOutUnitCycleInfoList[i].TE3_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TE3_Num;
                BindOutUnitCycleInfoList[i].TG1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TG1_Name;
                BindOutUnitCycleInfoList[i].TG1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TG1_Num;
                BindOutUnitCycleInfoList[i].TG2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TG2_Name;
                BindOutUnitCycleInfoList[i].TG2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TG2_Num;
                BindOutUnitCycleInfoList[i].TG3_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TG3_Name;
                BindOutUnitCycleInfoList[i].TG3_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TG3_Num;
                BindOutUnitCycleInfoList[i].TS1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TS1_Name;
                BindOutUnitCycleInfoList[i].TS1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TS1_Num;
                BindOutUnitCycleInfoList[i].TS2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TS2_Name;
                BindOutUnitCycleInfoList[i].TS2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TS2_Num;
                BindOutUnitCycleInfoList[i].FOURWAY_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_FOURWAY_Name;
                BindOutUnitCycleInfoList[i].FOURWAY_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_FOURWAY_Num;
                BindOutUnitCycleInfoList[i].FOURWAY2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_FOURWAY2_Name;
                BindOutUnitCycleInfoList[i].FOURWAY2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_FOURWAY2_Num;
                BindOutUnitCycleInfoList[i].FOURWAY3_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_FOURWAY3_Name;
                BindOutUnitCycleInfoList[i].FOURWAY3_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_FOURWAY3_Num;
                BindOutUnitCycleInfoList[i].PS_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PS_Name;
                BindOutUnitCycleInfoList[i].PS_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PS_Num;
                BindOutUnitCycleInfoList[i].PD_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PD_Name;
                BindOutUnitCycleInfoList[i].PD_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_PD_Num;
                BindOutUnitCycleInfoList[i].SV3D_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV3D_Name;
                BindOutUnitCycleInfoList[i].SV3D_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV3D_Num;
                BindOutUnitCycleInfoList[i].SV2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV2_Name;
                BindOutUnitCycleInfoList[i].SV2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV2_Num;
                BindOutUnitCycleInfoList[i].SV7_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV7_Name;
                BindOutUnitCycleInfoList[i].SV7_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV7_Num;
                BindOutUnitCycleInfoList[i].SV3F_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV3F_Name;
                BindOutUnitCycleInfoList[i].SV3F_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV3F_Num;
                BindOutUnitCycleInfoList[i].SV5B_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV5B_Name;
                BindOutUnitCycleInfoList[i].SV5B_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV5B_Num;
                BindOutUnitCycleInfoList[i].HP1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_HP1_Name;
                BindOutUnitCycleInfoList[i].HP1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_HP1_Num;
                BindOutUnitCycleInfoList[i].HP2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_HP2_Name;
                BindOutUnitCycleInfoList[i].HP2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_HP2_Num;
                BindOutUnitCycleInfoList[i].TD1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TD1_Name;
                BindOutUnitCycleInfoList[i].TD1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TD1_Num;
                BindOutUnitCycleInfoList[i].TAB2_OUT_TD1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_TD1_1_Name;
                BindOutUnitCycleInfoList[i].TAB2_OUT_TD1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_TD1_1_Num;
                BindOutUnitCycleInfoList[i].TAB2_OUT_TD1_2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_TD1_2_Name;
                BindOutUnitCycleInfoList[i].TAB2_OUT_TD1_2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_OUT_TD1_2_Num;
                BindOutUnitCycleInfoList[i].TD2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TD2_Name;
                BindOutUnitCycleInfoList[i].TD2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TD2_Num;
                BindOutUnitCycleInfoList[i].SV41_1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV41_1_Name;
                BindOutUnitCycleInfoList[i].SV41_1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV41_1_Num;
                BindOutUnitCycleInfoList[i].SV41_2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV41_2_Name;
                BindOutUnitCycleInfoList[i].SV41_2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV41_2_Num;
                BindOutUnitCycleInfoList[i].SV42_2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV42_2_Name;
                BindOutUnitCycleInfoList[i].SV42_2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_SV42_2_Num;
                BindOutUnitCycleInfoList[i].CMP1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_CMP1_1_Name;
                BindOutUnitCycleInfoList[i].CMP1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_CMP1_1_Num;
                BindOutUnitCycleInfoList[i].CMP1_2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_CMP1_2_Name;
                BindOutUnitCycleInfoList[i].CMP1_2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_CMP1_2_Num;
                BindOutUnitCycleInfoList[i].CMP2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_CMP2_2_Name;
                BindOutUnitCycleInfoList[i].CMP2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_CMP2_2_Num;
                BindOutUnitCycleInfoList[i].TK1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TK1_1_Name;
                BindOutUnitCycleInfoList[i].TK1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TK1_1_Num;
                BindOutUnitCycleInfoList[i].TK1_2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TK1_2_Name;
                BindOutUnitCycleInfoList[i].TK1_2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TK1_2_Num;
                BindOutUnitCycleInfoList[i].TK2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TK2_2_Name;
                BindOutUnitCycleInfoList[i].TK2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TK2_2_Num;
                BindOutUnitCycleInfoList[i].TAB2_CMP1_1_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_CMP1_1_Image;
                BindOutUnitCycleInfoList[i].TAB2_CMP1_1_No = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_CMP1_1_No;
                BindOutUnitCycleInfoList[i].TAB2_CMP1_2_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_CMP1_2_Image;
                BindOutUnitCycleInfoList[i].TAB2_CMP1_2_No = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_CMP1_2_No;
                BindOutUnitCycleInfoList[i].TAB2_CMP2_2_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_CMP2_2_Image;
                BindOutUnitCycleInfoList[i].TAB2_CMP2_2_No = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_CMP2_2_No;

                BindOutUnitCycleInfoList[i].FOURWAY_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_FOURWAY_Image;
                BindOutUnitCycleInfoList[i].FOURWAY2_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_FOURWAY2_Image;
                BindOutUnitCycleInfoList[i].FOURWAY3_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_FOURWAY3_Image;
                BindOutUnitCycleInfoList[i].TAB2_FOURWAY_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_FOURWAY_Image;
                BindOutUnitCycleInfoList[i].TAB2_FOURWAY2_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_FOURWAY2_Image;
                BindOutUnitCycleInfoList[i].TAB2_FOURWAY3_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_FOURWAY3_Image;
                BindOutUnitCycleInfoList[i].TAB2_PMVD_PMVS_Image = UnitDataSet[SelectedId].OutDoorData_get(addr).C_TAB2_PMVD_PMVS_Image;

                // A valid slot adds its HP and shows its combo entry and number. HP must parse
                // here too, because double.Parse is used. Invalid slots are collapsed rather than
                // removed, so list indexes stay aligned with addresses.
                if (UnitDataSet[SelectedId].OutDoorData_get(addr).IsValid == true) {
                    if (UnitDataSet[SelectedId].OutDoorData_get(addr).Hp != null) {
                        OutUnit_TotalHP_Num += double.Parse(UnitDataSet[SelectedId].OutDoorData_get(addr).HP);
                    }
                    OutUnit_Connect_Num += 1;
                    BindOutUnitCycleInfoList[i].COMBOITEM = System.Windows.Visibility.Visible;
                    BindOutUnitCycleInfoList[i].OUTUNITNUM = System.Windows.Visibility.Visible;
                } else {
                    BindOutUnitCycleInfoList[i].COMBOITEM = System.Windows.Visibility.Collapsed;
                    BindOutUnitCycleInfoList[i].OUTUNITNUM = System.Windows.Visibility.Collapsed;
                }
                // Reads outdoor unit 1 whatever i is, so the text box gets the same value up to
                // five times. Nothing is written while unit 1 is invalid, which leaves the
                // previous text in place.
                if (UnitDataSet[SelectedId].OutDoorData_get(1).IsValid == true) {
                    CenterConnected_TextBox.Text = UnitDataSet[SelectedId].OutDoorData_get(1).CONNECT_strval;
                }
                BindOutUnitCycleInfoList[i].No = UnitDataSet[SelectedId].OutDoorData_get(addr).NO;
                // A new binding per slot replaces any earlier binding on Tab2_Out_Pipe_Image[i],
                // so the path chosen below takes effect on every call.
                Binding b = new Binding();
                b.Source = BindOutUnitCycleInfoList[i];
                bool f_test = false;
                // f_test becomes true when any slot after i is valid. With addresses 1 and 3
                // valid: i = 0 and i = 1 see address 3 and bind TAB2_PIPE_T_Image. i = 2 has
                // nothing valid after it and binds TAB2_PIPE_L_Image. i = 4 never enters this
                // loop, so it always binds the L image.
                for (int j = i + 1; j < 5; j++) {
                    if (UnitDataSet[SelectedId].OutDoorData_get(j + 1).IsValid == true) {
                        f_test = true;
                    }
                }
                if (f_test == true) {
                    b.Path = new System.Windows.PropertyPath("TAB2_PIPE_T_Image");
                } else {
                    b.Path = new System.Windows.PropertyPath("TAB2_PIPE_L_Image");
                }
                // The bound property value passes through SycleImageConverter before it reaches
                // Image.Source. OneWay carries changes from the list entry to the image only.
                b.Converter = new SycleImageConverter();
                b.Mode = BindingMode.OneWay;
                Tab2_Out_Pipe_Image[i].SetBinding(System.Windows.Controls.Image.SourceProperty, b);
            }
            // Unlike the indoor total, the outdoor total uses the default ToString, so 10 shows as
            // "10" and 10.5 as "10.5".
            if (OutUnit_TotalHP_Label != null)
                OutUnit_TotalHP_Label.Content = OutUnit_TotalHP_Num.ToString();
            if (OutUnit_Connect_Label != null)
                OutUnit_Connect_Label.Content = OutUnit_Connect_Num;
            // The mode label also follows outdoor unit 1. "OFF" binds UI23_0207. Otherwise,
            // FlexMode 2 or 5 picks UI02_0874_2 for DriveMode 132, UI02_0875_2 for 136 and empty
            // text for other values. Any other FlexMode tries the heat flag, then the cool flag,
            // then empty text. The image loop tests for "ON" while this test uses "OFF", so a flag
            // holding some third value gets off images but a mode text.
            if (OutUnit_ModeLabel != null) {
                if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_DRIVE_strval == "OFF") {
                    OutUnit_ModeLabel.SetBinding(System.Windows.Controls.ContentControl.ContentProperty,
                        new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new System.Windows.PropertyPath("Resources.UI23_0207") });
                } else {
                    if ((UnitDataSet[SelectedId].OutDoorData_get(1).FlexMode == 2) || (UnitDataSet[SelectedId].OutDoorData_get(1).FlexMode == 5)) {
                        if (UnitDataSet[SelectedId].OutDoorData_get(1).DriveMode == 132) {
                            OutUnit_ModeLabel.SetBinding(System.Windows.Controls.ContentControl.ContentProperty,
                                new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new System.Windows.PropertyPath("Resources.UI02_0874_2") });
                        } else if (UnitDataSet[SelectedId].OutDoorData_get(1).DriveMode == 136) {
                            OutUnit_ModeLabel.SetBinding(System.Windows.Controls.ContentControl.ContentProperty,
                                new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new System.Windows.PropertyPath("Resources.UI02_0875_2") });
                        } else {
                            // Assigning Content directly replaces the label's earlier OneWay
                            // binding with a local value. The next call that reaches a SetBinding
                            // branch binds it again. The same holds for the empty text further
                            // down.
                            OutUnit_ModeLabel.Content = "";
                        }
                    } else if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_HEAT_strval == "ON") {
                        OutUnit_ModeLabel.SetBinding(System.Windows.Controls.ContentControl.ContentProperty,
                            new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new System.Windows.PropertyPath("Resources.UI02_0875") });
                    } else if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_COOL_strval == "ON") {
                        OutUnit_ModeLabel.SetBinding(System.Windows.Controls.ContentControl.ContentProperty,
                            new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new System.Windows.PropertyPath("Resources.UI02_0874") });
                    } else {
                        OutUnit_ModeLabel.Content = "";
                    }
                }
            }
            // The remaining refresh steps run after every list and total is written, so they see
            // this call's data. InUnitUpdate runs only when the data-system tab flag is set or one
            // of the two selection checks reports a selected indoor unit.
            UpdateSystemDataDispInfo();
            if ((DataSystemTab == true) || (InUnitSelectedCheck() == true) || (Tab2_In_ButtonSelectedCheck() == true)) {
                InUnitUpdate();
            }
            // f_CycleSW is inverted immediately before Cycle_SW_Click is invoked directly with a
            // null sender and null event args, so the handler runs against the inverted flag.
            f_CycleSW = !f_CycleSW;
            Cycle_SW_Click(null, null);
            // ControlInit2 gets the same SelectedId used throughout this method, and the outdoor
            // detail refresh follows it as the final step.
            ControlInit2(SelectedId);
            OutUnitDetailUpdate();
        }
        #endregion ISystemConfigPageメソッド
    }
}

/*
 * Copies the state of the selected unit data set, UnitDataSet[SelectedId], into the page's
 * data-bound lists, labels and diagram controls. TimeSlider_Changed runs in a fixed order. It
 * fills the indoor and outdoor button lists, adjusts diagram margins by outdoor type code and
 * updates the status bar. It then rebuilds the indoor cycle entries with their connected, running
 * and capacity totals, resets the indoor slider and rebuilds the outdoor cycle entries and pipe
 * bindings. Last, it sets the mode label and hands off to the other update methods. Everything it
 * touches is page state shared with those methods: the Bind*InfoList collections, the
 * InUnit_/OutUnit_ counters, InUnitExist, the slider, f_auto, autostart and f_CycleSW.
 */
using DataFrames;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace LinkToolUv
{
    public partial class SystemConfigPage_smms_u : Page, ISystemConfigPage
    {
        /// <summary>
        /// Rebuilds every display field from UnitDataSet[SelectedId] and returns nothing. Indoor
        /// slots 1..128 and outdoor slots 1..5 are read through the 1-based InDoorData_get and
        /// OutDoorData_get accessors, while the binding lists are 0-based. The totals and the
        /// slider range are computed here before UpdateSystemDataDispInfo, InUnitUpdate,
        /// Cycle_SW_Click, ControlInit2 and the detail updates run at the end, so those calls see
        /// the fresh values.
        /// </summary>
        public void TimeSlider_Changed()
        {
            // Becomes true when any outdoor slot whose type code is not 1, 4 or 7 reports
            // IsUndefinedTypeCode. Once set it stays true for the rest of the call, and after the
            // outdoor loop it is handed to SwitchDetailInfoLabel.
            bool f_wide_port_error = false;
            // Stays empty when the data set has no outdoor units, so the status bar drive-mode
            // text is cleared in that case rather than keeping an old value.
            string statusBarDriveMode = "";
            // The comparison is an exact, case-sensitive string match on "NA". CapaWeight_Change
            // runs before any button or cycle data is read in this method.
            if (m_cmnInfo.Region == "NA")
            {
                // Called before the indoor button loop, so anything it changes in the data set is
                // already in place when the values are copied below.
                CapaWeight_Change();
            }
            // Walks all 128 indoor slots whether or not a unit is connected. For example, list
            // index 0 maps to unit 1 and index 127 to unit 128, which is why in_idx_button adds
            // one.
            for (int idx_button = 0; idx_button < 128; idx_button++)
            {//128
                int in_idx_button = idx_button + 1;
                //ボタン表示情報更新
                if (UnitDataSet[SelectedId].InDoorData_get(in_idx_button).Hp != null)
                {// 室内機
                    // Receives the parsed HP text. It is only copied to the button when TryParse
                    // succeeds.
                    double hp;
                    // The null test is made on Hp, while the text parsed here is HP; the code
                    // treats these as two separate members. TryParse never throws, so text such as
                    // "" or "abc" falls to the else branch.
                    if (Double.TryParse(UnitDataSet[SelectedId].InDoorData_get(in_idx_button).HP, out hp))//変換できるかどうか
                    {
                        BindInUnitButtonInfoList[idx_button].HP = hp;
                    }
                    else
                    {// それ以外
                        // -1 is the value this method uses for "no capacity", both for unparsable
                        // text and for a null Hp.
                        BindInUnitButtonInfoList[idx_button].HP = -1;
                    }
                }
                else
                {// それ以外
                    // Hp is null, so the same -1 marker is used as for unparsable text.
                    BindInUnitButtonInfoList[idx_button].HP = -1;
                }
                // TempSetting is nullable and is cast to double only when it has a value. A
                // missing setting becomes -1, the same marker used for HP.
                if (UnitDataSet[SelectedId].InDoorData_get(in_idx_button).TempSetting != null)
                    BindInUnitButtonInfoList[idx_button].TempSetting = (double)UnitDataSet[SelectedId].InDoorData_get(in_idx_button).TempSetting;
                else
                    BindInUnitButtonInfoList[idx_button].TempSetting = -1;
                // The run-mode, notice, check, outside-air and type values are copied as they
                // stand, with no null handling here. The binding on the button decides how a null
                // is shown.
                BindInUnitButtonInfoList[idx_button].ModeIcon = UnitDataSet[SelectedId].InDoorData_get(in_idx_button).REAL_RUN_Icon;
                BindInUnitButtonInfoList[idx_button].NoticeIcon = UnitDataSet[SelectedId].InDoorData_get(in_idx_button).NOTICECODE_Icon;
                BindInUnitButtonInfoList[idx_button].CheckIcon = UnitDataSet[SelectedId].InDoorData_get(in_idx_button).CHECKCODE_Icon;
                BindInUnitButtonInfoList[idx_button].SpIcon = UnitDataSet[SelectedId].InDoorData_get(in_idx_button).OUT_AIR_PROCESS_Icon;
                BindInUnitButtonInfoList[idx_button].TypeImage = UnitDataSet[SelectedId].InDoorData_get(in_idx_button).TYPE_Image;
                BindInUnitButtonInfoList[idx_button].TypeNum = UnitDataSet[SelectedId].InDoorData_get(in_idx_button).TYPE_Num;
                BindInUnitButtonInfoList[idx_button].Template = UnitDataSet[SelectedId].InDoorData_get(in_idx_button).Template;
                // Builds a five-line tooltip separated by "\n". Because this is C# string
                // concatenation, a null field shows as an empty part and does not throw.
                BindInUnitButtonInfoList[idx_button].ToolTip = "Address: " + UnitDataSet[SelectedId].InDoorData_get(in_idx_button).NO + "\nModel Name : " + UnitDataSet[SelectedId].InDoorData_get(in_idx_button).MODELNAME + "\nSerial Number : " + UnitDataSet[SelectedId].InDoorData_get(in_idx_button).SERIALNUMBER + "\nCheck Code : " + UnitDataSet[SelectedId].InDoorData_get(in_idx_button).CHECK_CODE + "\nNotice Code : " + UnitDataSet[SelectedId].InDoorData_get(in_idx_button).NOTICE_CODE;
                // Any value other than true marks the slot as not connected, so the button is
                // hidden even though its other fields were already filled above.
                if (UnitDataSet[SelectedId].InDoorData_get(in_idx_button).IsValid != true)
                {// 未接続の場合
                    BindInUnitButtonInfoList[idx_button].Exist = false;
                }
                else
                {//接続されている場合は有効に
                    BindInUnitButtonInfoList[idx_button].Exist = true;
                }
            }
            // Covers the five outdoor slots. As in the indoor loop, index 0 maps to
            // OutDoorData_get(1).
            for (int idx_button = 0; idx_button < 5; idx_button++)
            {//5
                int out_idx_button = idx_button + 1;
                // Capa takes the raw HP value directly, with no null or parse handling, unlike the
                // indoor HP field.
                BindOutUnitButtonInfoList[idx_button].Capa = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).HP;
                BindOutUnitButtonInfoList[idx_button].No = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).NO;
                BindOutUnitButtonInfoList[idx_button].StarPrio = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).STAR_PRIO;
                BindOutUnitButtonInfoList[idx_button].DefGr = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).DEFROST_GROUP;
                BindOutUnitButtonInfoList[idx_button].Comp1 = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).CMP1_strval;
                BindOutUnitButtonInfoList[idx_button].Comp2 = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).CMP2_strval;
                BindOutUnitButtonInfoList[idx_button].Capa = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).HP;
                // CheckCode and NoticeCode take the icon values, while the tooltip below uses the
                // text codes CHECK_CODE and NOTICE_CODE.
                BindOutUnitButtonInfoList[idx_button].CheckCode = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).CHECKCODE_Icon;
                BindOutUnitButtonInfoList[idx_button].NoticeCode = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).NOTICECODE_Icon;
                BindOutUnitButtonInfoList[idx_button].ToolTip = "Unit No. : " + UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).NO + "\nModel Name : " + UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).MODELNAME + "\nSerial Number : " + UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).SERIALNUMBER + "\nCheck Code : " + UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).CHECK_CODE + "\nNotice Code : " + UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).NOTICE_CODE;
                // An unconnected slot always gets TwoComp false, whatever CMP2_Exist says. TwoComp
                // is true only for a connected unit whose CMP2_Exist is true.
                if (UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).IsValid != true)
                {// 未接続の場合
                    BindOutUnitButtonInfoList[idx_button].Exist = false;
                    BindOutUnitButtonInfoList[idx_button].TwoComp = false;
                }
                else
                {//接続されている場合は有効に
                    BindOutUnitButtonInfoList[idx_button].Exist = true;
                    // This is read only for connected units, so a stale CMP2_Exist on an empty
                    // slot can never show a second compressor.
                    if (UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).CMP2_Exist)
                    {
                        BindOutUnitButtonInfoList[idx_button].TwoComp = true;
                    }
                    else
                    {
                        BindOutUnitButtonInfoList[idx_button].TwoComp = false;
                    }
                }
                //TE3 Init
                int? typecode = UnitDataSet[SelectedId].OutDoorData_get(idx_button + 1).DispTypeCode();

                // Thickness takes left, top, right, bottom. Codes 8, 9, 21, 22, 24, 25 and 26 move
                // the TE3 element of this slot. No branch here resets the margin for any other
                // code.
                if ((typecode == 8 || //FSXNS
                    typecode == 9 || //FSXVF
                    typecode == 21 || //FSXNSLRT
                    typecode == 22 || //FSXNSLRTA1
                    typecode == 24 || //FSXVFH2
                    typecode == 25 || //FSXVFHE
                    typecode == 26))  //FSXVFH2E
                {
                    // Each outdoor slot has its own TE3 control, indexed like the binding list.
                    Tab2_Out_TE3[idx_button].Margin = new Thickness(122, 56, 0, 0);
                }
                else if ((typecode == 7 || //FSXN
                    typecode == 20 || //FSXNLRT
                    typecode == 23))  //FSXNLRTA1
                {
                    // Code 7 lands here and also in the next block. That unit gets the SV5B offset
                    // and the PMV2/TL2 offsets, and then skips the undefined-code check.
                    Tab2_Out_SV5B[idx_button].Margin = new Thickness(120, 67, 0, 0);
                }

                // Codes 1, 4 and 7 take the other PMV2/TL2 layout. PMV2 is placed from the right
                // edge (right 180) while TL2 and TL2_2 are placed from the left (left 26).
                if ((typecode == 1 || //FSXB
                    typecode == 4 || //FSXVB
                    typecode == 7))  //FSXN
                {
                    Tab2_Out_PMV2[idx_button].Margin = new Thickness(0, 58, 180, 0);
                    Tab2_Out_TL2[idx_button].Margin = new Thickness(26, 58, 0, 0);
                    Tab2_Out_TL2_2[idx_button].Margin = new Thickness(26, 58, 0, 0);
                    // This continue skips the undefined type-code check below, so slots with codes
                    // 1, 4 or 7 can never raise f_wide_port_error.
                    continue;
                }

                //undefinedTypeCodeがあるかチェック
                if (UnitDataSet[SelectedId].OutDoorData_get(idx_button + 1).IsUndefinedTypeCode())
                {
                    // One flagged slot is enough for the whole system. For example, slot 1 defined
                    // and slot 3 undefined still gives true.
                    f_wide_port_error = true;
                }
            }

            // DriveModeString gets the full outdoor unit collection and the SMMS_U model type. It
            // is only called when at least one outdoor unit is counted.
            if (UnitDataSet[SelectedId].OutDoorCount != 0)
            {
                // The result replaces the empty default, so the status bar text below reflects the
                // current data set.
                statusBarDriveMode = StatusBarString.DriveModeString(UnitDataSet[SelectedId].OutDoorUnits, ModelType.SMMS_U);
            }

            // Called once after the outdoor loop, so it gets the combined result for all five
            // slots and not one call per slot.
            m_cmnInfo._MainLinkToolUvWindow.SwitchDetailInfoLabel(f_wide_port_error); //将来の表示文字変更に備えて関数化
            // Runs even when statusBarDriveMode is empty, so an old drive-mode text is cleared
            // when there are no outdoor units.
            m_cmnInfo._MainLinkToolUvWindow.StatusBarDriveMode.Content = statusBarDriveMode;

            // 室外機総能力設定
            this.OutUnitTotal.TotalHp = UnitDataSet[SelectedId].OutTotalHP_strval;
            // Shows the count as a plain integer string, for example "3". It does not check that
            // the count matches the number of IsValid slots.
            this.OutUnitTotal.TotalOutUnit = UnitDataSet[SelectedId].OutDoorCount.ToString();
            if (UnitDataSet[SelectedId].OutDoorCount != 0)
            {
                // The line address always comes from outdoor unit 1. When there are no outdoor
                // units, LineAddr is left at whatever it held before.
                this.OutUnitTotal.LineAddr = UnitDataSet[SelectedId].OutDoorData_get(1).LINEADDRESS_strval;
            }

            // The connected-slot list and the three counters are cleared before the loop, so
            // repeated calls rebuild them instead of adding to them.
            this.InUnitExist.Clear();
            // This is a double total of indoor capacity, written to its label later with two
            // decimals.
            InUnit_TotalHP_Num = 0;
            // Counts connected indoor units, including ones left out of the capacity total.
            InUnit_Connect_Num = 0;
            // Counts connected indoor units whose Run value equals 1.
            InUnit_Run_Num = 0;
            // The second indoor pass fills the cycle-diagram entries and the totals. Like the
            // first pass it walks all 128 slots, connected or not.
            for (int idx_button = 0; idx_button < 128; idx_button++)
            {//128台分
                // Converts the 0-based list index to the 1-based unit number used by the accessor.
                int inUnit_idxButton = idx_button + 1;

                //テンプレートのバインド
                BindInUnitCycleInfoList[idx_button].BASE_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_BASE_Image;
                // The base and fan-in exchanger images are copied before the mode-dependent images
                // are chosen below.
                BindInUnitCycleInfoList[idx_button].EXCHANGER_FanIn_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_EXCHANGER_FanIn_Image;

                //運転モード
                if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_DRIVE_strval == "ON")
                {//OUTUNIT1にON/OFFを持たせていることに注意
                    // Heating is chosen only when DRIVE_MODE_HEAT_strval is exactly "ON". Every
                    // other running case falls to the cooling branch without checking the cool
                    // flag.
                    if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_HEAT_strval == "ON")
                    {
                        //暖房
                        if (inUnit_idxButton % 5 == 0 || inUnit_idxButton == 128)
                        {
                            // The "End" variant is used for slots 5, 10, ..., 125 and for slot
                            // 128. Slot 128 is named explicitly because 128 % 5 is 3 and the
                            // modulo test alone would miss it.
                            BindInUnitCycleInfoList[idx_button].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_BASE_Image_Heat_End;
                        }
                        else
                        {
                            // All other heating slots, for example 1 to 4 and 6 to 9, get the
                            // plain heating base image.
                            BindInUnitCycleInfoList[idx_button].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_BASE_Image_Heat;
                        }
                        // The T and L pipe images are both stored for each entry. Which one is
                        // shown is decided by the binding that displays them.
                        BindInUnitCycleInfoList[idx_button].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_PIPE_T_Image_HEAT;
                        BindInUnitCycleInfoList[idx_button].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_PIPE_L_Image_HEAT;
                    }
                    else
                    {
                        //冷房
                        if (inUnit_idxButton % 5 == 0 || inUnit_idxButton == 128)
                        {
                            // Same every-fifth-or-last rule as in heating, using the cooling end
                            // image.
                            BindInUnitCycleInfoList[idx_button].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_BASE_Image_Cool_End;
                        }
                        else
                        {
                            // The plain cooling base image is used for every slot that is not a
                            // multiple of five and is not 128.
                            BindInUnitCycleInfoList[idx_button].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_BASE_Image_Cool;
                        }
                        // Cooling pipe images are used whenever the unit is running and heating is
                        // not exactly "ON".
                        BindInUnitCycleInfoList[idx_button].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_PIPE_T_Image_COOL;
                        BindInUnitCycleInfoList[idx_button].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_PIPE_L_Image_COOL;
                    }
                }
                else
                {
                    //オフ
                    if (inUnit_idxButton % 5 == 0 || inUnit_idxButton == 128)
                    {
                        // With the drive off, the same slot pattern picks the off end image, so
                        // the diagram keeps its grouping in all three modes.
                        BindInUnitCycleInfoList[idx_button].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_BASE_Image_Off_End;
                    }
                    else
                    {
                        // This is the off counterpart of the plain base images used in heating and
                        // cooling.
                        BindInUnitCycleInfoList[idx_button].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_BASE_Image_Off;
                    }
                    // The off pipe images replace any heating or cooling pipes stored by an
                    // earlier call.
                    BindInUnitCycleInfoList[idx_button].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_PIPE_T_Image_OFF;
                    BindInUnitCycleInfoList[idx_button].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_PIPE_L_Image_OFF;
                }

                // From here the unit image and every name/number pair are copied as they stand,
                // whether or not the slot is connected. Visibility is decided separately by
                // INUNITNUM.
                BindInUnitCycleInfoList[idx_button].TAB2_InUnit_Image = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TAB2_InUnit_Image;
                BindInUnitCycleInfoList[idx_button].HP_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_InUnit_HP_Num;
                BindInUnitCycleInfoList[idx_button].KIND_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_InUnit_KIND_Name;
                BindInUnitCycleInfoList[idx_button].KIND_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_InUnit_KIND_Num;
                BindInUnitCycleInfoList[idx_button].TYPE_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_InUnit_TYPE_Name;
                BindInUnitCycleInfoList[idx_button].TYPE_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_InUnit_TYPE_Num;
                BindInUnitCycleInfoList[idx_button].MODE_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_InUnit_MODE_Name;
                BindInUnitCycleInfoList[idx_button].MODE_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_InUnit_MODE_Num;
                BindInUnitCycleInfoList[idx_button].REQ_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_InUnit_REQ_Name;
                BindInUnitCycleInfoList[idx_button].REQ_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_InUnit_REQ_Num;
                BindInUnitCycleInfoList[idx_button].CHECKCODE_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_InUnit_CHECKCODE_Name;
                BindInUnitCycleInfoList[idx_button].CHECKCODE_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_InUnit_CHECKCODE_Num;
                BindInUnitCycleInfoList[idx_button].TC1_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TC1_Name;
                BindInUnitCycleInfoList[idx_button].TC1_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TC1_Num;
                BindInUnitCycleInfoList[idx_button].TC2_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TC2_Name;
                BindInUnitCycleInfoList[idx_button].TC2_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TC2_Num;
                BindInUnitCycleInfoList[idx_button].TCJ_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TCJ_Name;
                BindInUnitCycleInfoList[idx_button].TCJ_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TCJ_Num;


                // Only the fan number is copied for indoor units; this block sets no FAN_Name.
                BindInUnitCycleInfoList[idx_button].FAN_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_FAN_Num;


                // The PMV and the TA, TOA, TSA and TF name/number pairs follow the same
                // direct-copy pattern as above.
                BindInUnitCycleInfoList[idx_button].PMV_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_PMV_Name;
                BindInUnitCycleInfoList[idx_button].PMV_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_PMV_Num;
                BindInUnitCycleInfoList[idx_button].TA_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TA_Name;
                BindInUnitCycleInfoList[idx_button].TA_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TA_Num;
                BindInUnitCycleInfoList[idx_button].TOA_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TOA_Name;
                BindInUnitCycleInfoList[idx_button].TOA_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TOA_Num;
                BindInUnitCycleInfoList[idx_button].TSA_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TSA_Name;
                BindInUnitCycleInfoList[idx_button].TSA_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TSA_Num;
                BindInUnitCycleInfoList[idx_button].TF_Name = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TF_Name;
                BindInUnitCycleInfoList[idx_button].TF_Num = UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).C_TF_Num;

                //室内機総能力の表示設定
                if (UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).IsValid == true)
                {// 接続されている場合,室内機番号の読み込みを記憶しておく
                    // Stores the 0-based index in ascending order. The slider below uses the count
                    // of this list, and an entry's position in the list selects the unit.
                    this.InUnitExist.Add(idx_button);
                    // A unit adds to the capacity total only when Hp is non-null and it is not
                    // flagged IsNewLeakDetector. It still counts as connected either way.
                    if (UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).Hp != null && !UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).IsNewLeakDetector)
                    {
                        // Unlike the TryParse in the first loop, Double.Parse throws a
                        // FormatException when HP is not numeric. It also uses the current
                        // culture's number format.
                        InUnit_TotalHP_Num = InUnit_TotalHP_Num + Double.Parse(UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).HP);
                    }
                    // Runs for every connected unit, so the connected count can be higher than the
                    // number of units in the capacity total.
                    InUnit_Connect_Num++;   // 室内機接続台数設定
                    // Only a Run value of exactly 1 counts as running.
                    if (UnitDataSet[SelectedId].InDoorData_get(inUnit_idxButton).Run == 1)
                    {
                        // The running count can never exceed InUnit_Connect_Num, since both are
                        // updated only inside the IsValid branch.
                        InUnit_Run_Num++;
                    }
                    // Only connected slots show their number on the diagram. Unconnected ones are
                    // collapsed so they take no layout space.
                    BindInUnitCycleInfoList[idx_button].INUNITNUM = System.Windows.Visibility.Visible;
                }
                else
                {
                    // Collapsed rather than Hidden, so an empty slot reserves no space in the
                    // diagram.
                    BindInUnitCycleInfoList[idx_button].INUNITNUM = System.Windows.Visibility.Collapsed;
                }
            }
            // Each label is checked for null because the page's controls may not exist yet. The
            // "F" format gives two decimals by default, for example 12.5 becomes "12.50".
            if (InUnit_TotalHP_Num_Label != null) InUnit_TotalHP_Num_Label.Content = InUnit_TotalHP_Num.ToString("F");
            // The counts are assigned as integers and the label renders them with its default
            // formatting.
            if (InUnit_Connect_Num_Label != null) InUnit_Connect_Num_Label.Content = InUnit_Connect_Num;
            if (InUnit_Run_Num_Label != null) InUnit_Run_Num_Label.Content = InUnit_Run_Num;

            // The outdoor totals are reset here, just before the outdoor loop that rebuilds them.
            OutUnit_TotalHP_Num = 0;
            OutUnit_Connect_Num = 0;
            // The single & evaluates both null tests. With plain comparisons this gives the same
            // result as &&. The block runs only when both controls exist.
            if (AutoChangeButton != null & InUnitSlider != null)
            {
                // Rebinds the button content to a localized resource entry, so the text follows
                // the current ResourceService language.
                AutoChangeButton.SetBinding(ContentControl.ContentProperty, new Binding()
                {
                    Source = ResourceService.Current,
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath("Resources.UI02_0870")
                });

                // Together with f_auto = false, this restarts the page's automatic-change state
                // each time the data is refreshed.
                autostart = DateTime.Now;
                f_auto = false;

                // The slider selects positions in InUnitExist. For example, 3 connected units give
                // a range of 0..2, and none gives a Maximum of -1.
                InUnitSlider.Maximum = InUnitExist.Count - 1;

                // If the previous position is past the new end, for example 5 when only 3 units
                // remain (Maximum 2), the slider jumps back to Minimum instead of pointing at a
                // missing entry.
                if (InUnitSlider.Maximum < InUnitSlider.Value)
                {
                    InUnitSlider.Value = InUnitSlider.Minimum;
                }
            }

            // Second outdoor pass: fills the outdoor cycle entries and totals and rebinds each
            // slot's pipe image.
            for (int idx_button = 0; idx_button < 5; idx_button++)
            {//5台分
                int out_idx_button = idx_button + 1;

                //テンプレートのバインド
                BindOutUnitCycleInfoList[idx_button].BASE_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_BASE_Image;
                // The tab-2 base and pipe images are copied for every slot. Which pipe image is
                // actually shown is chosen by the binding built at the end of this iteration.
                BindOutUnitCycleInfoList[idx_button].TAB2_BASE_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_BASE_Image;
                BindOutUnitCycleInfoList[idx_button].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_PIPE_T_Image;
                BindOutUnitCycleInfoList[idx_button].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_PIPE_L_Image;
                BindOutUnitCycleInfoList[idx_button].TAB2_PIPE_TOP_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_PIPE_TOP_Image;
                // From here to the compressor images, values are copied one-to-one from the
                // outdoor data. Names ending in _Name and _Num pair a label with its value, and
                // nothing here parses or checks them.
                BindOutUnitCycleInfoList[idx_button].HP_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_HP_Name;
                BindOutUnitCycleInfoList[idx_button].HP_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_HP_Num;
                BindOutUnitCycleInfoList[idx_button].OUTUNIT_HP_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_OutUnit_SYSHP_Name;
                BindOutUnitCycleInfoList[idx_button].OUTUNIT_HP_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_OutUnit_SYSHP_Num;
                BindOutUnitCycleInfoList[idx_button].OUTUNIT_CHECKCODE_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_OutUnit_CHECKCODE_Name;
                BindOutUnitCycleInfoList[idx_button].OUTUNIT_CHECKCODE_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_OutUnit_CHECKCODE_Num;
                BindOutUnitCycleInfoList[idx_button].OUTUNIT_NORTICECODE_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_OutUnit_NORTICECODE_Name;
                BindOutUnitCycleInfoList[idx_button].OUTUNIT_NORTICECODE_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_OutUnit_NORTICECODE_Num;
                BindOutUnitCycleInfoList[idx_button].TL3_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TL3_Name;
                BindOutUnitCycleInfoList[idx_button].TL3_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TL3_Num;
                BindOutUnitCycleInfoList[idx_button].TO_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TO_Name;
                BindOutUnitCycleInfoList[idx_button].TO_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TO_Num;

                BindOutUnitCycleInfoList[idx_button].PMV4_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PMV4_Name;
                BindOutUnitCycleInfoList[idx_button].PMV4_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PMV4_Num;
                BindOutUnitCycleInfoList[idx_button].TAB2_PMV4_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_PMV4_Name;
                BindOutUnitCycleInfoList[idx_button].TAB2_PMV4_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_PMV4_Num;
                BindOutUnitCycleInfoList[idx_button].TS3_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TS3_Name;
                BindOutUnitCycleInfoList[idx_button].TS3_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TS3_Num;

                BindOutUnitCycleInfoList[idx_button].TL1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TL1_Name;
                BindOutUnitCycleInfoList[idx_button].TL1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TL1_Num;
                BindOutUnitCycleInfoList[idx_button].TL2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TL2_Name;
                BindOutUnitCycleInfoList[idx_button].TL2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TL2_Num;
                BindOutUnitCycleInfoList[idx_button].TL2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TL2_2_Name;
                BindOutUnitCycleInfoList[idx_button].TL2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TL2_2_Num;

                BindOutUnitCycleInfoList[idx_button].PMV1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PMV1_Name;
                BindOutUnitCycleInfoList[idx_button].PMV1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PMV1_Num;
                BindOutUnitCycleInfoList[idx_button].TAB2_PMV1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_PMV1_Name;
                BindOutUnitCycleInfoList[idx_button].TAB2_PMV1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_PMV1_Num;
                BindOutUnitCycleInfoList[idx_button].PMV2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PMV2_Name;
                BindOutUnitCycleInfoList[idx_button].PMV2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PMV2_Num;
                BindOutUnitCycleInfoList[idx_button].TAB2_PMV2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_PMV2_Name;
                BindOutUnitCycleInfoList[idx_button].TAB2_PMV2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_PMV2_Num;
                BindOutUnitCycleInfoList[idx_button].PMV3_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PMV3_Name;
                BindOutUnitCycleInfoList[idx_button].PMV3_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PMV3_Num;
                BindOutUnitCycleInfoList[idx_button].TAB2_PMV3_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_PMV3_Name;
                BindOutUnitCycleInfoList[idx_button].TAB2_PMV3_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_PMV3_Num;


                BindOutUnitCycleInfoList[idx_button].FAN_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_FAN_Name;
                BindOutUnitCycleInfoList[idx_button].FAN1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_FAN1_Num;
                BindOutUnitCycleInfoList[idx_button].TAB2_OUT_FAN1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_FAN1_1_Name;
                BindOutUnitCycleInfoList[idx_button].TAB2_OUT_FAN1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_FAN1_1_Num;
                BindOutUnitCycleInfoList[idx_button].TE1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TE1_Name;
                BindOutUnitCycleInfoList[idx_button].TE1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TE1_Num;
                BindOutUnitCycleInfoList[idx_button].TE2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TE2_Name;
                BindOutUnitCycleInfoList[idx_button].TE2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TE2_Num;
                BindOutUnitCycleInfoList[idx_button].TE3_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TE3_Name;
                BindOutUnitCycleInfoList[idx_button].TE3_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TE3_Num;


                BindOutUnitCycleInfoList[idx_button].TG1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TG1_Name;
                BindOutUnitCycleInfoList[idx_button].TG1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TG1_Num;
                BindOutUnitCycleInfoList[idx_button].TG2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TG2_Name;
                BindOutUnitCycleInfoList[idx_button].TG2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TG2_Num;
                BindOutUnitCycleInfoList[idx_button].TG3_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TG3_Name;
                BindOutUnitCycleInfoList[idx_button].TG3_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TG3_Num;
                BindOutUnitCycleInfoList[idx_button].TS1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TS1_Name;
                BindOutUnitCycleInfoList[idx_button].TS1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TS1_Num;
                BindOutUnitCycleInfoList[idx_button].FOURWAY_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_FOURWAY_Name;
                BindOutUnitCycleInfoList[idx_button].FOURWAY_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_FOURWAY_Num;
                BindOutUnitCycleInfoList[idx_button].PS_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PS_Name;
                BindOutUnitCycleInfoList[idx_button].PS_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PS_Num;
                BindOutUnitCycleInfoList[idx_button].PD_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PD_Name;
                BindOutUnitCycleInfoList[idx_button].PD_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PD_Num;
                BindOutUnitCycleInfoList[idx_button].PL_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PL_Name;
                BindOutUnitCycleInfoList[idx_button].PL_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_PL_Num;

                BindOutUnitCycleInfoList[idx_button].SV3D_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_SV3D_Name;
                BindOutUnitCycleInfoList[idx_button].SV3D_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_SV3D_Num;
                BindOutUnitCycleInfoList[idx_button].SV3F_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_SV3F_Name;
                BindOutUnitCycleInfoList[idx_button].SV3F_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_SV3F_Num;
                BindOutUnitCycleInfoList[idx_button].SV5B_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_SV5B_Name;
                BindOutUnitCycleInfoList[idx_button].SV5B_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_SV5B_Num;

                BindOutUnitCycleInfoList[idx_button].HP1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_HP1_Name;
                BindOutUnitCycleInfoList[idx_button].HP1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_HP1_Num;
                BindOutUnitCycleInfoList[idx_button].HP2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_HP2_Name;
                BindOutUnitCycleInfoList[idx_button].HP2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_HP2_Num;
                BindOutUnitCycleInfoList[idx_button].HP4_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_HP4_Name;
                BindOutUnitCycleInfoList[idx_button].HP4_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_HP4_Num;
                BindOutUnitCycleInfoList[idx_button].HP5_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_HP5_Name;
                BindOutUnitCycleInfoList[idx_button].HP5_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_HP5_Num;
                BindOutUnitCycleInfoList[idx_button].TD1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TD1_Name;
                BindOutUnitCycleInfoList[idx_button].TD1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TD1_Num;
                BindOutUnitCycleInfoList[idx_button].TAB2_OUT_TD1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_TD1_1_Name;
                BindOutUnitCycleInfoList[idx_button].TAB2_OUT_TD1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_TD1_1_Num;
                BindOutUnitCycleInfoList[idx_button].TAB2_OUT_TD1_2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_TD1_2_Name;
                BindOutUnitCycleInfoList[idx_button].TAB2_OUT_TD1_2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_OUT_TD1_2_Num;
                BindOutUnitCycleInfoList[idx_button].TD2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TD2_Name;
                BindOutUnitCycleInfoList[idx_button].TD2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TD2_Num;
                BindOutUnitCycleInfoList[idx_button].SV41_1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_SV41_1_Name;
                BindOutUnitCycleInfoList[idx_button].SV41_1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_SV41_1_Num;
                BindOutUnitCycleInfoList[idx_button].SV41_2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_SV41_2_Name;
                BindOutUnitCycleInfoList[idx_button].SV41_2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_SV41_2_Num;
                BindOutUnitCycleInfoList[idx_button].SV42_2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_SV42_2_Name;
                BindOutUnitCycleInfoList[idx_button].SV42_2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_SV42_2_Num;
                BindOutUnitCycleInfoList[idx_button].CMP1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_CMP1_1_Name;
                BindOutUnitCycleInfoList[idx_button].CMP1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_CMP1_1_Num;
                BindOutUnitCycleInfoList[idx_button].CMP1_2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_CMP1_2_Name;
                BindOutUnitCycleInfoList[idx_button].CMP1_2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_CMP1_2_Num;
                BindOutUnitCycleInfoList[idx_button].CMP2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_CMP2_2_Name;
                BindOutUnitCycleInfoList[idx_button].CMP2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_CMP2_2_Num;
                BindOutUnitCycleInfoList[idx_button].TK1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TK1_1_Name;
                BindOutUnitCycleInfoList[idx_button].TK1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TK1_1_Num;
                BindOutUnitCycleInfoList[idx_button].TK1_2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TK1_2_Name;
                BindOutUnitCycleInfoList[idx_button].TK1_2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TK1_2_Num;
                BindOutUnitCycleInfoList[idx_button].TK2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TK2_2_Name;
                BindOutUnitCycleInfoList[idx_button].TK2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TK2_2_Num;
                // The exchanger, compressor and four-way valve images are copied the same way,
                // whether or not the slot is connected.
                BindOutUnitCycleInfoList[idx_button].EXCHANGER_FanOut1_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_EXCHANGER_FanOut1_Image;
                BindOutUnitCycleInfoList[idx_button].EXCHANGER_FanOut2_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_EXCHANGER_FanOut2_Image;
                BindOutUnitCycleInfoList[idx_button].EXCHANGER2_1_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_EXCHANGER2_1_Image;
                BindOutUnitCycleInfoList[idx_button].EXCHANGER2_2_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_EXCHANGER2_2_Image;
                BindOutUnitCycleInfoList[idx_button].EXCHANGER4_1_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_EXCHANGER4_1_Image;
                BindOutUnitCycleInfoList[idx_button].EXCHANGER4_2_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_EXCHANGER4_2_Image;
                BindOutUnitCycleInfoList[idx_button].EXCHANGER4_3_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_EXCHANGER4_3_Image;
                BindOutUnitCycleInfoList[idx_button].EXCHANGER3_1_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_EXCHANGER3_1_Image;
                BindOutUnitCycleInfoList[idx_button].EXCHANGER3_2_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_EXCHANGER3_2_Image;
                BindOutUnitCycleInfoList[idx_button].EXCHANGER3_3_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_EXCHANGER3_3_Image;
                BindOutUnitCycleInfoList[idx_button].TAB2_EXCHANGER1_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_EXCHANGER_1_Image;
                BindOutUnitCycleInfoList[idx_button].TAB2_EXCHANGER2_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_EXCHANGER_2_Image;
                BindOutUnitCycleInfoList[idx_button].TAB2_EXCHANGER3_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_EXCHANGER_3_Image;
                BindOutUnitCycleInfoList[idx_button].CMP1_1_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_CMP1_1_Image;
                BindOutUnitCycleInfoList[idx_button].CMP1_2_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_CMP1_2_Image;
                BindOutUnitCycleInfoList[idx_button].CMP2_2_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_CMP2_2_Image;
                BindOutUnitCycleInfoList[idx_button].TAB2_CMP1_1_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_CMP1_1_Image;
                // The _No fields carry compressor numbers next to their tab-2 images and are also
                // copied unchanged.
                BindOutUnitCycleInfoList[idx_button].TAB2_CMP1_1_No = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_CMP1_1_No;
                BindOutUnitCycleInfoList[idx_button].TAB2_CMP1_2_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_CMP1_2_Image;
                BindOutUnitCycleInfoList[idx_button].TAB2_CMP1_2_No = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_CMP1_2_No;
                BindOutUnitCycleInfoList[idx_button].TAB2_CMP2_2_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_CMP2_2_Image;
                BindOutUnitCycleInfoList[idx_button].TAB2_CMP2_2_No = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_CMP2_2_No;
                BindOutUnitCycleInfoList[idx_button].FOURWAY_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_FOURWAY_Image;
                BindOutUnitCycleInfoList[idx_button].TAB2_FOURWAY_Image = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).C_TAB2_FOURWAY_Image;

                //室外機総能力の設定
                if (UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).IsValid == true)    // 接続されている場合
                {
                    // Only connected units with a non-null Hp add to the capacity total. As in the
                    // indoor loop, Double.Parse throws on non-numeric HP text.
                    if (UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).Hp != null)     // 室外機台数分含めて総能力を計算する
                    {
                        OutUnit_TotalHP_Num = OutUnit_TotalHP_Num + Double.Parse(UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).HP);
                    }
                    // Every connected unit is counted, even one without an Hp value.
                    OutUnit_Connect_Num++;   // 室外機接続台数設定
                    // COMBOITEM and OUTUNITNUM are switched together, so a slot is either fully
                    // shown or fully collapsed.
                    BindOutUnitCycleInfoList[idx_button].COMBOITEM = System.Windows.Visibility.Visible;
                    BindOutUnitCycleInfoList[idx_button].OUTUNITNUM = System.Windows.Visibility.Visible;
                }
                else
                {
                    BindOutUnitCycleInfoList[idx_button].COMBOITEM = System.Windows.Visibility.Collapsed;
                    BindOutUnitCycleInfoList[idx_button].OUTUNITNUM = System.Windows.Visibility.Collapsed;
                }
                // This always tests unit 1, so every iteration writes the same text. When unit 1
                // is not connected, the text box keeps its earlier content.
                if (UnitDataSet[SelectedId].OutDoorData_get(1).IsValid == true)    // 接続されている場合
                {
                    CenterConnected_TextBox.Text = UnitDataSet[SelectedId].OutDoorData_get(1).CONNECT_strval;
                }

                // The unit number is copied for every slot, connected or not.
                BindOutUnitCycleInfoList[idx_button].No = UnitDataSet[SelectedId].OutDoorData_get(out_idx_button).NO;

                // A fresh binding is built for each slot and points at that slot's cycle entry.
                Binding bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[idx_button];
                // Records whether any later outdoor slot is connected, which decides whether this
                // slot's pipe continues or ends.
                bool f_exist_other_unit = false;
                // Only slots after the current one are checked. For example, with units 1 and 3
                // connected, slot 1 and slot 2 see unit 3 and slot 3 sees none.
                for (int idx_runexist = idx_button + 1; idx_runexist < 5; idx_runexist++)
                {
                    // The loop does not stop at the first match. The flag simply stays true once
                    // any later slot is connected.
                    if (UnitDataSet[SelectedId].OutDoorData_get(idx_runexist + 1).IsValid == true)
                    {
                        f_exist_other_unit = true;
                    }
                }

                if (f_exist_other_unit == true)
                {
                    // With a later unit connected, the slot shows the T-shaped pipe image so the
                    // line carries on to the next unit.
                    bind.Path = new System.Windows.PropertyPath("TAB2_PIPE_T_Image");
                }
                else
                {
                    // The last connected slot, and any slot after it, gets the L-shaped image. In
                    // the example above, unit 3 gets L while units 1 and 2 get T.
                    bind.Path = new System.Windows.PropertyPath("TAB2_PIPE_L_Image");
                }
                // The bound pipe value passes through SycleImageConverter before it reaches
                // Image.Source.
                bind.Converter = new SycleImageConverter();
                bind.Mode = System.Windows.Data.BindingMode.OneWay;
                // SetBinding replaces any binding left by an earlier call, so the T/L choice
                // follows the latest connection layout.
                Tab2_Out_Pipe_Image[idx_button].SetBinding(System.Windows.Controls.Image.SourceProperty, bind);
            }
            // The default ToString is used here, so 10 shows as "10", unlike the two-decimal
            // indoor total.
            if (OutUnit_TotalHP_Label != null) OutUnit_TotalHP_Label.Content = OutUnit_TotalHP_Num.ToString();
            if (OutUnit_Connect_Label != null) OutUnit_Connect_Label.Content = OutUnit_Connect_Num;
            if (OutUnit_ModeLabel != null)
            {
                // The checks are made in order: OFF first, then heating, then cooling. A value
                // that is neither "ON" nor "OFF" is not treated as off here and falls through to
                // the heat and cool checks.
                if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_DRIVE_strval == "OFF")
                {
                    OutUnit_ModeLabel.SetBinding(ContentControl.ContentProperty, new Binding()
                    {
                        Source = ResourceService.Current,
                        Mode = BindingMode.OneWay,
                        Path = new PropertyPath("Resources.UI23_0207")
                    });
                }
                else if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_HEAT_strval == "ON")
                {
                    // Heating wins when both the heat and cool flags are "ON", because it is
                    // tested first.
                    OutUnit_ModeLabel.SetBinding(ContentControl.ContentProperty, new Binding()
                    {
                        Source = ResourceService.Current,
                        Mode = BindingMode.OneWay,
                        Path = new PropertyPath("Resources.UI02_0875")
                    });
                }
                else if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_COOL_strval == "ON")
                {
                    // Cooling is only labelled when the heat flag is not "ON" and the cool flag is
                    // exactly "ON".
                    OutUnit_ModeLabel.SetBinding(ContentControl.ContentProperty, new Binding()
                    {
                        Source = ResourceService.Current,
                        Mode = BindingMode.OneWay,
                        Path = new PropertyPath("Resources.UI02_0874")
                    });
                }
                else
                {
                    // Assigning a local value replaces the OneWay binding set by an earlier call,
                    // so the label stays empty until one of the branches above binds it again.
                    OutUnit_ModeLabel.Content = "";
                }
            }

            // Called after all totals and lists are filled, so it works on this call's values.
            UpdateSystemDataDispInfo();

            //室内ユニットの選択の更新
            if (DataSystemTab == true || this.InUnitSelectedCheck() == true || this.Tab2_In_ButtonSelectedCheck() == true)
            {
                //室内/室外一覧の設定反映
                InUnitUpdate();
            }

            //室内機の配置を再設定する
            f_CycleSW = !f_CycleSW;
            // Called directly with null for both sender and event args, right after f_CycleSW has
            // been inverted on the line above.
            Cycle_SW_Click(null, null);

            // Runs after the cycle entries and the slider have been rebuilt, so the control setup
            // for SelectedId sees the current data.
            ControlInit2(SelectedId);
            // The outdoor and then indoor detail views are refreshed last, after the slider
            // position and selection checks above have been settled.
            OutUnitDetailUpdate();
            InUnitDetailUpdate();
        }
    }
}

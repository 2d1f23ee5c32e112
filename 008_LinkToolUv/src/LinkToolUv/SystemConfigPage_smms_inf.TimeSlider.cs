/*
 * Copies the selected unit data set, UnitDataSet[SelectedId], into the page's bound button and
 * cycle-diagram lists for 128 indoor slots and 5 outdoor slots, looking each one up by a 1-based
 * id. The first pair of loops fills the summary buttons and tooltips and nudges some outdoor
 * diagram images by type code. After that come the status bar, the outdoor totals and the line
 * address. The second pair fills the cycle-diagram data, rebuilds InUnitExist, tallies horsepower,
 * connected and running counts, and rewires each outdoor pipe image. It ends with the mode label
 * and a fixed run of follow-on refreshes, and it shares InUnitExist, the counters, autostart,
 * f_auto and f_CycleSW with other page code.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Controls;
using System.Windows.Threading;
using System.IO.Compression;
using System.Windows;
using CommFrames;
using System.Net.Sockets;
using CreateData;
using ScriptProcess;
using System.Drawing;
using System.Windows.Resources;
using System.Windows.Interop;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_inf.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_inf : Page, ISystemConfigPage
    {

        #region オート選択

        /// <summary>
        /// Rebuilds every bound display value from UnitDataSet[SelectedId] in one pass, so it
        /// reflects whatever SelectedId points at when it runs. Counters and InUnitExist are
        /// cleared here before being refilled, so calling it again does not accumulate totals.
        /// Later steps depend on earlier ones: the slider range needs the rebuilt InUnitExist, and
        /// the final update calls run only after all bound lists hold fresh values.
        /// </summary>
        public void  TimeSlider_Changed()
        {
           
            // Starts false and is only ever switched to true inside the outdoor loop. Once any
            // outdoor unit sets it, it stays true for the rest of the call and is then handed to
            // SwitchDetailInfoLabel.
            bool ALL_IN_AIRPROCESS = false;
            // Stays empty unless at least one outdoor unit is counted. An empty value clears the
            // status bar drive-mode text instead of leaving a stale one.
            string DriveModeText = "";

            //タブ1表示
            for (int Index = 0; Index < 128; Index++)
            {
                // The list index is 0-based while InDoorData_get takes a 1-based id. For example,
                // Index 0 reads unit 1 and Index 127 reads unit 128.
                int id = Index + 1;

                // The null test is made on Hp, while the text that is parsed is HP. The button
                // gets the parsed number only when Hp is non-null and HP parses as a double.
                // Otherwise it gets -1, which the comment below treats as "show nothing". For
                // example, "8.0" becomes 8.0, and unparseable text becomes -1.
                if (UnitDataSet[SelectedId].InDoorData_get(id).Hp != null)
                {
                    double piHpNum;
                    // TryParse does not throw on bad text, so a malformed horsepower string here
                    // only blanks the display. The second indoor loop handles this differently.
                    if (double.TryParse(UnitDataSet[SelectedId].InDoorData_get(id).HP, out piHpNum) == true)
                    { this.BindInUnitButtonInfoList[Index].HP = piHpNum; }
                    else
                    { this.BindInUnitButtonInfoList[Index].HP = -1;}
                      
                }
                else
                {
                    // The same -1 marker is used when Hp is null.
                    this.BindInUnitButtonInfoList[Index].HP = -1; //非接続、不明のとき表示なし

                }
            
                // TempSetting is compared with null, so it can be missing. The cast to double is
                // only reached after that check, and the missing case maps to the same -1 "no
                // display" marker used for horsepower.
                if (UnitDataSet[SelectedId].InDoorData_get(id).TempSetting != null)
                {
                this.BindInUnitButtonInfoList[Index].TempSetting = (double)UnitDataSet[SelectedId].InDoorData_get(id).TempSetting; //接続しているときは、温度を返す
                }
                else
                {
                this.BindInUnitButtonInfoList[Index].TempSetting = -1; //非接続、不明のとき表示なし
                }
                // Icons, type image, type number and template are copied unconditionally, whether
                // or not the unit is valid. What an absent unit shows therefore depends on what
                // its data object returns.
                this.BindInUnitButtonInfoList[Index].ModeIcon = UnitDataSet[SelectedId].InDoorData_get(id).REAL_RUN_Icon;
                this.BindInUnitButtonInfoList[Index].NoticeIcon = UnitDataSet[SelectedId].InDoorData_get(id).NOTICECODE_Icon;
                this.BindInUnitButtonInfoList[Index].CheckIcon = UnitDataSet[SelectedId].InDoorData_get(id).CHECKCODE_Icon;
                this.BindInUnitButtonInfoList[Index].SpIcon = UnitDataSet[SelectedId].InDoorData_get(id).OUT_AIR_PROCESS_Icon;
                this.BindInUnitButtonInfoList[Index].TypeImage = UnitDataSet[SelectedId].InDoorData_get(id).TYPE_Image;
                this.BindInUnitButtonInfoList[Index].TypeNum = UnitDataSet[SelectedId].InDoorData_get(id).TYPE_Num;
                this.BindInUnitButtonInfoList[Index].Template = UnitDataSet[SelectedId].InDoorData_get(id).Template;
                #region ツールチップ
                // The tooltip is rebuilt on every call from five fields joined with newlines. A
                // null field simply contributes nothing after its label, because string
                // concatenation treats null as empty.
                this.BindInUnitButtonInfoList[Index].ToolTip =
                    "Address: " + UnitDataSet[SelectedId].InDoorData_get(id).NO + "\n"
                    + "Model Name : " + UnitDataSet[SelectedId].InDoorData_get(id).MODELNAME + "\n"
                    + "Serial Number : " + UnitDataSet[SelectedId].InDoorData_get(id).SERIALNUMBER + "\n"
                    + "Check Code : " + UnitDataSet[SelectedId].InDoorData_get(id).CHECK_CODE + "\n"
                    + "Notice Code : " + UnitDataSet[SelectedId].InDoorData_get(id).NOTICE_CODE;
                #endregion

                // Exist is true only when IsValid is exactly true; any other value hides the
                // button.
                if (UnitDataSet[SelectedId].InDoorData_get(id).IsValid != true)
                { this.BindInUnitButtonInfoList[Index].Exist = false; }
                else
                { this.BindInUnitButtonInfoList[Index].Exist = true; }

            }

            // The outdoor buttons cover a fixed five slots, with ids 1 to 5. Each id is looked up
            // even when fewer units are connected, and validity is judged by IsValid further down.
            for (int Index = 0; Index < 5; Index++)
            {
                int id = Index + 1;

                // Capa, No, star priority, defrost group, both compressor values and the check and
                // notice icons are copied straight from the outdoor data object.
                BindOutUnitButtonInfoList[Index].Capa = UnitDataSet[SelectedId].OutDoorData_get(id).HP;
                BindOutUnitButtonInfoList[Index].No = UnitDataSet[SelectedId].OutDoorData_get(id).NO;
                BindOutUnitButtonInfoList[Index].StarPrio = UnitDataSet[SelectedId].OutDoorData_get(id).STAR_PRIO;
                BindOutUnitButtonInfoList[Index].DefGr = UnitDataSet[SelectedId].OutDoorData_get(id).DEFROST_GROUP;
                BindOutUnitButtonInfoList[Index].Comp1 = UnitDataSet[SelectedId].OutDoorData_get(id).CMP1_strval;
                BindOutUnitButtonInfoList[Index].Comp2 = UnitDataSet[SelectedId].OutDoorData_get(id).CMP2_strval;
                BindOutUnitButtonInfoList[Index].Capa = UnitDataSet[SelectedId].OutDoorData_get(id).HP;
                BindOutUnitButtonInfoList[Index].CheckCode = UnitDataSet[SelectedId].OutDoorData_get(id).CHECKCODE_Icon;
                BindOutUnitButtonInfoList[Index].NoticeCode = UnitDataSet[SelectedId].OutDoorData_get(id).NOTICECODE_Icon;

              

                #region ツールチップ
                // The outdoor tooltip has the same five-line layout as the indoor one, but starts
                // with the unit number instead of an address.
                BindOutUnitButtonInfoList[Index].ToolTip =
                    "Unit No. : " + UnitDataSet[SelectedId].OutDoorData_get(id).NO + "\n"
                    + "Model Name : " + UnitDataSet[SelectedId].OutDoorData_get(id).MODELNAME + "\n"
                    + "Serial Number : " + UnitDataSet[SelectedId].OutDoorData_get(id).SERIALNUMBER + "\n"
                    + "Check Code : " + UnitDataSet[SelectedId].OutDoorData_get(id).CHECK_CODE + "\n"
                    + "Notice Code : " + UnitDataSet[SelectedId].OutDoorData_get(id).NOTICE_CODE;
                #endregion

                // An invalid unit is hidden and also forced to single-compressor display. A valid
                // unit shows two compressors only when CMP2_Exist is exactly true.
                if (UnitDataSet[SelectedId].OutDoorData_get(id).IsValid != true)
                { 
                  this.BindOutUnitButtonInfoList[Index].Exist = false;
                  this.BindOutUnitButtonInfoList[Index].TwoComp = false;
                }
                else
                {
                    this.BindOutUnitButtonInfoList[Index].Exist = true;

                    if(UnitDataSet[SelectedId].OutDoorData_get(id).CMP2_Exist == true)
                    {
                        this.BindOutUnitButtonInfoList[Index].TwoComp = true;
                    }
                    else
                    {
                        this.BindOutUnitButtonInfoList[Index].TwoComp = false;
                    }
                }

                #region 画像を機種に合わせて変更

                // DispTypeCode() is called again for each comparison. Codes 8 and 9 shift this
                // unit's TE3 element, and code 7 shifts its SV5B element. Margins are only
                // assigned on these branches, so other codes leave the element where an earlier
                // call or the layout put it.
                if (UnitDataSet[SelectedId].OutDoorData_get(id).DispTypeCode() == 8 ||
                    UnitDataSet[SelectedId].OutDoorData_get(id).DispTypeCode() == 9)
                                     {
                    Tab2_Out_TE3[id - 1].Margin = new Thickness(122, 56, 0, 0);
                }
                else if (UnitDataSet[SelectedId].OutDoorData_get(id).DispTypeCode() == 7)
                {
                    Tab2_Out_SV5B[id - 1].Margin = new Thickness(120, 67, 0, 0);
                }
                // This is a separate if, not part of the chain above. A unit with code 7 therefore
                // gets both the SV5B shift and the PMV2/TL2/TL2_2 shifts. Codes 1 and 4 get only
                // the latter.
                if (UnitDataSet[SelectedId].OutDoorData_get(id).DispTypeCode() == 1 ||
                   UnitDataSet[SelectedId].OutDoorData_get(id).DispTypeCode() == 4 ||
                    UnitDataSet[SelectedId].OutDoorData_get(id).DispTypeCode() == 7)
                                        {
                    // The id - 1 index makes these arrays 0-based like the bound lists. They must
                    // hold at least five elements.
                    Tab2_Out_PMV2[id - 1].Margin = new Thickness(0, 58, 180, 0);
                    Tab2_Out_TL2[id - 1].Margin = new Thickness(26, 58, 0, 0);
                    Tab2_Out_TL2_2[id - 1].Margin = new Thickness(26, 58, 0, 0);
                }
                else
                {
                    // Only units whose code is not 1, 4 or 7 are tested here. A single such unit
                    // reporting an undefined type code is enough to set the flag for the whole
                    // call.
                    if (UnitDataSet[SelectedId].OutDoorData_get(id).IsUndefinedTypeCode() == true) { ALL_IN_AIRPROCESS = true; }
                }
                #endregion

            }


            // The drive-mode text is computed only when at least one outdoor unit is counted. With
            // zero units, the status bar below receives the empty default.
            if (UnitDataSet[SelectedId].OutDoorCount != 0)
            {
                DriveModeText = StatusBarString.DriveModeString(UnitDataSet[SelectedId].OutDoorUnits, ModelType.SMMS_INF);
            }

            // The flag is passed on even when it is false, so the detail label is switched back
            // when no undefined type codes remain.
            m_cmnInfo._MainLinkToolUvWindow.SwitchDetailInfoLabel(ALL_IN_AIRPROCESS);

            m_cmnInfo._MainLinkToolUvWindow.StatusBarDriveMode.Content = DriveModeText;

            // Total horsepower and unit count are refreshed on every call. For example, an
            // OutDoorCount of 3 becomes "3".
            OutUnitTotal.TotalHp = UnitDataSet[SelectedId].OutTotalHP_strval;
            OutUnitTotal.TotalOutUnit = UnitDataSet[SelectedId].OutDoorCount.ToString();

            // The line address comes from outdoor unit 1 and is written only when some outdoor
            // unit is counted. With zero units, LineAddr keeps whatever value it had before.
            if (UnitDataSet[SelectedId].OutDoorCount != 0)
            {
                OutUnitTotal.LineAddr = UnitDataSet[SelectedId].OutDoorData_get(1).LINEADDRESS_strval;
            }

            // InUnitExist and the three indoor counters are cleared here because the loop below
            // only adds to them. Skipping the reset would double the totals on each refresh.
            InUnitExist.Clear();

            InUnit_TotalHP_Num = 0;
            InUnit_Connect_Num = 0;
            InUnit_Run_Num = 0;


            //タブ２ 
            for (int Index = 0; Index < 128; Index++)
            {
                int id = Index + 1;

                #region タブ２ Input 

                // The base and fan-exchanger images are copied whatever the drive mode is. Only
                // the TAB2 base and pipe images below depend on it.
                this.BindInUnitCycleInfoList[Index].BASE_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_BASE_Image;
                this.BindInUnitCycleInfoList[Index].EXCHANGER_FanIn_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_EXCHANGER_FanIn_Image;
                // The drive mode for every indoor slot is read from outdoor unit 1, and each test
                // is an exact match against the string "ON". DRIVE "ON" with HEAT "ON" picks the
                // heat images. DRIVE "ON" with anything else in HEAT picks the cool images. Any
                // DRIVE value other than "ON" picks the off images.
                if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_DRIVE_strval == "ON")
                {
                    if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_HEAT_strval == "ON")
                    {
                        // Every fifth id, and the last id 128, gets the "_End" base image; all
                        // others get the plain one. For example, ids 5, 10 and 125 take the End
                        // variant, and ids 4, 6 and 127 do not.
                        if (id % 5 != 0 && id != 128)
                            this.BindInUnitCycleInfoList[Index].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_BASE_Image_Heat;
                        else
                            this.BindInUnitCycleInfoList[Index].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_BASE_Image_Heat_End;
                        this.BindInUnitCycleInfoList[Index].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_PIPE_T_Image_HEAT;
                        this.BindInUnitCycleInfoList[Index].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_PIPE_L_Image_HEAT;
                    }
                    else
                    {
                        // The same fifth-id and 128 rule applies in cooling.
                        if (id % 5 != 0 && id != 128)
                            this.BindInUnitCycleInfoList[Index].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_BASE_Image_Cool;
                        else
                            this.BindInUnitCycleInfoList[Index].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_BASE_Image_Cool_End;
                        this.BindInUnitCycleInfoList[Index].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_PIPE_T_Image_COOL;
                        this.BindInUnitCycleInfoList[Index].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_PIPE_L_Image_COOL;
                    }
                }
                else
                {
                    // The same fifth-id and 128 rule applies when not running.
                    if (id % 5 != 0 && id != 128)
                        this.BindInUnitCycleInfoList[Index].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_BASE_Image_Off;
                    else
                        this.BindInUnitCycleInfoList[Index].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_BASE_Image_Off_End;
                    this.BindInUnitCycleInfoList[Index].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_PIPE_T_Image_OFF;
                    this.BindInUnitCycleInfoList[Index].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_PIPE_L_Image_OFF;
                }
                // The rest of this region copies labels and values one-to-one from the indoor data
                // object into the cycle list, with no conversion.
                this.BindInUnitCycleInfoList[Index].TAB2_InUnit_Image = UnitDataSet[SelectedId].InDoorData_get(id).C_TAB2_InUnit_Image;

                this.BindInUnitCycleInfoList[Index].HP_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_HP_Num;
                this.BindInUnitCycleInfoList[Index].KIND_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_KIND_Name;
                this.BindInUnitCycleInfoList[Index].KIND_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_KIND_Num;
                this.BindInUnitCycleInfoList[Index].TYPE_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_TYPE_Name;
                this.BindInUnitCycleInfoList[Index].TYPE_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_TYPE_Num;
                this.BindInUnitCycleInfoList[Index].MODE_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_MODE_Name;
                this.BindInUnitCycleInfoList[Index].MODE_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_MODE_Num;
                this.BindInUnitCycleInfoList[Index].REQ_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_REQ_Name;
                this.BindInUnitCycleInfoList[Index].REQ_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_REQ_Num;
                this.BindInUnitCycleInfoList[Index].CHECKCODE_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_CHECKCODE_Name;
                this.BindInUnitCycleInfoList[Index].CHECKCODE_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_CHECKCODE_Num;

                this.BindInUnitCycleInfoList[Index].TC1_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TC1_Name;
                this.BindInUnitCycleInfoList[Index].TC1_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TC1_Num;
                this.BindInUnitCycleInfoList[Index].TC2_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TC2_Name;
                this.BindInUnitCycleInfoList[Index].TC2_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TC2_Num;
                this.BindInUnitCycleInfoList[Index].TCJ_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TCJ_Name;
                this.BindInUnitCycleInfoList[Index].TCJ_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TCJ_Num;

                this.BindInUnitCycleInfoList[Index].FAN_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_FAN_Num;
                this.BindInUnitCycleInfoList[Index].PMV_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_PMV_Name;
                this.BindInUnitCycleInfoList[Index].PMV_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_PMV_Num;
                this.BindInUnitCycleInfoList[Index].TA_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TA_Name;
                this.BindInUnitCycleInfoList[Index].TA_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TA_Num;
                this.BindInUnitCycleInfoList[Index].TOA_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TOA_Name;
                this.BindInUnitCycleInfoList[Index].TOA_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TOA_Num;
                this.BindInUnitCycleInfoList[Index].TSA_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TSA_Name;
                this.BindInUnitCycleInfoList[Index].TSA_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TSA_Num;
                this.BindInUnitCycleInfoList[Index].TF_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TF_Name;
                this.BindInUnitCycleInfoList[Index].TF_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TF_Num;

                #endregion

                // Only valid units are recorded in InUnitExist, by their 0-based Index, and only
                // they count toward the totals. Invalid slots are collapsed, which in WPF also
                // removes them from layout.
                if (UnitDataSet[SelectedId].InDoorData_get(id).IsValid == true)
                {
                    InUnitExist.Add(Index);

                    // Horsepower is added only when Hp is non-null and IsNewLeakDetector is false.
                    // HP must parse as a double here, because double.Parse throws on text it
                    // cannot read, unlike the TryParse in the first loop. For example, valid units
                    // with "4.0", "2.5" and a leak detector reporting "1.0" total 6.5.
                    if (UnitDataSet[SelectedId].InDoorData_get(id).Hp != null)
                    {
                        if (UnitDataSet[SelectedId].InDoorData_get(id).IsNewLeakDetector == false)
                        {
                            InUnit_TotalHP_Num = InUnit_TotalHP_Num + double.Parse(UnitDataSet[SelectedId].InDoorData_get(id).HP);
                        }
                    }

                    // Every valid unit counts as connected, whatever its horsepower or detector
                    // flag.
                    InUnit_Connect_Num += 1;

                    // A unit counts as running only when Run equals 1.
                    if (UnitDataSet[SelectedId].InDoorData_get(id).Run == 1)
                        InUnit_Run_Num += 1;

                    this.BindInUnitCycleInfoList[Index].INUNITNUM = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.BindInUnitCycleInfoList[Index].INUNITNUM = System.Windows.Visibility.Collapsed;
                }
            }

            // The labels are checked for null before use. "F" formats in fixed-point with the
            // current culture's default number of decimal places; where that is two, 6.5 shows as
            // "6.50".
            if (InUnit_TotalHP_Num_Label != null)
                InUnit_TotalHP_Num_Label.Content = InUnit_TotalHP_Num.ToString("F");

            if (InUnit_Connect_Num_Label != null)
                InUnit_Connect_Num_Label.Content = InUnit_Connect_Num;

            if (InUnit_Run_Num_Label != null)
                InUnit_Run_Num_Label.Content = InUnit_Run_Num;

            // The outdoor counters are reset here, before the outdoor cycle loop that adds to
            // them.
            OutUnit_TotalHP_Num = 0;
            OutUnit_Connect_Num = 0;

            #region 自動選択

            // This block runs only when both the auto button and the slider exist. It rebinds the
            // button caption to a localized resource, restarts the auto-select timestamp, and
            // clears the auto flag.
            if (AutoChangeButton != null && InUnitSlider != null)
            {
                var bin = new System.Windows.Data.Binding();
                // Binding to ResourceService.Current in OneWay mode lets the caption follow
                // changes to the resource source instead of being a fixed string.
                bin.Source = ResourceService.Current;
                bin.Mode = System.Windows.Data.BindingMode.OneWay;
                bin.Path = new System.Windows.PropertyPath("Resources.UI02_0870"); //「自動選択」の文字列を取得
                AutoChangeButton.SetBinding(ContentControl.ContentProperty, bin);

                autostart = System.DateTime.Now;
                f_auto = false;

                // The slider range is set from the number of valid indoor units just collected.
                // For example, 3 valid units give Maximum 2, and no valid units give -1.
                InUnitSlider.Maximum = InUnitExist.Count - 1;

                // When the current position lies beyond the new maximum, it jumps back to Minimum.
                // For example, Value 5 with Maximum 2 resets to Minimum.
                if (InUnitSlider.Maximum < InUnitSlider.Value)
                {
                    InUnitSlider.Value = InUnitSlider.Minimum;
                }
            }

            #endregion

            //タブ２
            for (int Index = 0; Index < 5; Index++)
            {
                int id = Index + 1;

                #region タブ２ Output

                // The outdoor cycle data is copied field by field from the outdoor data object
                // without conversion. This includes every sensor, valve, fan and compressor name
                // and value, plus the exchanger, compressor and four-way images.
                this.BindOutUnitCycleInfoList[Index].BASE_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_BASE_Image;
                this.BindOutUnitCycleInfoList[Index].TAB2_BASE_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_BASE_Image;
                this.BindOutUnitCycleInfoList[Index].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_PIPE_T_Image;
                this.BindOutUnitCycleInfoList[Index].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_PIPE_L_Image;
                this.BindOutUnitCycleInfoList[Index].TAB2_PIPE_TOP_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_PIPE_TOP_Image;
                this.BindOutUnitCycleInfoList[Index].HP_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_HP_Name;
                this.BindOutUnitCycleInfoList[Index].HP_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_HP_Num;
                this.BindOutUnitCycleInfoList[Index].OUTUNIT_HP_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_OutUnit_SYSHP_Name;
                this.BindOutUnitCycleInfoList[Index].OUTUNIT_HP_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_OutUnit_SYSHP_Num;
                this.BindOutUnitCycleInfoList[Index].OUTUNIT_CHECKCODE_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_OutUnit_CHECKCODE_Name;
                this.BindOutUnitCycleInfoList[Index].OUTUNIT_CHECKCODE_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_OutUnit_CHECKCODE_Num;
                this.BindOutUnitCycleInfoList[Index].OUTUNIT_NORTICECODE_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_OutUnit_NORTICECODE_Name;
                this.BindOutUnitCycleInfoList[Index].OUTUNIT_NORTICECODE_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_OutUnit_NORTICECODE_Num;

                this.BindOutUnitCycleInfoList[Index].TL3_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TL3_Name;
                this.BindOutUnitCycleInfoList[Index].TL3_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TL3_Num; ;
                this.BindOutUnitCycleInfoList[Index].TO_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TO_Name;
                this.BindOutUnitCycleInfoList[Index].TO_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TO_Num;

                this.BindOutUnitCycleInfoList[Index].PMV4_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_PMV4_Name;
                this.BindOutUnitCycleInfoList[Index].PMV4_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_PMV4_Num;
                this.BindOutUnitCycleInfoList[Index].TAB2_PMV4_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_PMV4_Name;
                this.BindOutUnitCycleInfoList[Index].TAB2_PMV4_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_PMV4_Num;
                this.BindOutUnitCycleInfoList[Index].TS3_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TS3_Name;
                this.BindOutUnitCycleInfoList[Index].TS3_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TS3_Num;
                this.BindOutUnitCycleInfoList[Index].TL1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TL1_Name;
                this.BindOutUnitCycleInfoList[Index].TL1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TL1_Num;
                this.BindOutUnitCycleInfoList[Index].TL2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TL2_Name;
                this.BindOutUnitCycleInfoList[Index].TL2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TL2_Num;
                this.BindOutUnitCycleInfoList[Index].TL2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TL2_2_Name;
                this.BindOutUnitCycleInfoList[Index].TL2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TL2_2_Num;
                this.BindOutUnitCycleInfoList[Index].PMV1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_PMV1_Name;
                this.BindOutUnitCycleInfoList[Index].PMV1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_PMV1_Num;
                this.BindOutUnitCycleInfoList[Index].TAB2_PMV1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_PMV1_Name;
                this.BindOutUnitCycleInfoList[Index].TAB2_PMV1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_PMV1_Num;
                this.BindOutUnitCycleInfoList[Index].PMV2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_PMV2_Name;
                this.BindOutUnitCycleInfoList[Index].PMV2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_PMV2_Num;
                this.BindOutUnitCycleInfoList[Index].TAB2_PMV2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_PMV2_Name;
                this.BindOutUnitCycleInfoList[Index].TAB2_PMV2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_PMV2_Num;
                this.BindOutUnitCycleInfoList[Index].PMV3_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_PMV3_Name;
                this.BindOutUnitCycleInfoList[Index].PMV3_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_PMV3_Num;
                this.BindOutUnitCycleInfoList[Index].TAB2_PMV3_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_PMV3_Name;
                this.BindOutUnitCycleInfoList[Index].TAB2_PMV3_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_PMV3_Num;
                this.BindOutUnitCycleInfoList[Index].FAN_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_FAN_Name;
                this.BindOutUnitCycleInfoList[Index].FAN1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_FAN1_Num;
                this.BindOutUnitCycleInfoList[Index].TAB2_OUT_FAN1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_FAN1_1_Name;
                this.BindOutUnitCycleInfoList[Index].TAB2_OUT_FAN1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_FAN1_1_Num;
                this.BindOutUnitCycleInfoList[Index].TE1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TE1_Name;
                this.BindOutUnitCycleInfoList[Index].TE1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TE1_Num;
                this.BindOutUnitCycleInfoList[Index].TE2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TE2_Name;
                this.BindOutUnitCycleInfoList[Index].TE2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TE2_Num;
                this.BindOutUnitCycleInfoList[Index].TE3_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TE3_Name;
                this.BindOutUnitCycleInfoList[Index].TE3_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TE3_Num;
                this.BindOutUnitCycleInfoList[Index].TG1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TG1_Name;
                this.BindOutUnitCycleInfoList[Index].TG1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TG1_Num;
                this.BindOutUnitCycleInfoList[Index].TG2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TG2_Name;
                this.BindOutUnitCycleInfoList[Index].TG2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TG2_Num;
                this.BindOutUnitCycleInfoList[Index].TG3_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TG3_Name;
                this.BindOutUnitCycleInfoList[Index].TG3_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TG3_Num;
                this.BindOutUnitCycleInfoList[Index].TS1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TS1_Name;
                this.BindOutUnitCycleInfoList[Index].TS1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TS1_Num;
                this.BindOutUnitCycleInfoList[Index].FOURWAY_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_FOURWAY_Name;
                this.BindOutUnitCycleInfoList[Index].FOURWAY_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_FOURWAY_Num;
                this.BindOutUnitCycleInfoList[Index].PS_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_PS_Name;
                this.BindOutUnitCycleInfoList[Index].PS_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_PS_Num;
                this.BindOutUnitCycleInfoList[Index].PD_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_PD_Name;
                this.BindOutUnitCycleInfoList[Index].PD_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_PD_Num;
                this.BindOutUnitCycleInfoList[Index].SV3D_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_SV3D_Name;
                this.BindOutUnitCycleInfoList[Index].SV3D_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_SV3D_Num;
                this.BindOutUnitCycleInfoList[Index].SV3F_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_SV3F_Name;
                this.BindOutUnitCycleInfoList[Index].SV3F_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_SV3F_Num;
                this.BindOutUnitCycleInfoList[Index].SV5B_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_SV5B_Name;
                this.BindOutUnitCycleInfoList[Index].SV5B_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_SV5B_Num;
                this.BindOutUnitCycleInfoList[Index].HP1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_HP1_Name;
                this.BindOutUnitCycleInfoList[Index].HP1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_HP1_Num;
                this.BindOutUnitCycleInfoList[Index].HP2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_HP2_Name;
                this.BindOutUnitCycleInfoList[Index].HP2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_HP2_Num;
                this.BindOutUnitCycleInfoList[Index].TD1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TD1_Name;
                this.BindOutUnitCycleInfoList[Index].TD1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TD1_Num;
                this.BindOutUnitCycleInfoList[Index].TAB2_OUT_TD1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_TD1_1_Name;
                this.BindOutUnitCycleInfoList[Index].TAB2_OUT_TD1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_TD1_1_Num;
                this.BindOutUnitCycleInfoList[Index].TAB2_OUT_TD1_2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_TD1_2_Name;
                this.BindOutUnitCycleInfoList[Index].TAB2_OUT_TD1_2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_OUT_TD1_2_Num;
                this.BindOutUnitCycleInfoList[Index].TD2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TD2_Name;
                this.BindOutUnitCycleInfoList[Index].TD2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TD2_Num;
                this.BindOutUnitCycleInfoList[Index].SV41_1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_SV41_1_Name;
                this.BindOutUnitCycleInfoList[Index].SV41_1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_SV41_1_Num;
                this.BindOutUnitCycleInfoList[Index].SV41_2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_SV41_2_Name;
                this.BindOutUnitCycleInfoList[Index].SV41_2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_SV41_2_Num;
                this.BindOutUnitCycleInfoList[Index].SV42_2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_SV42_2_Name;
                this.BindOutUnitCycleInfoList[Index].SV42_2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_SV42_2_Num;
                this.BindOutUnitCycleInfoList[Index].CMP1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_CMP1_1_Name;
                this.BindOutUnitCycleInfoList[Index].CMP1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_CMP1_1_Num;
                this.BindOutUnitCycleInfoList[Index].CMP1_2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_CMP1_2_Name;
                this.BindOutUnitCycleInfoList[Index].CMP1_2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_CMP1_2_Num;
                this.BindOutUnitCycleInfoList[Index].CMP2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_CMP2_2_Name;
                this.BindOutUnitCycleInfoList[Index].CMP2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_CMP2_2_Num;
                this.BindOutUnitCycleInfoList[Index].TK1_1_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TK1_1_Name;
                this.BindOutUnitCycleInfoList[Index].TK1_1_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TK1_1_Num;
                this.BindOutUnitCycleInfoList[Index].TK1_2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TK1_2_Name;
                this.BindOutUnitCycleInfoList[Index].TK1_2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TK1_2_Num;
                this.BindOutUnitCycleInfoList[Index].TK2_2_Name = UnitDataSet[SelectedId].OutDoorData_get(id).C_TK2_2_Name;
                this.BindOutUnitCycleInfoList[Index].TK2_2_Num = UnitDataSet[SelectedId].OutDoorData_get(id).C_TK2_2_Num;

                this.BindOutUnitCycleInfoList[Index].EXCHANGER_FanOut1_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_EXCHANGER_FanOut1_Image;
                this.BindOutUnitCycleInfoList[Index].EXCHANGER_FanOut2_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_EXCHANGER_FanOut2_Image;
                this.BindOutUnitCycleInfoList[Index].EXCHANGER2_1_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_EXCHANGER2_1_Image;
                this.BindOutUnitCycleInfoList[Index].EXCHANGER2_2_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_EXCHANGER2_2_Image;
                this.BindOutUnitCycleInfoList[Index].EXCHANGER4_1_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_EXCHANGER4_1_Image;
                this.BindOutUnitCycleInfoList[Index].EXCHANGER4_2_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_EXCHANGER4_2_Image;
                this.BindOutUnitCycleInfoList[Index].EXCHANGER4_3_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_EXCHANGER4_3_Image;
                this.BindOutUnitCycleInfoList[Index].TAB2_EXCHANGER1_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_EXCHANGER_1_Image;
                this.BindOutUnitCycleInfoList[Index].TAB2_EXCHANGER2_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_EXCHANGER_2_Image;
                this.BindOutUnitCycleInfoList[Index].TAB2_EXCHANGER3_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_EXCHANGER_3_Image;
                this.BindOutUnitCycleInfoList[Index].CMP1_1_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_CMP1_1_Image;
                this.BindOutUnitCycleInfoList[Index].CMP1_2_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_CMP1_2_Image;
                this.BindOutUnitCycleInfoList[Index].CMP2_2_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_CMP2_2_Image;
                this.BindOutUnitCycleInfoList[Index].TAB2_CMP1_1_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_CMP1_1_Image;
                this.BindOutUnitCycleInfoList[Index].TAB2_CMP1_1_No = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_CMP1_1_No;
                this.BindOutUnitCycleInfoList[Index].TAB2_CMP1_2_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_CMP1_2_Image;
                this.BindOutUnitCycleInfoList[Index].TAB2_CMP1_2_No = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_CMP1_2_No;
                this.BindOutUnitCycleInfoList[Index].TAB2_CMP2_2_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_CMP2_2_Image;
                this.BindOutUnitCycleInfoList[Index].TAB2_CMP2_2_No = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_CMP2_2_No;
                this.BindOutUnitCycleInfoList[Index].FOURWAY_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_FOURWAY_Image;
                this.BindOutUnitCycleInfoList[Index].TAB2_FOURWAY_Image = UnitDataSet[SelectedId].OutDoorData_get(id).C_TAB2_FOURWAY_Image;

                #endregion

                // Only valid outdoor units are counted. Their HP is summed with double.Parse, so
                // it must be numeric text when Hp is non-null. For example, valid units reporting
                // "10" and "14" give 24.
                if (UnitDataSet[SelectedId].OutDoorData_get(id).IsValid == true)
                {
                    if (UnitDataSet[SelectedId].OutDoorData_get(id).Hp != null)
                    { OutUnit_TotalHP_Num = OutUnit_TotalHP_Num + double.Parse(UnitDataSet[SelectedId].OutDoorData_get(id).HP); }
                    OutUnit_Connect_Num = OutUnit_Connect_Num + 1;
                    // The combo entry and unit-number display for each slot are shown or collapsed
                    // together, based on the same validity test.
                    this.BindOutUnitCycleInfoList[Index].COMBOITEM = System.Windows.Visibility.Visible;
                    this.BindOutUnitCycleInfoList[Index].OUTUNITNUM = System.Windows.Visibility.Visible;

                }
                else
                {
                    this.BindOutUnitCycleInfoList[Index].COMBOITEM = System.Windows.Visibility.Collapsed;
                    this.BindOutUnitCycleInfoList[Index].OUTUNITNUM = System.Windows.Visibility.Collapsed;
                }

                // This tests unit 1 rather than the current Index, so every pass writes the same
                // text. When unit 1 is invalid, the text box keeps its previous content.
                if (UnitDataSet[SelectedId].OutDoorData_get(1).IsValid == true)
                {
                    CenterConnected_TextBox.Text = UnitDataSet[SelectedId].OutDoorData_get(1).CONNECT_strval;
                }

                this.BindOutUnitCycleInfoList[Index].No = UnitDataSet[SelectedId].OutDoorData_get(id).NO;

                // A new binding is made each call, and SetBinding on the same image property
                // replaces the one from the last refresh.
                var bin = new System.Windows.Data.Binding();
                bin.Source = this.BindOutUnitCycleInfoList[Index];
                bool isjoin = false;
                // The T-shaped pipe is chosen when any later slot holds a valid unit; otherwise
                // the L-shaped end piece is used. For example, with units 1 to 3 valid, slots 1
                // and 2 get T and slot 3 gets L. Slots 4 and 5 also get L, and for slot 5 the
                // inner loop does not run at all.
                for (int i = Index + 1; i < 5; i++)
                {
                    if (UnitDataSet[SelectedId].OutDoorData_get(i + 1).IsValid == true)
                    {
                        isjoin = true;
                    }
                }

                if (isjoin == true)
                { bin.Path = new System.Windows.PropertyPath("TAB2_PIPE_T_Image"); }
                else
                { bin.Path = new System.Windows.PropertyPath("TAB2_PIPE_L_Image"); }
                // The bound property is passed through SycleImageConverter before reaching
                // Image.Source, and OneWay mode means later changes to the list item update the
                // picture.
                bin.Converter = new SycleImageConverter();
                bin.Mode = System.Windows.Data.BindingMode.OneWay;
                this.Tab2_Out_Pipe_Image[Index].SetBinding(System.Windows.Controls.Image.SourceProperty, bin);
            }


            // Unlike the indoor total, this uses the default ToString with no format. For example,
            // 24 shows as "24" and 12.5 shows as "12.5".
            if (OutUnit_TotalHP_Label != null)
                OutUnit_TotalHP_Label.Content = OutUnit_TotalHP_Num.ToString();

            if (OutUnit_Connect_Label != null)
                OutUnit_Connect_Label.Content = OutUnit_Connect_Num;

            // The mode label is driven by outdoor unit 1. An exact "OFF" in DRIVE takes priority.
            // After that, HEAT "ON" is tested, then COOL "ON". A DRIVE value that is neither "ON"
            // nor "OFF" still reaches the heat and cool tests, which is not how the drive test in
            // the indoor loop behaves.
            if (OutUnit_ModeLabel != null)
            {
                if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_DRIVE_strval == "OFF")
                {
                    var bin = new System.Windows.Data.Binding();
                    bin.Source = ResourceService.Current;
                    bin.Mode = System.Windows.Data.BindingMode.OneWay;
                    bin.Path = new System.Windows.PropertyPath("Resources.UI23_0207"); //「運転停止中」の文字列を取得
                    OutUnit_ModeLabel.SetBinding(ContentControl.ContentProperty, bin);

                }
                else if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_HEAT_strval == "ON")
                {
                    var bin = new System.Windows.Data.Binding();
                    bin.Source = ResourceService.Current;
                    bin.Mode = System.Windows.Data.BindingMode.OneWay;
                    bin.Path = new System.Windows.PropertyPath("Resources.UI02_0875"); //「暖房中」の文字列を取得
                    OutUnit_ModeLabel.SetBinding(ContentControl.ContentProperty, bin);

                }
                else if (UnitDataSet[SelectedId].OutDoorData_get(1).DRIVE_MODE_COOL_strval == "ON") 
                {
                    var bin = new System.Windows.Data.Binding();
                    bin.Source = ResourceService.Current;
                    bin.Mode = System.Windows.Data.BindingMode.OneWay;
                    bin.Path = new System.Windows.PropertyPath("Resources.UI02_0874"); // 「冷房中」の文字列を取得
                    OutUnit_ModeLabel.SetBinding(ContentControl.ContentProperty, bin);
               
                }
                else
                {
                    // Assigning Content directly sets a local value, and in WPF that removes any
                    // binding that an earlier call put on the property.
                    OutUnit_ModeLabel.Content = "";
                }
            }

            // The system data display is refreshed only after all the bound lists and totals above
            // hold their new values.
            UpdateSystemDataDispInfo();

            // The selected indoor unit's details are refreshed only when the data-system tab flag
            // is set or one of the two selection checks returns true.
            if (DataSystemTab || InUnitSelectedCheck() || Tab2_In_ButtonSelectedCheck())
            {

                InUnitUpdate();

            }

            // f_CycleSW is inverted right before the click handler is called directly with null
            // sender and null event arguments. That handler must therefore work without using
            // either argument.
            f_CycleSW = (f_CycleSW == true) ? false : true;
            Cycle_SW_Click(null, null);

            // The page's second init routine and the outdoor detail view are refreshed last, for
            // the same SelectedId that everything above was read from.
            ControlInit2(SelectedId);

            OutUnitDetailUpdate();
        }

        #endregion
    }
}

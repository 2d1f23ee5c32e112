/*
 * Copies the readings in UnitDataSet[SelectedId] into the page's bound lists, labels and status
 * bar, then hands off to the page's other update methods. Indoor slots 1 to 128 and outdoor slots
 * 1 to 5 are each walked twice. The first pass fills the button lists. The second fills the
 * cycle-info lists, choosing plain or heat recovery images and margins. The second indoor pass
 * rebuilds InUnitExist and the indoor counters before the slider range is taken from InUnitExist.
 * The outdoor pass rebuilds outdoor totals and pipe bindings, and the mode label and the follow-up
 * update calls come last.
 */
#pragma warning disable 1591
#pragma warning disable 1574

using DataFrames;
using CreateData;
using OxyPlot.Wpf;
using PointCollection = System.Windows.Media.PointCollection;
using System;
using System.Data.OleDb;
using System.IO;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using OxyPlot;
using ScriptProcess;


using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Timers;
using System.Windows.Media.Animation;
using System.Windows.Shapes;


namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_a : System.Windows.Controls.Page, ISystemConfigPage
    {
        /// <summary>
        /// スライダ更新処理
        /// </summary>
        public void TimeSlider_Changed()
        {
            // Starts false, and only the outdoor button loop can set it to true. It is handed to
            // the main window's detail info switch once both button loops are done.
            bool OutUnitUndefined = false;
            // Stays empty unless at least one outdoor unit is counted. Its final value is written
            // to the main window's drive mode status bar label, so an empty string clears that
            // label on this refresh.
            string OutUnitDriveMode = "";// ステータスバー対応
            //InDoorData に書いてある設定内容を BindInUnitButtonInfoList に書き込む
            for (int i = 0; i < 128; i++)
            {
                // Slots are zero-based while the data set is addressed from 1, so slot i holds
                // unit id i + 1. For example, BindInUnitButtonInfoList[0] shows indoor unit 1 and
                // BindInUnitButtonInfoList[127] shows unit 128.
                int id = i + 1;
                
                //室内機の容量
                if (UnitDataSet[SelectedId].InDoorData_get(id).Hp != null)
                {
                    // Hp is tested for null, but the HP text is what gets parsed, using the
                    // current culture. A string that does not parse as a number falls through to
                    // the -1.0 branch instead of throwing, so one bad value cannot stop the loop.
                    if (double.TryParse(UnitDataSet[SelectedId].InDoorData_get(id).HP                        , out double hpxx))
                    {
                        // A parsed capacity such as "2.5" is stored on the button as 2.5.
                        BindInUnitButtonInfoList[i].HP = hpxx;
                    }
                    else
                    {
                        // -1.0 marks a missing or unreadable capacity. The same marker is used
                        // when Hp is null and when the temperature setting is missing, so a
                        // negative HP or TempSetting on a button means no usable value was
                        // available.
                        BindInUnitButtonInfoList[i].HP = -1.0;
                    }
                }
                else
                { BindInUnitButtonInfoList[i].HP = -1.0; }
                //室内機の設定温度
                if (UnitDataSet[SelectedId].InDoorData_get(id).TempSetting != null)
                { BindInUnitButtonInfoList[i].TempSetting = (double)(UnitDataSet[SelectedId].InDoorData_get(id).TempSetting     ); }//[C]
                else
                { BindInUnitButtonInfoList[i].TempSetting = -1.0; }
              //室内機の運転モード
                BindInUnitButtonInfoList[i].ModeIcon       = UnitDataSet[SelectedId].InDoorData_get(id).REAL_RUN_Icon          ;
             //室内機の付加コード
                BindInUnitButtonInfoList[i].NoticeIcon     = UnitDataSet[SelectedId].InDoorData_get(id).NOTICECODE_Icon        ;
             //室内機のチェックコード
                BindInUnitButtonInfoList[i].CheckIcon      = UnitDataSet[SelectedId].InDoorData_get(id).CHECKCODE_Icon         ;
             //室内機の外気処理
                BindInUnitButtonInfoList[i].SpIcon          = UnitDataSet[SelectedId].InDoorData_get(id).OUT_AIR_PROCESS_Icon    ;
                //画像
                BindInUnitButtonInfoList[i].TypeImage      = UnitDataSet[SelectedId].InDoorData_get(id).TYPE_Image             ;
                // TypeNum and Template are copied without a null check, so whatever the data
                // object returns, null included, reaches the binding for every one of the 128
                // slots.
                BindInUnitButtonInfoList[i].TypeNum        = UnitDataSet[SelectedId].InDoorData_get(id).TYPE_Num               ;
                BindInUnitButtonInfoList[i].Template       = UnitDataSet[SelectedId].InDoorData_get(id).Template              ;
                //リークディテクターのみのユニット用
                BindInUnitButtonInfoList[i].Leak_DetectorImage = UnitDataSet[SelectedId].InDoorData_get(id).Leak_Detector_image ;
                //モデル名などのツールチップ情報
                BindInUnitButtonInfoList[i].ToolTip        =
                    "Address: "      + UnitDataSet[SelectedId].InDoorData_get(id).NO                            + "\n" +
                    "Model Name : "        + UnitDataSet[SelectedId].InDoorData_get(id).MODELNAME                    + "\n" +
                    "Serial Number : "  + UnitDataSet[SelectedId].InDoorData_get(id).SERIALNUMBER      + "\n" +
                    "Check Code : "  + UnitDataSet[SelectedId].InDoorData_get(id).CHECK_CODE  + "\n" +
                    "Notice Code : " + UnitDataSet[SelectedId].InDoorData_get(id).NOTICE_CODE  ;
                // Only an IsValid of exactly true marks the button as existing, and every other
                // value hides the unit. The icons, images and tooltip above are still assigned for
                // an unconnected slot.
                if (UnitDataSet[SelectedId].InDoorData_get(id).IsValid != true)
                {
                    BindInUnitButtonInfoList[i].Exist = false;
                }
                else
                {
                    BindInUnitButtonInfoList[i].Exist = true;
                }
            }

            // Five outdoor slots are processed, unit ids 1 to 5, regardless of how many outdoor
            // units OutDoorCount reports.
            for (int i = 0; i < 5; i++)
            {
                // Same 1-based mapping as the indoor loop: slot 0 is outdoor unit 1 and slot 4 is
                // outdoor unit 5.
                int id = i + 1;
                //容量
             BindOutUnitButtonInfoList[i].Capa              = UnitDataSet[SelectedId].OutDoorData_get(id).HP                        ;//[kW]
             // These button fields are copied whether or not the slot is valid. Exist and TwoComp
             // below decide what the view actually shows for the slot.
             BindOutUnitButtonInfoList[i].No                = UnitDataSet[SelectedId].OutDoorData_get(id).NO                        ;
             BindOutUnitButtonInfoList[i].StarPrio          = UnitDataSet[SelectedId].OutDoorData_get(id).STAR_PRIO                 ;
             BindOutUnitButtonInfoList[i].DefGr             = UnitDataSet[SelectedId].OutDoorData_get(id).DEFROST_GROUP             ;
             // Compressor values are taken from the string forms exposed by the data object, so no
             // number formatting happens here.
             BindOutUnitButtonInfoList[i].Comp1             = UnitDataSet[SelectedId].OutDoorData_get(id).CMP1_strval               ;
             BindOutUnitButtonInfoList[i].Comp2             = UnitDataSet[SelectedId].OutDoorData_get(id).CMP2_strval               ;
             BindOutUnitButtonInfoList[i].Capa              = UnitDataSet[SelectedId].OutDoorData_get(id).HP                        ;
             BindOutUnitButtonInfoList[i].CheckCode         = UnitDataSet[SelectedId].OutDoorData_get(id).CHECKCODE_Icon            ;
             BindOutUnitButtonInfoList[i].NoticeCode        = UnitDataSet[SelectedId].OutDoorData_get(id).NOTICECODE_Icon           ;
                //モデル名などのツールチップ情報
             BindOutUnitButtonInfoList[i].ToolTip           =
                 "Unit No. : "       + UnitDataSet[SelectedId].OutDoorData_get(id).NO                            + "\n" +
                 "Model Name : "        + UnitDataSet[SelectedId].OutDoorData_get(id).MODELNAME                 + "\n" +
                 "Serial Number : "  + UnitDataSet[SelectedId].OutDoorData_get(id).SERIALNUMBER      + "\n" +
                 "Check Code : "  + UnitDataSet[SelectedId].OutDoorData_get(id).CHECK_CODE  + "\n" +
                 "Notice Code : " + UnitDataSet[SelectedId].OutDoorData_get(id).NOTICE_CODE  ;

                // Exist and TwoComp are set together. An invalid slot is never shown with two
                // compressors, and a valid slot shows two only when CMP2_Exist is exactly true.
                if (UnitDataSet[SelectedId].OutDoorData_get(id).IsValid != true)
                {
                    BindOutUnitButtonInfoList[i].Exist     = false;
                    BindOutUnitButtonInfoList[i].TwoComp   = false;
                }
                else
                {
                    BindOutUnitButtonInfoList[i].Exist     = true;
                    if (UnitDataSet[SelectedId].OutDoorData_get(id).CMP2_Exist == true)
                    {
                        BindOutUnitButtonInfoList[i].TwoComp = true;
                    }
                    else
                    {
                        BindOutUnitButtonInfoList[i].TwoComp = false;
                    }

                }
                // DispTypeCode returns a nullable byte, so a missing code is null. Under C# lifted
                // comparison, null equals no ModelType value: it fails every == test below and
                // passes every != test.
                byte? typecodex = UnitDataSet[SelectedId].OutDoorData_get(unitNo: (byte)(i + 1))
                                                             .DispTypeCode();
                if ((typecodex == (byte)ModelType.SHRM_A) ||
                    (typecodex == (byte)ModelType.SHRM_A))
                {
                    Tab2_Out_TE3[i].Margin = new Thickness(122, 56, 0, 0);
                }
                else if (typecodex == (byte)ModelType.SHRM_A)
                {
                    Tab2_Out_SV5B[i].Margin = new Thickness(120, 67, 0, 0);
                }

                if ((typecodex != (byte)ModelType.SHRM_A) &&
                    (typecodex != (byte)ModelType.SHRM_A)      &&
                    (typecodex != (byte)ModelType.SHRM_A))
                {
                    // Once any slot sets OutUnitUndefined it stays true for the rest of this call,
                    // because nothing in this method assigns it false again after its declaration.
                    if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: (byte)(i + 1)).IsUndefinedTypeCode() == true)
                    {
                        OutUnitUndefined = true;
                    }          
                }
                else
                {
                    Tab2_Out_PMV2[i].Margin = new Thickness(0, 58, 180, 0);
                    Tab2_Out_TL2[ i].Margin = new Thickness(26, 58,   0, 0);
                    Tab2_Out_TL2_2[i].Margin = new Thickness(26, 58, 0, 0);

                }
            }

            // DriveModeString receives the whole outdoor unit collection together with
            // ModelType.SHRM_A. It is called only when OutDoorCount is non-zero, so with no
            // outdoor units the status bar text becomes the empty string set at the start.
            if (UnitDataSet[SelectedId].OutDoorCount != 0)
            {
                OutUnitDriveMode = StatusBarString.DriveModeString(UnitDataSet[SelectedId].OutDoorUnits
                                                                  ,ModelType.SHRM_A);
            }

            // ステータスバー対応
            m_cmnInfo._MainLinkToolUvWindow.SwitchDetailInfoLabel(OutUnitUndefined);
            // Written on every refresh, so the label reflects the current data set even when that
            // text is empty.
            m_cmnInfo._MainLinkToolUvWindow.StatusBarDriveMode.Content = OutUnitDriveMode;

            //外部機ステータスバーの全能力
            OutUnitTotal.TotalHp = UnitDataSet[SelectedId].OutTotalHP_strval;
            //外部機ステータスバーの接続数
            OutUnitTotal.TotalOutUnit = UnitDataSet[SelectedId].OutDoorCount.ToString();
            //外部機ステータスバーの１号機データ
            if (UnitDataSet[SelectedId].OutDoorCount != 0)
            {
                // The line address comes from outdoor unit 1 alone. When OutDoorCount is zero,
                // LineAddr is not touched and keeps the value from the previous refresh, while
                // TotalHp and TotalOutUnit above are always rewritten.
                OutUnitTotal.LineAddr = UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).LINEADDRESS_strval;
            }    

            //容量トータル表示

            InUnitExist.Clear();                     // 室内機が接続されているか(全ての室内機入力時チェックのため)
            // InUnitExist and the three counters are reset before the loop below fills them. Each
            // call therefore recounts from scratch instead of adding to the previous data set's
            // totals.
            InUnit_TotalHP_Num = 0.0;                // 室内機容量の合計
            InUnit_Connect_Num = 0;                  // 接続されている室内機数
            InUnit_Run_Num = 0;                      // 運転中の室内機数

            // 室内機の台数を取得
            for (int i = 0; i < 128; i++) {
                // Same 1-based mapping as the button loop: slot i is indoor unit i + 1.
                int id = i + 1;

                // The layout family is chosen from the HeatRecovery value of outdoor unit 1 in
                // UnitDataSet[UnitDataSet.Count - 1]. Any value other than 1 takes the plain
                // branch. A value of 1 takes the HR branch, with its own base image, margins, pipe
                // images and FS unit images.
                if (UnitDataSet[UnitDataSet.Count - 1].OutDoorData_get(unitNo: 1).HeatRecovery != 1)
                {
                    // Both layout branches set the same six label margins: kind, type, PMV, TC1,
                    // TC2 and TCJ. Switching between the plain and HR layouts on a later refresh
                    // therefore never leaves a margin from the other layout behind.
                    BindInUnitCycleInfoList[i].BASE_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_BASE_HP_Image;//基板画像
                    BindInUnitCycleInfoList[i].EXCHANGER_FanIn_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_EXCHANGER_FanIn_Image;
                    // Tab2 ﾂｲｶ(2019/09/27)
                    Tab2_In_KindInfo[i].Margin  = new Thickness(6, 15, 0, 0);
                    Tab2_In_TypeInfo[i].Margin  = new Thickness(6, 25, 0, 0);
                    Tab2_In_PMV[i].Margin       = new Thickness(0,56, 97, 0);
                    Tab2_In_TC1[i].Margin       = new Thickness(97, 83, 0, 0);
                    Tab2_In_TC2[i].Margin       = new Thickness(0, 77, 96, 0);
                    Tab2_In_TCJ[i].Margin       = new Thickness(0, 86, 96, 0);

                    // Outdoor unit 1's drive and heat flags select heating, cooling or stopped
                    // images for every indoor slot. The strings are compared exactly, so any value
                    // other than "ON", including null, counts as off.
                    if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).DRIVE_MODE_DRIVE_strval == "ON")
                    {
                        if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).DRIVE_MODE_HEAT_strval == "ON")
                        {
                            // The _End variant is used for every fifth slot and for the last slot.
                            // Id 7 gets the normal base image, ids 10 and 125 get the _End image,
                            // and id 128 gets the _End image too even though it is not a multiple
                            // of five.
                            if ((id % 5 != 0) && (id != 128))
                            {
                                BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Heat;
                            }
                            else
                            {
                                BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Heat_End;
                            }
                            // Pipe images follow the same mode as the base image; the T and L
                            // versions are both stored for each slot.
                            BindInUnitCycleInfoList[i].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_T_Image_HEAT;
                            BindInUnitCycleInfoList[i].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_L_Image_HEAT;
                        }
                        else
                        {
                            if ((id % 5 != 0) && (id != 128))
                            {
                                BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Cool;
                            }
                            else
                            {
                                BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Cool_End;
                            }
                            BindInUnitCycleInfoList[i].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_T_Image_COOL;
                            BindInUnitCycleInfoList[i].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_L_Image_COOL;
                        }
                    }
                    else
                    {
                        // Stopped case: when the drive flag is not exactly "ON", the heat flag is
                        // not consulted at all. The Off images are used, with the same every-fifth
                        // and last-slot rule for the _End variant.
                        if ((id % 5 != 0) && (id != 128))
                        {
                            BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Off;
                        }
                        else
                        {
                            BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Off_End;
                        }
                        BindInUnitCycleInfoList[i].TAB2_PIPE_T_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_T_Image_OFF;
                        BindInUnitCycleInfoList[i].TAB2_PIPE_L_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_L_Image_OFF;
                    }
                    BindInUnitCycleInfoList[i].TAB2_InUnit_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_InUnit_Image;//室内機表示
                    // In the plain layout all three FS unit images are set to the fixed file name
                    // No_Image.png. This replaces any FS unit images that the HR branch stored for
                    // this slot on an earlier refresh.
                    BindInUnitCycleInfoList[i].TAB2_FSUnit_Base_Image      = "No_Image.png";
                    BindInUnitCycleInfoList[i].TAB2_FSUnit_Left_Image      = "No_Image.png";
                    BindInUnitCycleInfoList[i].TAB2_FSUnit_Right_Image     = "No_Image.png";
                }
                else
                {
                    // HR layout: BASE_Image comes from C_BASE_HR_Image, while the fan-in exchanger
                    // image comes from the same property as in the plain branch.
                    BindInUnitCycleInfoList[i].BASE_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_BASE_HR_Image;//基板画像
                    BindInUnitCycleInfoList[i].EXCHANGER_FanIn_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_EXCHANGER_FanIn_Image;
                    // Tab2 ﾂｲｶ(2019/09/27)
                    Tab2_In_KindInfo[i].Margin  = new Thickness(3 , 25, 0, 0);
                    Tab2_In_TypeInfo[i].Margin  = new Thickness(3 , 35, 0, 0);
                    Tab2_In_PMV[i].Margin       = new Thickness(0 , 54, 110, 0);
                    Tab2_In_TC1[i].Margin       = new Thickness(97, 68, 0  , 0);
                    Tab2_In_TC2[i].Margin       = new Thickness(0 , 65, 110, 0);
                    Tab2_In_TCJ[i].Margin       = new Thickness(0 , 77, 110, 0);
                    
                    if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).DRIVE_MODE_DRIVE_strval == "ON")
                    {
                        // In the HR layout, a running system with FlexMode 2 uses the combined
                        // Cool_or_heat images and skips the heat flag. Any other FlexMode falls
                        // back to the heat flag, and anything but "ON" there means the cooling
                        // images.
                        if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).FlexMode != 2)
                        {
                            if ( UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).DRIVE_MODE_HEAT_strval == "ON")
                            {                        
                                if ((id % 5 != 0) && (id != 128))
                                {
                                    BindInUnitCycleInfoList[i].TAB2_BASE_Image           = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Heat_HR;
                                }
                                else
                                {
                                    BindInUnitCycleInfoList[i].TAB2_BASE_Image           = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Heat_End_HR;
                                }
                                BindInUnitCycleInfoList[i].TAB2_PIPE_T_Image             = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_T_Image_HEAT_HR;
                                BindInUnitCycleInfoList[i].TAB2_PIPE_L_Image             = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_L_Image_HEAT_HR;
                                // In the HR heating and cooling branches, the PMVD and PMVS images
                                // are also set, from the all-heat or all-cool set matching the
                                // mode.
                                BindInUnitCycleInfoList[i].PMVD_Image                    = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_PMVD_Image_All_Heat;
                                BindInUnitCycleInfoList[i].PMVS_Image                    = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_PMVS_Image_All_Heat;
                            }
                            else
                            {
                                if ((id % 5 != 0) && (id != 128))
                                {
                                    BindInUnitCycleInfoList[i].TAB2_BASE_Image           = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Cool_HR;
                                }
                                else
                                {
                                    BindInUnitCycleInfoList[i].TAB2_BASE_Image           = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Cool_End_HR;
                                }
                                BindInUnitCycleInfoList[i].TAB2_PIPE_T_Image             = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_T_Image_COOL_HR;
                                BindInUnitCycleInfoList[i].TAB2_PIPE_L_Image             = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_L_Image_COOL_HR;
                                BindInUnitCycleInfoList[i].PMVD_Image                    = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_PMVD_Image_All_Cool;
                                BindInUnitCycleInfoList[i].PMVS_Image                    = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_PMVS_Image_All_Cool;
                            }
                        }
                        else
                        {
                            // FlexMode 2 uses one combined image set regardless of the heat flag,
                            // still applying the _End rule for every fifth slot and the last slot.
                            if ((id % 5 != 0) && (id != 128))
                            {
                                BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Cool_or_heat_HR;
                            }
                            else
                            {
                                BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Cool_or_heat_End_HR;
                            }
                            BindInUnitCycleInfoList[i].TAB2_PIPE_T_Image             = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_T_Image_COOL_or_HEAT_HR;
                            BindInUnitCycleInfoList[i].TAB2_PIPE_L_Image             = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_T_Image_COOL_or_HEAT_HR;
                            BindInUnitCycleInfoList[i].PMVD_Image                    = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_PMVD_Image_All_Heat;
                            BindInUnitCycleInfoList[i].PMVS_Image                    = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_PMVS_Image_All_Cool;
                        }
                    }
                    else
                    {
                        // Stopped HR case: the Off_HR images are used with the same _End rule, and
                        // FlexMode is not consulted while the drive flag is not "ON".
                        if ((id % 5 != 0) && (id != 128))
                        {
                            BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Off_HR;
                        }
                        else
                        {
                            BindInUnitCycleInfoList[i].TAB2_BASE_Image = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_BASE_Image_Off_End_HR;
                        }
                        BindInUnitCycleInfoList[i].TAB2_PIPE_T_Image                = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_T_Image_OFF_HR;
                        BindInUnitCycleInfoList[i].TAB2_PIPE_L_Image                = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_PIPE_L_Image_OFF_HR;
                    }
                    // The HR layout takes its in-unit image and all three FS unit images from the
                    // unit's own data, where the plain layout uses the fixed placeholder name.
                    BindInUnitCycleInfoList[i].TAB2_InUnit_Image           = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_InUnit_Image_HR;
                    BindInUnitCycleInfoList[i].TAB2_FSUnit_Base_Image      = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_InUnit_FSUnit_Base;
                    BindInUnitCycleInfoList[i].TAB2_FSUnit_Left_Image      = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_InUnit_FSUnit_Left;
                    BindInUnitCycleInfoList[i].TAB2_FSUnit_Right_Image     = UnitDataSet[SelectedId].InDoorData_get(unitNo: id).C_TAB2_InUnit_FSUnit_Right_Para;
                }


                // From here on, the name and value pairs for the cycle diagram are copied for all
                // 128 slots, regardless of layout or of whether the unit is connected. The
                // visibility set further down decides whether they are shown.
                BindInUnitCycleInfoList[i].HP_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_HP_Num;
                BindInUnitCycleInfoList[i].KIND_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_KIND_Name;
                BindInUnitCycleInfoList[i].KIND_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_KIND_Num;
                BindInUnitCycleInfoList[i].TYPE_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_TYPE_Name;
                BindInUnitCycleInfoList[i].TYPE_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_TYPE_Num;
                BindInUnitCycleInfoList[i].MODE_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_MODE_Name;
                BindInUnitCycleInfoList[i].MODE_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_MODE_Num;
                BindInUnitCycleInfoList[i].REQ_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_REQ_Name;
                BindInUnitCycleInfoList[i].REQ_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_REQ_Num;
                BindInUnitCycleInfoList[i].CHECKCODE_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_CHECKCODE_Name;
                BindInUnitCycleInfoList[i].CHECKCODE_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_InUnit_CHECKCODE_Num;
                BindInUnitCycleInfoList[i].TC1_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TC1_Name;
                BindInUnitCycleInfoList[i].TC1_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TC1_Num;
                BindInUnitCycleInfoList[i].TC2_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TC2_Name;
                BindInUnitCycleInfoList[i].TC2_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TC2_Num;
                BindInUnitCycleInfoList[i].TCJ_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TCJ_Name;
                BindInUnitCycleInfoList[i].TCJ_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TCJ_Num;
                BindInUnitCycleInfoList[i].FAN_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_FAN_Num;
                BindInUnitCycleInfoList[i].PMV_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_PMV_Name;
                BindInUnitCycleInfoList[i].PMV_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_PMV_Num;
                BindInUnitCycleInfoList[i].TA_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TA_Name;
                BindInUnitCycleInfoList[i].TA_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TA_Num;
                BindInUnitCycleInfoList[i].TOA_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TOA_Name;
                BindInUnitCycleInfoList[i].TOA_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TOA_Num;
                BindInUnitCycleInfoList[i].TSA_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TSA_Name;
                BindInUnitCycleInfoList[i].TSA_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TSA_Num;
                BindInUnitCycleInfoList[i].TF_Name = UnitDataSet[SelectedId].InDoorData_get(id).C_TF_Name;
                BindInUnitCycleInfoList[i].TF_Num = UnitDataSet[SelectedId].InDoorData_get(id).C_TF_Num;


                // Connected units are remembered by zero-based slot index, not by address. With
                // indoor units 1, 3 and 4 connected, InUnitExist becomes [0, 2, 3] and
                // InUnit_Connect_Num ends at 3.
                if (UnitDataSet[SelectedId].InDoorData_get(id).IsValid == true) {           // 接続されている室内機を記憶
                    InUnitExist.Add(i);
                // New-style leak detectors count as connected but add nothing to the capacity
                // total. For every unit that does count, the HP text must parse as a number,
                // because double.Parse throws a FormatException otherwise.
                if ((UnitDataSet[SelectedId].InDoorData_get(id).Hp != null)&&
                    !(UnitDataSet[SelectedId].InDoorData_get(id).IsNewLeakDetector))
                    {
                        // Two connected units with HP "2.5" and "4.0" leave InUnit_TotalHP_Num at
                        // 6.5 after the loop.
                        InUnit_TotalHP_Num += double.Parse(UnitDataSet[SelectedId].InDoorData_get(id).HP);      // 室内機容量の合計
                    }
                    InUnit_Connect_Num++;                                                                       // 接続されている室内機数


                    //稼動している室内機数
                    if (UnitDataSet[SelectedId].InDoorData_get(id).Run == 1) {                                    // 運転中のときはカウントアップ
                        // Only a Run value of exactly 1 is counted as running; a connected unit
                        // with any other value still counts toward InUnit_Connect_Num.
                        InUnit_Run_Num++;
                    }


                //室内機数を表す表示
                    BindInUnitCycleInfoList[i].INUNITNUM = Visibility.Visible;
                    // A connected leak detector still shows its unit number but hides the detail
                    // area. Hidden keeps the detail's layout space reserved, whereas Collapsed
                    // would release it.
                    BindInUnitCycleInfoList[i].IN_UNIT_DETAIL = UnitDataSet[SelectedId].InDoorData_get(id).IsNewLeakDetector ?
                                                                Visibility.Hidden : Visibility.Visible;
                }
                else
                {
                    //室内機数を表す表示
                    BindInUnitCycleInfoList[i].INUNITNUM = Visibility.Collapsed;
                    // An unconnected slot collapses the unit-number element so that it takes no
                    // space, while the detail element is only hidden and still reserves its space.
                    BindInUnitCycleInfoList[i].IN_UNIT_DETAIL = Visibility.Hidden;
                }
            }

            // Each label is written only when its element exists. When it is null, the computed
            // total is still kept in the field for other code in the class.
            if (InUnit_TotalHP_Num_Label != null)           // 室内機容量合計
            {
                // Format "F" is fixed-point with the culture's default number of decimals,
                // typically two, so 6.5 shows as "6.50" and an empty system as "0.00".
                InUnit_TotalHP_Num_Label.Content = InUnit_TotalHP_Num.ToString("F");
            }
            if (InUnit_Connect_Num_Label != null)           // 室内機接続数
            {
                // The integer is boxed into Content, and the label displays its text form, for
                // example 3.
                InUnit_Connect_Num_Label.Content = InUnit_Connect_Num;
            }
            if (InUnit_Run_Num_Label != null)               // 室内機運転数
            {
                InUnit_Run_Num_Label.Content = InUnit_Run_Num; 
            }

            //OutUnit                              // 室外機情報の更新
            {
                // Outdoor totals are zeroed here and accumulated in the outdoor loop below. They
                // are final only once that loop finishes, which is why the outdoor labels are
                // written after it.
                OutUnit_TotalHP_Num = 0.0;               // 室外機容量の合計
                OutUnit_Connect_Num = 0;                 // 室外機数
            }

            // The auto change button and the slider range are updated only when both elements
            // exist. If either is null, neither is touched on this refresh.
            if (( AutoChangeButton != null )   &&
                ( InUnitSlider     != null ))
            {
                // The button's content is bound OneWay to the UI02_0870 entry of
                // ResourceService.Current, so its text follows that resource object instead of
                // being a fixed string. A new binding replaces the old one on every refresh.
                Binding myBind_AutoChangeButton = new Binding();
                myBind_AutoChangeButton.Source = ResourceService.Current;
                myBind_AutoChangeButton.Mode = BindingMode.OneWay;
                myBind_AutoChangeButton.Path = new PropertyPath("Resources.UI02_0870");
                AutoChangeButton.SetBinding( ContentProperty  // 自動切替ボタンはここで呼んだ方がバグが出ない
                                           , myBind_AutoChangeButton);

                // autostart is set to the current time and f_auto is cleared on every refresh
                // where both elements exist, so both values depend on when this method last ran.
                autostart   = DateTime.Now;
                f_auto      = false;
                // One slider position per connected indoor unit. Three connected units give
                // Maximum 2, so with Minimum 0 there are positions 0, 1 and 2, the same count as
                // the entries in InUnitExist. With no connected units, the assigned Maximum is -1.
                InUnitSlider.Maximum   = InUnitExist.Count - 1;
                if( InUnitSlider.Maximum < InUnitSlider.Value )
                {
                    InUnitSlider.Value = InUnitSlider.Minimum;
                }
            }
            // Outdoor slots 1 to 5 again, this time filling the cycle-info list. The layout family
            // is chosen from the same HeatRecovery value as in the indoor cycle loop.
            for (int i = 0; i < 5; i++)
            {
                int id = i + 1;

                // Only five images differ between the two branches: the base image, the TAB2 base
                // image and the three TAB2 pipe images. The exchanger, fan and compressor images
                // come from the same properties in both.
                if (UnitDataSet[UnitDataSet.Count - 1].OutDoorData_get(unitNo: 1).HeatRecovery != 1)
                {
                    //TAB2
                    BindOutUnitCycleInfoList[i].BASE_Image               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_BASE_Image;//基板画像
                    BindOutUnitCycleInfoList[i].TAB2_BASE_Image          = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_BASE_Image;
                    BindOutUnitCycleInfoList[i].TAB2_PIPE_T_Image        = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_PIPE_T_Image_HP;
                    BindOutUnitCycleInfoList[i].TAB2_PIPE_L_Image        = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_PIPE_L_Image_HP;
                    BindOutUnitCycleInfoList[i].TAB2_PIPE_TOP_Image      = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_PIPE_TOP_Image_HP;
                    BindOutUnitCycleInfoList[i].EXCHANGER_FanOut1_Image  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER_FanOut1_Image;
                    BindOutUnitCycleInfoList[i].EXCHANGER_FanOut2_Image  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER_FanOut2_Image;
                    BindOutUnitCycleInfoList[i].EXCHANGER2_1_Image       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER2_1_Image;
                    BindOutUnitCycleInfoList[i].EXCHANGER2_2_Image       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER2_2_Image;
                    BindOutUnitCycleInfoList[i].EXCHANGER4_1_Image       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER4_1_Image;
                    BindOutUnitCycleInfoList[i].EXCHANGER4_2_Image       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER4_2_Image;
                    BindOutUnitCycleInfoList[i].EXCHANGER4_3_Image       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER4_3_Image;
                    BindOutUnitCycleInfoList[i].TAB2_EXCHANGER1_Image    = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_EXCHANGER_1_Image_HR;
                    BindOutUnitCycleInfoList[i].TAB2_EXCHANGER2_Image    = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_EXCHANGER_2_Image_HR;
                    BindOutUnitCycleInfoList[i].TAB2_EXCHANGER3_Image    = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_EXCHANGER_3_Image_HR;
                    BindOutUnitCycleInfoList[i].CMP1_1_Image             = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_CMP1_1_Image;
                    BindOutUnitCycleInfoList[i].CMP1_2_Image             = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_CMP1_2_Image;
                    BindOutUnitCycleInfoList[i].CMP2_2_Image             = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_CMP2_2_Image;
                }
                else
                {
                    //TAB2
                    BindOutUnitCycleInfoList[i].BASE_Image               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_BASE_Image_HR;//基板画像（HR）
                    BindOutUnitCycleInfoList[i].TAB2_BASE_Image          = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_BASE_Image_HR;
                    BindOutUnitCycleInfoList[i].TAB2_PIPE_T_Image        = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_PIPE_T_Image_HR;
                    BindOutUnitCycleInfoList[i].TAB2_PIPE_L_Image        = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_PIPE_L_Image_HR;
                    BindOutUnitCycleInfoList[i].TAB2_PIPE_TOP_Image      = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_PIPE_TOP_Image_HR;
                    BindOutUnitCycleInfoList[i].EXCHANGER_FanOut1_Image  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER_FanOut1_Image;
                    BindOutUnitCycleInfoList[i].EXCHANGER_FanOut2_Image  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER_FanOut2_Image;
                    BindOutUnitCycleInfoList[i].EXCHANGER2_1_Image       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER2_1_Image;
                    BindOutUnitCycleInfoList[i].EXCHANGER2_2_Image       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER2_2_Image;
                    BindOutUnitCycleInfoList[i].EXCHANGER4_1_Image       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER4_1_Image;
                    BindOutUnitCycleInfoList[i].EXCHANGER4_2_Image       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER4_2_Image;
                    BindOutUnitCycleInfoList[i].EXCHANGER4_3_Image       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_EXCHANGER4_3_Image;
                    BindOutUnitCycleInfoList[i].TAB2_EXCHANGER1_Image    = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_EXCHANGER_1_Image_HR;
                    BindOutUnitCycleInfoList[i].TAB2_EXCHANGER2_Image    = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_EXCHANGER_2_Image_HR;
                    BindOutUnitCycleInfoList[i].TAB2_EXCHANGER3_Image    = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_EXCHANGER_3_Image_HR;
                    BindOutUnitCycleInfoList[i].CMP1_1_Image             = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_CMP1_1_Image;
                    BindOutUnitCycleInfoList[i].CMP1_2_Image             = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_CMP1_2_Image;
                    BindOutUnitCycleInfoList[i].CMP2_2_Image             = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_CMP2_2_Image;
                }

                // The name and value pairs below are copied for all five slots whether or not the
                // unit is valid. COMBOITEM and OUTUNITNUM further down control whether the slot is
                // shown.
                BindOutUnitCycleInfoList[i].HP_Name                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_HP_Name;
                BindOutUnitCycleInfoList[i].HP_Num                   = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_HP_Num;
                BindOutUnitCycleInfoList[i].OUTUNIT_HP_Name          = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_OutUnit_SYSHP_Name;
                BindOutUnitCycleInfoList[i].OUTUNIT_HP_Num           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_OutUnit_SYSHP_Num;
                BindOutUnitCycleInfoList[i].OUTUNIT_CHECKCODE_Name             = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_OutUnit_CHECKCODE_Name;
                BindOutUnitCycleInfoList[i].OUTUNIT_CHECKCODE_Num              = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_OutUnit_CHECKCODE_Num;
                BindOutUnitCycleInfoList[i].OUTUNIT_NORTICECODE_Name           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_OutUnit_NORTICECODE_Name;
                BindOutUnitCycleInfoList[i].OUTUNIT_NORTICECODE_Num            = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_OutUnit_NORTICECODE_Num;
                BindOutUnitCycleInfoList[i].TL3_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TL3_Name;
                BindOutUnitCycleInfoList[i].TL3_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TL3_Num;
                BindOutUnitCycleInfoList[i].TO_Name                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TO_Name;
                BindOutUnitCycleInfoList[i].TO_Num                   = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TO_Num;
                BindOutUnitCycleInfoList[i].PMV4_Name                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV4_Name;
                BindOutUnitCycleInfoList[i].PMV4_Num                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV4_Num;
                BindOutUnitCycleInfoList[i].PMV5_Name                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV5_Name;
                BindOutUnitCycleInfoList[i].PMV5_Num                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV5_Num;
                BindOutUnitCycleInfoList[i].PMV5_2_Name              = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV5_2_Name;
                BindOutUnitCycleInfoList[i].PMV5_2_Num               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV5_2_Num;
                BindOutUnitCycleInfoList[i].PMV6_Name                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV6_Name;
                BindOutUnitCycleInfoList[i].PMV6_Num                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV6_Num;
                // The TAB2_ name and value pairs are separate data properties from the unprefixed
                // ones above, and both sets are copied on every refresh.
                BindOutUnitCycleInfoList[i].TAB2_PMV4_Name           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV4_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV4_Num            = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV4_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV5_Name           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV5_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV5_Num            = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV5_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV5_2_Name         = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV5_2_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV5_2_Num          = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV5_2_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV6_Name           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV6_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV6_Num            = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV6_Num;
                BindOutUnitCycleInfoList[i].TS3_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TS3_Name;
                BindOutUnitCycleInfoList[i].TS3_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TS3_Num;
                BindOutUnitCycleInfoList[i].TL1_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TL1_Name;
                BindOutUnitCycleInfoList[i].TL1_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TL1_Num;
                BindOutUnitCycleInfoList[i].TL2_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TL2_Name;
                BindOutUnitCycleInfoList[i].TL2_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TL2_Num;
                BindOutUnitCycleInfoList[i].TL2_2_Name               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TL2_2_Name;
                BindOutUnitCycleInfoList[i].TL2_2_Num                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TL2_2_Num;
                BindOutUnitCycleInfoList[i].PMV1_Name                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV1_Name;
                BindOutUnitCycleInfoList[i].PMV1_Num                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV1_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV1_Name           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV1_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV1_Num            = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV1_Num;
                BindOutUnitCycleInfoList[i].PMV2_Name                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV2_Name;
                BindOutUnitCycleInfoList[i].PMV2_Num                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV2_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV2_Name           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV2_1_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV2_Num            = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV2_1_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV2_2_Name         = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV2_2_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV2_2_Num          = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV2_2_Num;
                BindOutUnitCycleInfoList[i].PMV3_Name                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV3_Name;
                BindOutUnitCycleInfoList[i].PMV3_Num                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PMV3_Num;
                BindOutUnitCycleInfoList[i].TAB2_PMV3_Name           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV3_Name;
                BindOutUnitCycleInfoList[i].TAB2_PMV3_Num            = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_PMV3_Num;
                BindOutUnitCycleInfoList[i].FAN_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_FAN_Name;
                BindOutUnitCycleInfoList[i].FAN1_Num                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_FAN1_Num;
                BindOutUnitCycleInfoList[i].TAB2_OUT_FAN1_1_Name     = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_FAN1_1_Name;
                BindOutUnitCycleInfoList[i].TAB2_OUT_FAN1_1_Num      = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_FAN1_1_Num;
                BindOutUnitCycleInfoList[i].TE1_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TE1_Name;
                BindOutUnitCycleInfoList[i].TE1_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TE1_Num;
                BindOutUnitCycleInfoList[i].TE2_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TE2_Name;
                BindOutUnitCycleInfoList[i].TE2_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TE2_Num;
                BindOutUnitCycleInfoList[i].TE3_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TE3_Name;
                BindOutUnitCycleInfoList[i].TE3_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TE3_Num;
                BindOutUnitCycleInfoList[i].TG1_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TG1_Name;
                BindOutUnitCycleInfoList[i].TG1_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TG1_Num;
                BindOutUnitCycleInfoList[i].TG2_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TG2_Name;
                BindOutUnitCycleInfoList[i].TG2_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TG2_Num;
                BindOutUnitCycleInfoList[i].TG3_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TG3_Name;
                BindOutUnitCycleInfoList[i].TG3_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TG3_Num;
                BindOutUnitCycleInfoList[i].TS1_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TS1_Name;
                BindOutUnitCycleInfoList[i].TS1_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TS1_Num;
                BindOutUnitCycleInfoList[i].TS2_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TS2_Name;
                BindOutUnitCycleInfoList[i].TS2_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TS2_Num;
                BindOutUnitCycleInfoList[i].FOURWAY_Name             = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_FOURWAY_Name;
                BindOutUnitCycleInfoList[i].FOURWAY_Num              = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_FOURWAY_Num;
                BindOutUnitCycleInfoList[i].FOURWAY2_Name            = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_FOURWAY2_Name;
                BindOutUnitCycleInfoList[i].FOURWAY2_Num             = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_FOURWAY2_Num;
                BindOutUnitCycleInfoList[i].FOURWAY3_Name            = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_FOURWAY3_Name;
                BindOutUnitCycleInfoList[i].FOURWAY3_Num             = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_FOURWAY3_Num;
                BindOutUnitCycleInfoList[i].PS_Name                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PS_Name;
                BindOutUnitCycleInfoList[i].PS_Num                   = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PS_Num;
                BindOutUnitCycleInfoList[i].PD_Name                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PD_Name;
                BindOutUnitCycleInfoList[i].PD_Num                   = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_PD_Num;
                BindOutUnitCycleInfoList[i].SV3D_Name                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV3D_Name;
                BindOutUnitCycleInfoList[i].SV3D_Num                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV3D_Num;
                BindOutUnitCycleInfoList[i].SV2_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV2_Name;
                BindOutUnitCycleInfoList[i].SV2_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV2_Num;
                BindOutUnitCycleInfoList[i].SV7_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV7_Name;
                BindOutUnitCycleInfoList[i].SV7_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV7_Num;
                BindOutUnitCycleInfoList[i].SV3F_Name                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV3F_Name;
                BindOutUnitCycleInfoList[i].SV3F_Num                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV3F_Num;
                BindOutUnitCycleInfoList[i].SV5B_Name                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV5B_Name;
                BindOutUnitCycleInfoList[i].SV5B_Num                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV5B_Num;
                BindOutUnitCycleInfoList[i].HP1_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_HP1_Name;
                BindOutUnitCycleInfoList[i].HP1_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_HP1_Num;
                BindOutUnitCycleInfoList[i].HP2_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_HP2_Name;
                BindOutUnitCycleInfoList[i].HP2_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_HP2_Num;
                BindOutUnitCycleInfoList[i].TD1_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TD1_Name;
                BindOutUnitCycleInfoList[i].TD1_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TD1_Num;
                BindOutUnitCycleInfoList[i].TAB2_OUT_TD1_1_Name      = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_TD1_1_Name;
                BindOutUnitCycleInfoList[i].TAB2_OUT_TD1_1_Num       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_TD1_1_Num;
                BindOutUnitCycleInfoList[i].TAB2_OUT_TD1_2_Name      = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_TD1_2_Name;
                BindOutUnitCycleInfoList[i].TAB2_OUT_TD1_2_Num       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_OUT_TD1_2_Num;
                BindOutUnitCycleInfoList[i].TD2_Name                 = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TD2_Name;
                BindOutUnitCycleInfoList[i].TD2_Num                  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TD2_Num;
                BindOutUnitCycleInfoList[i].SV41_1_Name              = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV41_1_Name;
                BindOutUnitCycleInfoList[i].SV41_1_Num               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV41_1_Num;
                BindOutUnitCycleInfoList[i].SV41_2_Name              = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV41_2_Name;
                BindOutUnitCycleInfoList[i].SV41_2_Num               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV41_2_Num;
                BindOutUnitCycleInfoList[i].SV42_2_Name              = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV42_2_Name;
                BindOutUnitCycleInfoList[i].SV42_2_Num               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_SV42_2_Num;
                BindOutUnitCycleInfoList[i].CMP1_1_Name              = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_CMP1_1_Name;
                BindOutUnitCycleInfoList[i].CMP1_1_Num               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_CMP1_1_Num;
                BindOutUnitCycleInfoList[i].CMP1_2_Name              = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_CMP1_2_Name;
                BindOutUnitCycleInfoList[i].CMP1_2_Num               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_CMP1_2_Num;
                BindOutUnitCycleInfoList[i].CMP2_2_Name              = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_CMP2_2_Name;
                BindOutUnitCycleInfoList[i].CMP2_2_Num               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_CMP2_2_Num;
                BindOutUnitCycleInfoList[i].TK1_1_Name               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TK1_1_Name;
                BindOutUnitCycleInfoList[i].TK1_1_Num                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TK1_1_Num;
                BindOutUnitCycleInfoList[i].TK1_2_Name               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TK1_2_Name;
                BindOutUnitCycleInfoList[i].TK1_2_Num                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TK1_2_Num;
                BindOutUnitCycleInfoList[i].TK2_2_Name               = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TK2_2_Name;
                BindOutUnitCycleInfoList[i].TK2_2_Num                = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TK2_2_Num;
                // The TAB2 compressor image and number pairs come straight from the data object.
                // Nothing here depends on CMP2_Exist, which only affects the button list's TwoComp
                // flag.
                BindOutUnitCycleInfoList[i].TAB2_CMP1_1_Image        = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_CMP1_1_Image;
                BindOutUnitCycleInfoList[i].TAB2_CMP1_1_No           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_CMP1_1_No;
                BindOutUnitCycleInfoList[i].TAB2_CMP1_2_Image        = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_CMP1_2_Image;
                BindOutUnitCycleInfoList[i].TAB2_CMP1_2_No           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_CMP1_2_No;
                BindOutUnitCycleInfoList[i].TAB2_CMP2_2_Image        = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_CMP2_2_Image;
                BindOutUnitCycleInfoList[i].TAB2_CMP2_2_No           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_CMP2_2_No;
                BindOutUnitCycleInfoList[i].FOURWAY_Image            = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_FOURWAY_Image;
                BindOutUnitCycleInfoList[i].FOURWAY2_Image           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_FOURWAY2_Image;
                BindOutUnitCycleInfoList[i].FOURWAY3_Image           = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_FOURWAY3_Image;
                BindOutUnitCycleInfoList[i].TAB2_FOURWAY_Image       = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_FOURWAY_Image;
                BindOutUnitCycleInfoList[i].TAB2_FOURWAY2_Image      = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_FOURWAY2_Image;
                BindOutUnitCycleInfoList[i].TAB2_FOURWAY3_Image      = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_FOURWAY3_Image;
                BindOutUnitCycleInfoList[i].TAB2_PMVD_PMVS_Image     = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).C_TAB2_PMVD_PMVS_Image;

                //容量トータルの表示
                if (UnitDataSet[SelectedId].OutDoorData_get(id).IsValid == true) {
                    // A valid outdoor unit with Hp set adds its parsed HP text to the total, and
                    // that text must parse as a number because double.Parse throws a
                    // FormatException otherwise. A valid unit with null Hp still counts as
                    // connected.
                    if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).Hp != null)
                    {
                        // Valid units 1 and 2 with HP "10" and "8" give OutUnit_TotalHP_Num 18 and
                        // OutUnit_Connect_Num 2 once the loop ends.
                        OutUnit_TotalHP_Num += double.Parse(UnitDataSet[SelectedId].OutDoorData_get(id).HP);
                    }
                    OutUnit_Connect_Num++;
                    // The combo item and the unit number are visible only for valid slots and
                    // collapsed otherwise, so unconnected outdoor slots take no space.
                    BindOutUnitCycleInfoList[i].COMBOITEM = Visibility.Visible;
                    BindOutUnitCycleInfoList[i].OUTUNITNUM = Visibility.Visible;
                    
                }
                else
                {
                    BindOutUnitCycleInfoList[i].COMBOITEM = Visibility.Collapsed;
                    BindOutUnitCycleInfoList[i].OUTUNITNUM = Visibility.Collapsed;
                }

                // Tab2 
                {
                    // The connection text comes from outdoor unit 1 on every pass of this loop.
                    // When unit 1 is not valid, the text box keeps whatever it showed before.
                    if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).IsValid == true)
                    {
                        CenterConnected_TextBox.Text  = UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).CONNECT_strval;

                    }
                    // 室外機名称
                    BindOutUnitCycleInfoList[i].No = UnitDataSet[SelectedId].OutDoorData_get(unitNo: id).NO;

                    #region 配管情報                    
                    // 配管表示の分岐（t分岐配管 or 末端配管）
                    Binding myBind_No = new Binding();
                    // A fresh binding is built for each slot on every refresh, with the slot's
                    // cycle-info object as its source, so the path chosen below replaces the
                    // previous one.
                    myBind_No.Source = BindOutUnitCycleInfoList[i];
                    bool isNoExistNext = false;
                    // Looks ahead for any valid slot after this one. With valid slots 1, 2 and 4,
                    // slot 2 finds slot 4 and gets the T pipe, and slot 4 finds nothing and gets
                    // the L pipe. The empty slot 3 also gets the T pipe, because slot 4 follows
                    // it.
                    for (int j = i + 1; j < 5; j++)
                    {
                        if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: (j+1)).IsValid == true)
                        {
                            isNoExistNext = true;
                        }
                    };
                    // The T image is used where more units follow and the L image where none do,
                    // so only the last valid slot and any empty slots after it get L.
                    if (isNoExistNext == true)
                    {
                        myBind_No.Path = new PropertyPath("TAB2_PIPE_T_Image");
                    }
                    else
                    {
                        myBind_No.Path = new PropertyPath("TAB2_PIPE_L_Image");
                    }

                    // The image value passes through SycleImageConverter before it reaches
                    // Image.Source. With OneWay, later changes to the bound property on the same
                    // source object can update the image without rebinding, provided that object
                    // raises change notifications.
                    myBind_No.Converter = new SycleImageConverter();
                    myBind_No.Mode = BindingMode.OneWay;
                    Tab2_Out_Pipe_Image[i].SetBinding(System.Windows.Controls.Image.SourceProperty, myBind_No);
                    #endregion
                }
            }
            // 室外機：HP
            if (OutUnit_TotalHP_Label != null) // 室外機容量合計
            {
                // Uses the default ToString instead of the "F" format used for the indoor total,
                // so 18.0 shows as "18" and 18.5 as "18.5".
                OutUnit_TotalHP_Label.Content = OutUnit_TotalHP_Num.ToString();
            }
            // 室外機：台数
            if (OutUnit_Connect_Label != null)   // 室外機接続数 
            {
                OutUnit_Connect_Label.Content = OutUnit_Connect_Num;
            }


            //室外機：モード文字列
            if (OutUnit_ModeLabel != null) // 安定化制御の表示
            {
                // The mode label is chosen entirely from outdoor unit 1. A drive string of "OFF"
                // shows UI23_0207, FlexMode 2 or 5 chooses by DriveMode, and any other FlexMode
                // chooses by the heat and cool flags. The test is for exactly "OFF", so null or
                // any other drive string goes on to the FlexMode checks.
                if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).DRIVE_MODE_DRIVE_strval == "OFF")
                {               // 停止モード
                    Binding myBind_OutUnit_ModeLabel = new Binding();
                    myBind_OutUnit_ModeLabel.Source = ResourceService.Current;
                    myBind_OutUnit_ModeLabel.Mode = BindingMode.OneWay;
                    myBind_OutUnit_ModeLabel.Path = new PropertyPath("Resources.UI23_0207");
                    OutUnit_ModeLabel.SetBinding( ContentProperty
                                                , myBind_OutUnit_ModeLabel);
                }
                else if ((UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).FlexMode  == 2)
                       ||(UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).FlexMode  == 5))
                {               // 安定化制御（スポット冷房・急速冷却・除霜）
                    // DriveMode 132 selects the UI02_0874_2 text and 136 selects the UI02_0875_2
                    // text. Any other value under these two FlexModes leaves the label empty.
                    if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).DriveMode == 132)
                    {
                        Binding myBind_OutUnit_ModeLabel = new Binding();
                        myBind_OutUnit_ModeLabel.Source = ResourceService.Current;
                        myBind_OutUnit_ModeLabel.Mode = BindingMode.OneWay;
                        myBind_OutUnit_ModeLabel.Path = new PropertyPath("Resources.UI02_0874_2");
                        OutUnit_ModeLabel.SetBinding( ContentProperty
                                                    , myBind_OutUnit_ModeLabel);
                    }
                    // マルチ用冷暖表示変更
                    else if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).DriveMode == 136)
                    {
                        Binding myBind_OutUnit_ModeLabel = new Binding();
                        myBind_OutUnit_ModeLabel.Source = ResourceService.Current;
                        myBind_OutUnit_ModeLabel.Mode = BindingMode.OneWay;
                        myBind_OutUnit_ModeLabel.Path = new PropertyPath("Resources.UI02_0875_2");
                        OutUnit_ModeLabel.SetBinding( ContentProperty
                                                    , myBind_OutUnit_ModeLabel);
                    }
                    else
                    {
                        // Assigning Content directly replaces a binding set on an earlier refresh,
                        // which is what lets the empty text take effect. The bound branches create
                        // a new binding each time they run.
                        OutUnit_ModeLabel.Content = "";
                    }
                }
                else
                {
                    // Heat is checked before cool, so when both flags read "ON" the heating text
                    // is shown.
                    if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).DRIVE_MODE_HEAT_strval == "ON")
                    {
                        Binding myBind_OutUnit_ModeLabel = new Binding();
                        myBind_OutUnit_ModeLabel.Source = ResourceService.Current;
                        myBind_OutUnit_ModeLabel.Mode = BindingMode.OneWay;
                        myBind_OutUnit_ModeLabel.Path = new PropertyPath("Resources.UI02_0875");
                        OutUnit_ModeLabel.SetBinding( ContentProperty
                                                    , myBind_OutUnit_ModeLabel);
                    }
                    else if (UnitDataSet[SelectedId].OutDoorData_get(unitNo: 1).DRIVE_MODE_COOL_strval == "ON")
                    {
                        Binding myBind_OutUnit_ModeLabel = new Binding();
                        myBind_OutUnit_ModeLabel.Source = ResourceService.Current;
                        myBind_OutUnit_ModeLabel.Mode = BindingMode.OneWay;
                        myBind_OutUnit_ModeLabel.Path = new PropertyPath("Resources.UI02_0874");
                        OutUnit_ModeLabel.SetBinding( ContentProperty
                                                    , myBind_OutUnit_ModeLabel);
                    }
                    else
                    {
                        // When neither flag is "ON" while running outside FlexMode 2 and 5, the
                        // label is cleared in the same way as above.
                        OutUnit_ModeLabel.Content = "";
                    }
                }
            }

            // Called only after the bound lists, totals and labels above are filled, so it sees
            // this refresh's values.
            UpdateSystemDataDispInfo(); // やり方 2 の処理
            // やり方 3 での処理                
            if ((   DataSystemTab           == true) ||         // システムデータ詳細
                (InUnitSelectedCheck()      == true) ||         // TAB1
                (Tab2_In_ButtonSelectedCheck() == true))        // TAB2
            {
                // The conditions are joined with ||, which short-circuits: once DataSystemTab is
                // true, neither selection check is called. When all three are false, InUnitUpdate
                // does not run on this refresh.
                InUnitUpdate();                                 // TAB1・TAB2・システムデータ詳細を更新
            }

            // f_CycleSW is inverted just before the click handler is invoked directly with a null
            // sender and null arguments. The handler therefore starts from the opposite of the
            // flag's value on entry to this step.
            f_CycleSW = !f_CycleSW;
            Cycle_SW_Click(null, null);          // 液４色表示更新

            // Receives the same SelectedId used throughout, after all display data for that data
            // set has been written.
            ControlInit2(SelectedId);               // システムデータの入力可否状態の切替

            // Runs last, after the outdoor cycle list, the totals and the pipe bindings above have
            // been rebuilt.
            OutUnitDetailUpdate();                  // 外部機詳細更新
        }
    }
}

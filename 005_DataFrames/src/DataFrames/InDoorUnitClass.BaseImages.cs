/*
 * Maps the indoor unit's current readings (validity, run command, actual run mode, fan, thermo
 * state, leak-detector flag and PMV values) to image file names for display. Each getter reads
 * those members on every call, stores nothing and returns only a file name. Most getters share one
 * cascade: invalid data first, then the run command, then a switch on RealRun. Some then let the
 * leak-detector flag override the result. The variants differ by file-name suffix and by whether
 * Fan or ThermoOn refine the mode image, while the FS unit getters compare the PMV values instead
 * of the mode.
 */
using System;
using DataFrames;

namespace DataFrames
{
    public partial class InDoorUnitClass : Frame
    {
        #region [Enumeration]

        /// <summary>
        /// Fixed file names exposed as get-only properties; each is set by its initializer when the
        /// instance is built and nothing in this class changes it.
        /// </summary>
        public string C_TAB2_BASE_Image_Cool_or_heat_End_HR_SHRM_u { get; } = "Tab2_InUnit_Base_Cool_or_heat_End_HR_shrm_u.png";
        public string C_TAB2_BASE_Image_Off_End { get; } = "Tab2_InUnit_Base_Off_End.png";
        public string C_TAB2_BASE_Image_Off_End_HR { get; } = "Tab2_InUnit_Base_Off_End_HR.png";
        public string C_TAB2_BASE_Image_Off_End_HR_SHRM_u { get; } = "Tab2_InUnit_Base_Off_End_HR_shrm_u.png";

        /// <summary>
        /// Checks run in a fixed order and the first match wins. Only IsValid exactly true passes
        /// the first test, and only Run exactly 1 passes the second. So a null in either shows the
        /// no-image or stop picture rather than reaching the mode switch.
        /// </summary>
        public string C_BASE_Image {
            get {

                // Stays empty when Run is 1 but RealRun is null, since no branch below assigns it;
                // only the leak-detector step can still replace it.
                string strGraph = "";

                //取得データが正常でない場合
                if ( IsValid == false || IsValid == null) {

                    strGraph = "No_Image.png";
                }
                //運転指令がOFFの場合
                else if (Run == null || Run != 1) {

                    //基盤画像
                    strGraph = "base_InUnit_stop.png";
                }
                //運転指令がON
                else if (RealRun != null) {
                    // Mode codes are grouped as 0 none, 2/4/6 cooling, 1/5 heating and 3 fan, and
                    // any other code falls to default. For example, IsValid true, Run 1 and
                    // RealRun 4 give base_InUnit_cool.png.
                    switch (RealRun) {
                        case 0:
                            strGraph = "No_Image.png";
                            break;
                        //冷房
                        case 2:
                        case 4:
                        case 6:
                            //基盤画像
                            strGraph = "base_InUnit_cool.png";

                            break;
                        //暖房
                        case 1:
                        case 5:
                            //基盤画像
                            strGraph = "base_InUnit_heat.png";

                            break;
                        //送風
                        case 3:
                            //基盤画像
                            strGraph = "base_InUnit_fan.png";

                            break;
                        default:
                            strGraph = "No_Image.png";
                            break;

                    }
                }

                // Runs after every branch, so a true IsNewLeakDetector replaces any earlier
                // choice, including the invalid-data and stop images, and also the empty result.
                if (IsNewLeakDetector) {
                        strGraph = "base_InUnit_null.png";
                    }


                return strGraph;
            }
        }
        /// <summary>
        /// Same cascade and mode grouping as C_BASE_Image, with _HP file names; invalid data, mode
        /// 0 and unknown modes all share No_Image.png.
        /// </summary>
        public string C_BASE_HP_Image {
            get {

                string strGraph = "";

                //取得データが正常でない場合
                if (IsValid == false || IsValid == null) {

                    strGraph = "No_Image.png";
                }
                //運転指令がOFFの場合
                else if (Run == null || Run != 1) {

                    //基盤画像
                    strGraph = "base_InUnit_stop_HP.png";
                }
                //運転指令がON
                else if (RealRun != null) {
                    switch (RealRun) {
                        case 0:
                            strGraph = "No_Image.png";
                            break;
                        //冷房
                        case 2:
                        case 4:
                        case 6:
                            //基盤画像
                            strGraph = "base_InUnit_cool_HP.png";

                            break;
                        //暖房
                        case 1:
                        case 5:
                            //基盤画像
                            strGraph = "base_InUnit_heat_HP.png";

                            break;
                        //送風
                        case 3:
                            //基盤画像
                            strGraph = "base_InUnit_fan_HP.png";

                            break;
                        default:
                            strGraph = "No_Image.png";
                            break;

                    }
                }

                // Applies regardless of the branch taken above, so invalid data with the flag set
                // still yields base_InUnit_null_HP.png.
                if (IsNewLeakDetector) {
                    strGraph = "base_InUnit_null_HP.png";
                }

                return strGraph;
            }
        }
        /// <summary>
        /// Invalid data and mode 0 give Tab2_InUnit_None_HR.png here, while an unlisted mode code
        /// falls to the plain No_Image.png, so those cases show different pictures.
        /// </summary>
        public string C_BASE_HR_Image {
            get {

                string strGraph = "";

                //取得データが正常でない場合
                if (IsValid == false || IsValid == null) {

                    strGraph = "Tab2_InUnit_None_HR.png";
                }
                //運転指令がOFFの場合
                else if (Run == null || Run != 1) {

                    //基盤画像
                    strGraph = "base_InUnit_stop_HR.png";
                }
                //運転指令がON
                else if (RealRun != null) {
                    switch (RealRun) {
                        case 0:
                            strGraph = "Tab2_InUnit_None_HR.png";
                            break;
                        //冷房
                        case 2:
                        case 4:
                        case 6:
                            //基盤画像
                            strGraph = "base_InUnit_cool_HR.png";

                            break;
                        //暖房
                        case 1:
                        case 5:
                            //基盤画像
                            strGraph = "base_InUnit_heat_HR.png";

                            break;
                        //送風
                        case 3:
                            //基盤画像
                            strGraph = "base_InUnit_fan_HR.png";

                            break;
                        // Unlike the other outcomes of this getter, this name has no _HR suffix.
                        default:
                            strGraph = "No_Image.png";
                            break;

                    }
                }

                if (IsNewLeakDetector) {
                    strGraph = "base_InUnit_null_HR.png";
                }

                return strGraph;
            }
        }

        /// <summary>
        /// Same decisions and fallbacks as C_BASE_HR_Image with _shrm_u names, but there is no
        /// leak-detector step, so IsNewLeakDetector never changes this result.
        /// </summary>
        public string C_BASE_HR_Image_SHRM_u {
            get {

                string strGraph = "";

                //取得データが正常でない場合
                if (IsValid == false || IsValid == null) {

                    strGraph = "Tab2_InUnit_None_HR.png";
                }
                //運転指令がOFFの場合
                else if (Run == null || Run != 1) {

                    //基盤画像
                    strGraph = "base_InUnit_stop_HR_shrm_u.png";
                }
                //運転指令がON
                else if (RealRun != null) {
                    switch (RealRun) {
                        case 0:
                            strGraph = "Tab2_InUnit_None_HR.png";
                            break;
                        //冷房
                        case 2:
                        case 4:
                        case 6:
                            //基盤画像
                            strGraph = "base_InUnit_cool_HR_shrm_u.png";

                            break;
                        //暖房
                        case 1:
                        case 5:
                            //基盤画像
                            strGraph = "base_InUnit_heat_HR_shrm_u.png";

                            break;
                        //送風
                        case 3:
                            //基盤画像
                            strGraph = "base_InUnit_fan_HR_shrm_u.png";

                            break;
                        default:
                            strGraph = "No_Image.png";
                            break;

                    }
                }

                // With Run 1 and RealRun null this returns the empty string, as the other base
                // getters do before their leak-detector step.
                return strGraph;
            }
        }

        public String C_PMVD_Image_All_Heat { get; } = "PMVD_line_all_heat_or_mainley_cool_or_Heat.png";
        public String C_PMVD_Image_All_Cool { get; } = "PMVD_line_all_cool.png";
        public String C_PMVS_Image_All_Heat { get; } = "PMVS_all_heat.png";
        public String C_PMVS_Image_All_Cool { get; } = "PMVS_all_cool_or_mainly_cool_or_heat.png";
        #endregion

        #region [結果表示]

        // 室内基盤画面:全てにおいての状態
        public string C_TAB2_InUnit_Image {
            // Adds Fan and ThermoOn checks inside cooling and heating, so the picture reflects the
            // fan and thermo state as well as the mode.
            get {

                string strGraph = "";

                //取得データが正常でない場合
                if (IsValid == false || IsValid == null) {

                    strGraph = "Tab2_InUnit_None.png";
                }
                //運転指令がOFFの場合
                else if (Run == null || Run != 1) {

                    //室内機画像
                    strGraph = "Tab2_InUnit_Stop.png";
                }
                //運転指令がON
                else if (RealRun != null) {
                    switch (RealRun) {
                        case 0:
                            strGraph = "Tab2_InUnit_None.png";
                            break;
                        //冷房
                        case 2:
                        case 4:
                        case 6:

                            // Fan 0 or 1 selects the plain mode image; any other Fan value goes on
                            // to the ThermoOn test.
                            if (Fan == 0 || Fan == 1) {

                                strGraph = "Tab2_InUnit_Cool.png";

                                // This break leaves the whole switch, so the ThermoOn test below
                                // is skipped once the fan check matched.
                                break;
                            }

                            // For example, RealRun 2 with Fan 3 and ThermoOn 1 gives
                            // Tab2_InUnit_Cool_Fan_Th.png, while ThermoOn 0 with the same values
                            // gives Tab2_InUnit_Cool_Fan.png.
                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Cool_Fan_Th.png";
                                break;
                            }

                            strGraph = "Tab2_InUnit_Cool_Fan.png";
                            break;
                        //暖房
                        case 1:
                        case 5:


                            // Same order as cooling: fan first, then thermo, then the plain fan
                            // image as the last fallback in this case.
                            if (Fan == 0 || Fan == 1) {

                                strGraph = "Tab2_InUnit_Heat.png";

                                break;
                            }

                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Heat_Fan_Th.png";
                                break;

                            }

                            strGraph = "Tab2_InUnit_Heat_Fan.png";
                            break;
                        //送風
                        case 3:

                            // Fan mode ignores ThermoOn, so only Fan decides between the Off and
                            // On pictures.
                            if (Fan == 0 || Fan == 1) {

                                strGraph = "Tab2_InUnit_Fan_Off.png";

                                break;
                            }

                            strGraph = "Tab2_InUnit_Fan_On.png";

                            break;
                        default:
                            strGraph = "Tab2_InUnit_None.png";
                            break;

                    }
                }

                // Overrides every earlier outcome, so a true flag always shows the N-LD picture,
                // even for invalid data or a stopped unit.
                if (IsNewLeakDetector) {
                    strGraph = "Tab2_InUnit_N-LD.png";
                }

                return strGraph;
            }
        }

        /// <summary>
        /// Same decisions as C_TAB2_InUnit_Image with _HR names. Here an unknown mode gives
        /// Tab2_InUnit_None_HR.png, unlike C_BASE_HR_Image, which returns No_Image.png for that
        /// case.
        /// </summary>
        public string C_TAB2_InUnit_Image_HR {
            get {

                string strGraph = "";

                //取得データが正常でない場合
                if (IsValid == false || IsValid == null) {

                    strGraph = "Tab2_InUnit_None_HR.png";
                }
                //運転指令がOFFの場合
                else if (Run == null || Run != 1) {

                    //室内機画像
                    strGraph = "Tab2_InUnit_Stop_HR.png";
                }
                //運転指令がON
                else if (RealRun != null) {
                    switch (RealRun) {
                        case 0:
                            strGraph = "Tab2_InUnit_None_HR.png";
                            break;
                        //冷房
                        case 2:
                        case 4:
                        case 6:

                            if (Fan == 0 || Fan == 1) {

                                strGraph = "Tab2_InUnit_Cool_HR.png";

                                break;
                            }

                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Cool_Fan_Th_HR.png";
                                break;
                            }

                            strGraph = "Tab2_InUnit_Cool_Fan_HR.png";
                            break;
                        //暖房
                        case 1:
                        case 5:


                            // For example, RealRun 5 with Fan 1 gives Tab2_InUnit_Heat_HR.png
                            // whatever ThermoOn holds, because the break exits before the thermo
                            // check.
                            if (Fan == 0 || Fan == 1) {

                                strGraph = "Tab2_InUnit_Heat_HR.png";

                                break;
                            }



                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Heat_Fan_Th_HR.png";
                                break;
                            }

                            strGraph = "Tab2_InUnit_Heat_Fan_HR.png";
                            break;
                        //送風
                        case 3:

                            if (Fan == 0 || Fan == 1) {

                                strGraph = "Tab2_InUnit_Fan_Off_HR.png";

                                break;
                            }

                            strGraph = "Tab2_InUnit_Fan_On_HR.png";

                            break;
                        default:
                            strGraph = "Tab2_InUnit_None_HR.png";
                            break;

                    }
                }

                // Same override as the non-HR getter, using the _HR leak-detector picture.
                if (IsNewLeakDetector) {
                    strGraph = "Tab2_InUnit_N-LD_HR.png";
                }

                return strGraph;
            }
        }

        /// <summary>
        /// Invalid data and a stopped unit both give Tab2_InUnit_Base_OFF_Right.png, while mode 0
        /// and unknown modes give No_Image.png. Fan is not read here, and there is no leak-detector
        /// step.
        /// </summary>
        public string C_TAB2_BASE_Right_Image_OFF {
            get {

                string strGraph = "";

                //取得データが正常でない場合
                if (IsValid == false || IsValid == null) {

                    strGraph = "Tab2_InUnit_Base_OFF_Right.png";
                }
                //運転指令がOFFの場合
                else if (Run == null || Run != 1) {

                    strGraph = "Tab2_InUnit_Base_OFF_Right.png";
                }
                //運転指令がON
                else if (RealRun != null) {
                    switch (RealRun) {

                        case 0:
                            strGraph = "No_Image.png";
                            break;
                        //冷房
                        case 2:
                        case 4:
                        case 6:

                            // Only ThermoOn equal to 1 selects the active picture; any other value
                            // selects the matching OFF variant, and the same rule holds for the
                            // heating and fan cases.
                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Base_Cool_Right.png";
                                break;
                            }

                            strGraph = "Tab2_InUnit_Base_CoolOFF_Right.png";
                            break;
                        //暖房
                        case 1:
                        case 5:

                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Base_Heat_Right.png";
                                break;

                            }

                            strGraph = "Tab2_InUnit_Base_HeatOFF_Right.png";
                            break;
                        //送風
                        case 3:
                            // Unlike C_TAB2_InUnit_Image, fan mode here depends on ThermoOn, not
                            // on Fan.
                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Base_Fan_Right.png";
                                break;
                            }

                            strGraph = "Tab2_InUnit_Base_FanOFF_Right.png";
                            break;
                        default:
                            strGraph = "No_Image.png";
                            break;

                    }
                }

                return strGraph;
            }
        }

        /// <summary>
        /// The body matches C_TAB2_BASE_Right_Image_OFF line for line, so both return the same name
        /// for the same state. Editing one does not change the other.
        /// </summary>
        public string C_TAB2_BASE_Right_Image_HEAT {
            get {

                string strGraph = "";

                //取得データが正常でない場合
                if (IsValid == false || IsValid == null) {

                    strGraph = "Tab2_InUnit_Base_OFF_Right.png";
                }
                //運転指令がOFFの場合
                else if (Run == null || Run != 1) {

                    strGraph = "Tab2_InUnit_Base_OFF_Right.png";
                }
                //運転指令がON
                else if (RealRun != null) {
                    switch (RealRun) {

                        case 0:
                            strGraph = "No_Image.png";
                            break;
                        //冷房
                        case 2:
                        case 4:
                        case 6:

                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Base_Cool_Right.png";
                                break;
                            }

                            strGraph = "Tab2_InUnit_Base_CoolOFF_Right.png";
                            break;
                        //暖房
                        case 1:
                        case 5:

                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Base_Heat_Right.png";
                                break;

                            }

                            strGraph = "Tab2_InUnit_Base_HeatOFF_Right.png";
                            break;
                        //送風
                        case 3:
                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Base_Fan_Right.png";
                                break;
                            }

                            strGraph = "Tab2_InUnit_Base_FanOFF_Right.png";
                            break;
                        default:
                            strGraph = "No_Image.png";
                            break;

                    }
                }

                return strGraph;
            }
        }

        /// <summary>
        /// Also identical to the OFF and HEAT right-image getters; none of the three checks which
        /// mode the property name refers to.
        /// </summary>
        public string C_TAB2_BASE_Right_Image_COOL {
            get {

                string strGraph = "";

                //取得データが正常でない場合
                if (IsValid == false || IsValid == null) {

                    strGraph = "Tab2_InUnit_Base_OFF_Right.png";
                }
                //運転指令がOFFの場合
                else if (Run == null || Run != 1) {

                    strGraph = "Tab2_InUnit_Base_OFF_Right.png";
                }
                //運転指令がON
                else if (RealRun != null) {
                    switch (RealRun) {

                        case 0:
                            strGraph = "No_Image.png";
                            break;
                        //冷房
                        case 2:
                        case 4:
                        case 6:

                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Base_Cool_Right.png";
                                break;
                            }

                            strGraph = "Tab2_InUnit_Base_CoolOFF_Right.png";
                            break;
                        //暖房
                        case 1:
                        case 5:

                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Base_Heat_Right.png";
                                break;

                            }

                            strGraph = "Tab2_InUnit_Base_HeatOFF_Right.png";
                            break;
                        //送風
                        case 3:
                            if (ThermoOn == 1) {
                                strGraph = "Tab2_InUnit_Base_Fan_Right.png";
                                break;
                            }

                            strGraph = "Tab2_InUnit_Base_FanOFF_Right.png";
                            break;
                        default:
                            strGraph = "No_Image.png";
                            break;

                    }
                }

                return strGraph;
            }
        }

        /// <summary>
        /// Only IsValid true with all three PMV values present and exactly 0 gives the OFF base.
        /// Invalid or missing data falls back to the ON picture.
        /// </summary>
        public string C_TAB2_InUnit_FSUnit_Base {
            get {

                string strGraph = "";

                //取得データが正常でない場合
                if ((IsValid == false || IsValid == null) ||
                   (PmvD == null || PmvS == null || PmvL == null)) {

                    strGraph = "Tab2_InUnit_FSUnit_Base_ON.png";
                }
                else if (PmvD == 0 && PmvS == 0 && PmvL == 0) {
                    strGraph = "Tab2_InUnit_FSUnit_Base_OFF.png";
                }
                else {
                    strGraph = "Tab2_InUnit_FSUnit_Base_ON.png";
                }

                return strGraph;

            }
        }

        /// <summary>
        /// Same rule as C_TAB2_InUnit_FSUnit_Base with _shrm_u file names, so missing PMV data also
        /// shows the ON picture here.
        /// </summary>
        public string C_TAB2_InUnit_FSUnit_Base_SHRM_u {
            get {

                string strGraph = "";

                //取得データが正常でない場合
                if ((IsValid == false || IsValid == null) ||
                   (PmvD == null || PmvS == null || PmvL == null)) {

                    strGraph = "Tab2_InUnit_FSUnit_Base_ON_shrm_u.png";
                }
                else if (PmvD == 0 && PmvS == 0 && PmvL == 0) {
                    strGraph = "Tab2_InUnit_FSUnit_Base_OFF_shrm_u.png";
                }
                else {
                    strGraph = "Tab2_InUnit_FSUnit_Base_ON_shrm_u.png";
                }

                return strGraph;

            }
        }

        /// <summary>
        /// Uses only PmvD, PmvS and FSorSV, and PmvL is not read, so a null PmvL does not force the
        /// OFF picture as it does in the base getters.
        /// </summary>
        public String C_TAB2_InUnit_FSUnit_Right_Para {
            get {

                string strGraph = "";

                //取得データが正常でない場合
                if ((IsValid == false || IsValid == null) ||
                   (PmvD == null || PmvS == null)) {

                    strGraph = "Tab2_InUnit_FSUnit_Right_OFF.png";
                }
                else if(FSorSV == 1 && PmvD == 0 && PmvS == 0) {

                    strGraph = "Tab2_InUnit_FSUnit_Right_OFF.png";
                }
                else if (FSorSV == 1 && PmvD > PmvS) {

                    strGraph = "Tab2_InUnit_FSUnit_Right_Heat.png";
                }
                else {
                    strGraph = "Tab2_InUnit_FSUnit_Right_Cool.png";
                }

                return strGraph;

            }
        }

        #endregion
    }
}

/*
 * Turns the raw indoor-unit readings held by this class into display text, image file names and a
 * template name, computing each value afresh on every read. Most string readers return an empty
 * string when their source field is null. Many replace their result with "---" when
 * IsNewLeakDetector is set, and they check it last so it overrides whatever was formatted before.
 * RealRun codes are grouped the same way throughout: 1 and 5 as heating, 2, 4 and 6 as cooling, 3
 * as fan, anything else as off. ThermoOn is derived from RequirementCapa and feeds REAL_RUN_Icon,
 * and raw codes index lookup tables in InUnitConst.
 */
using LinkToolUv;
using System;
using System.Linq;

namespace DataFrames
{
    /// <summary>
    /// 屋内機情報を管理するクラスです。
    /// </summary>
    public partial class InDoorUnitClass : Frame
    {
        /// <summary>
        /// アウトプットデータ文字列取得用(温度制御)
        /// </summary>
        private string TEMPCTRL_strval_C
        {
            // Decodes the raw code into degrees Celsius along a three-part scale. Codes 1 to 32
            // step one degree from -39 to -8, codes 33 to 160 step half a degree from -7.5 to 56,
            // and codes from 161 upward step one degree from 57. The segments join without gaps:
            // 32 gives -8.0, 33 gives -7.5, 160 gives 56.0 and 161 gives 57.0. Codes 0 and 255
            // give status texts, and a null TempControl gives an empty string.
            get
            {
                string strVal = "";

                if (this.TempControl != null)
                {
                    if (0 == this.TempControl)
                    {
                        strVal = Properties.Resources.NoSensor;
                    }
                    else if (255 == this.TempControl)
                    {
                        strVal = Properties.Resources.SonsorError;
                    }
                    else if (1 == this.TempControl)
                    {
                        // Code 1 is the bottom of the scale: 1 - 40 gives "-39.0", with the
                        // PressureLower resource text appended.
                        strVal = Convert.ToDouble(this.TempControl - 40).ToString("F1") + Properties.Resources.PressureLower;
                    }
                    else if ((1 < this.TempControl) && (this.TempControl <= 32))
                    {
                        strVal = Convert.ToDouble(this.TempControl - 40).ToString("F1");
                    }
                    else if ((32 < this.TempControl) && (this.TempControl <= 32 + 128))
                    {
                        // Half-degree segment: code 100 gives -8 + (100 - 32) * 0.5 = 26.0. "F1"
                        // formatting follows the current culture's decimal separator.
                        strVal = ((double)((-8) + ((this.TempControl - 32) * 0.5))).ToString("F1");
                    }
                    else if ((32 + 128 < this.TempControl) && (this.TempControl < 254))
                    {
                        // This segment offsets the code by 56 - 160 = -104, so code 200 gives 96.0
                        // and code 253 gives 149.0.
                        strVal = Convert.ToDouble(Convert.ToDouble(this.TempControl) + 56 - (32 + 128)).ToString("F1");
                    }
                    else
                    {
                        // Reached by 254 and by any other code outside the ranges above; 254 gives
                        // 150.0 with the PressureUpper text appended.
                        strVal = Convert.ToDouble(Convert.ToDouble(this.TempControl) + 56 - (32 + 128)).ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }

                return strVal;
            }
        }

        /// <summary>
        /// アウトプットデータ文字列取得用(温度制御)
        /// </summary>
        private string TEMPCTRL_strval_F
        {
            // Applies the same three-segment decoding as TEMPCTRL_strval_C and converts each
            // result with °F = °C × 1.8 + 32. It keeps the same status texts for 0 and 255 and the
            // same suffixes at the two ends of the range.
            get
            {
                string strVal = "";

                if (this.TempControl != null)
                {
                    if (0 == this.TempControl)
                    {
                        strVal = Properties.Resources.NoSensor;
                    }
                    else if (255 == this.TempControl)
                    {
                        strVal = Properties.Resources.SonsorError;
                    }
                    else if (1 == this.TempControl)
                    {
                        // Code 1: -39 × 1.8 + 32 = -38.2, shown with the PressureLower text.
                        strVal = ((Convert.ToDouble(this.TempControl) - 40) * 1.8 + 32).ToString("F1") + Properties.Resources.PressureLower;
                    }
                    else if ((1 < this.TempControl) && (this.TempControl <= 32))
                    {
                        // Code 32: -8 × 1.8 + 32 = 17.6.
                        strVal = ((Convert.ToDouble(this.TempControl) - 40) * 1.8 + 32).ToString("F1");
                    }
                    else if ((32 < this.TempControl) && (this.TempControl <= 32 + 128))
                    {
                        // Code 160: 56 × 1.8 + 32 = 132.8, matching the end of the Celsius
                        // segment.
                        strVal = ((double)((-8) + ((this.TempControl - 32) * 0.5)) * 1.8 + 32).ToString("F1");
                    }
                    else if ((32 + 128 < this.TempControl) && (this.TempControl < 254))
                    {
                        strVal = ((56 + Convert.ToDouble(this.TempControl) - (32 + 128)) * 1.8 + 32).ToString("F1");
                    }
                    else
                    {
                        // Code 254: 56 + 254 - 160 = 150 °C, and 150 × 1.8 + 32 = 302.0, with
                        // PressureUpper appended.
                        strVal = ((56 + Convert.ToDouble(this.TempControl) - (32 + 128)) * 1.8 + 32).ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }

                return strVal;
            }
        }

        /// <summary>
        /// アウトプットデータ文字列取得用(IDU-FP制御)
        /// </summary>
        public string DURINGIDUFPCTRL_strval
        {
            // Reduces DuringIduFPCtrl to a flag: null gives an empty string, 0 gives "0", and any
            // non-zero value gives "1".
            get
            {
                string strVal = "";

                if (this.DuringIduFPCtrl != null)
                {
                    if (0 == this.DuringIduFPCtrl)
                    {
                        strVal = "0";
                    }
                    else
                    {
                        strVal = "1";
                    }
                }

                // 漏れ検知運転中の場合、"---"を表示する
                if (this.IsNewLeakDetector)
                {
                    // This runs after the flag is formatted, so it also replaces the empty string
                    // produced for a null DuringIduFPCtrl.
                    strVal = "---";
                }

                return strVal;
            }
        }

        /// <summary>
        /// アウトプットデータ文字列取得用(目標能力)
        /// </summary>
        public string REQUIRMENTCAPA_strval
        {
            // Maps RequirementCapa through a table chosen by RealRun. Cooling codes 2, 4 and 6 use
            // the cooling table and heating codes 1 and 5 use the heating table. Fan code 3 shows
            // "0" without reading either table. Code 0, unlisted codes, or a null in either field
            // leave the string empty. RequirementCapa is used directly as the table index, so it
            // must fall within the table. No leak-detection override is applied here;
            // REQUIRMENTCAPA_parcent_strval adds it.
            get
            {
                string strVal = "";

                if (this.RequirementCapa != null)
                {
                    if (this.RealRun != null)
                    {
                        switch (this.RealRun)
                        {
                            case 0:
                                break;

                            case 3:
                                strVal = "0";
                                break;

                            case 2:
                            case 4:
                            case 6:
                                strVal = InUnitConst.ReqCapConvCoolingModeT[(int)this.RequirementCapa];
                                break;

                            case 1:
                            case 5:
                                strVal = InUnitConst.ReqCapConvHeatingModeT[(int)this.RequirementCapa];
                                break;
                        }
                    }
                }

                return strVal;
            }
        }

        /// <summary>
        /// アウトプットデータ文字列取得用(目標能力percent)
        /// </summary>
        public string REQUIRMENTCAPA_parcent_strval
        {
            get
            {
                // The "%" is appended unconditionally. An empty capacity string, from null inputs,
                // RealRun 0 or an unlisted mode, therefore yields just "%" unless leak detection
                // replaces it.
                string strVal = REQUIRMENTCAPA_strval + "%";

                // 漏れ検知運転中の場合、"---"を表示する
                if (this.IsNewLeakDetector)
                {
                    strVal = "---";
                }

                return strVal;
            }
        }

        /// <summary>
        /// アウトプットデータ文字列取得用(目標能力s-code)
        /// </summary>
        public string REQUIRMENTCAPA_SCODE_strval
        {
            // Always reads the cooling s-code table, whatever RealRun holds, with RequirementCapa
            // as the index; a null RequirementCapa gives an empty string.
            get
            {
                string strVal = "";

                if (this.RequirementCapa != null)
                {
                    strVal = InUnitConst.ReqCapScodeConvCoolingModeT[(int)this.RequirementCapa];
                }

                // 漏れ検知運転中の場合、"---"を表示する
                if (this.IsNewLeakDetector)
                {
                    strVal = "---";
                }

                return strVal;
            }
        }

        /// <summary>
        /// アウトプットデータ文字列取得用(目標能力s-code)
        /// </summary>
        public string SCODE_CSV_strval
        {
            get
            {
                string strVal = "";

                if (this.RequirementCapa != null)
                {
                    // Same lookup as REQUIRMENTCAPA_SCODE_strval, with every "S" removed. Replace
                    // is case-sensitive, so a lowercase "s" stays.
                    strVal = InUnitConst.ReqCapScodeConvCoolingModeT[(int)this.RequirementCapa].Replace("S", "");
                }

                // 漏れ検知運転中の場合、"---"を表示する
                if (this.IsNewLeakDetector)
                {
                    strVal = "---";
                }

                return strVal;
            }
        }

        /// <summary>
        /// アウトプットデータ文字列取得用(UcShTarget)
        /// </summary>
        public string UCSHTARGET_strval
        {
            get
            {
                string strVal = "";

                // There is no null check and no leak-detection override here, unlike most
                // neighbouring readers; the text comes straight from the value's own ToString.
                strVal = this.UcShTarget.ToString();

                return strVal;
            }
        }

        /// <summary>
        /// アウトプットデータ文字列取得用(UcShActual)
        /// </summary>
        public string UCSHACTUAL_strval
        {
            get
            {
                string strVal = "";

                // Formatted the same way as UCSHTARGET_strval.
                strVal = this.UcShActual.ToString();

                return strVal;
            }
        }

        /// <summary>
        /// アウトプットデータ文字列取得用(HWM_Pump)
        /// </summary>
        public string HWMPUMP_strval
        {
            get
            {
                string strVal = "";

                // Only unit types 60 to 63 report the pump state, as "OFF" for 0 and "ON" for
                // anything else. Other types show "----" (four dashes, distinct from the
                // three-dash leak-detection text). A null Type or HWMPump leaves the string empty.
                if (this.Type != null)
                {
                    if (this.HWMPump != null)
                    {
                        if (60 <= this.Type && this.Type <= 63)
                        {
                            if (this.HWMPump == 0) { strVal = "OFF"; }
                            else { strVal = "ON"; }
                        }
                        else
                        {
                            strVal = "----";
                        }
                    }
                }

                // 漏れ検知運転中の場合、"---"を表示する
                if (this.IsNewLeakDetector)
                {
                    strVal = "---";
                }

                return strVal;
            }
        }

        /// <summary>
        /// アウトプットデータ文字列取得用(HWM_Heater)
        /// </summary>
        public string HWMHEATER_strval
        {
            get
            {
                string strVal = "";

                // Same rules as HWMPUMP_strval, applied to HWMHeater.
                if (this.Type != null)
                {
                    if (this.HWMHeater != null)
                    {
                        if (60 <= this.Type && this.Type <= 63)
                        {
                            if (this.HWMHeater == 0) { strVal = "OFF"; }
                            else { strVal = "ON"; }
                        }
                        else
                        {
                            strVal = "----";
                        }

                    }
                }

                // 漏れ検知運転中の場合、"---"を表示する
                if (this.IsNewLeakDetector)
                {
                    strVal = "---";
                }

                return strVal;
            }
        }

        /// <summary>
        /// アウトプットデータ文字列取得用(HWM_Valve)
        /// </summary>
        public string HWMVALVE_strval
        {
            get
            {
                string strVal = "";

                // Same rules as HWMPUMP_strval, applied to HWMValve.
                if (this.Type != null)
                {
                    if (this.HWMValve != null)
                    {
                        if (60 <= this.Type && this.Type <= 63)
                        {
                            if (this.HWMValve == 0) { strVal = "OFF"; }
                            else { strVal = "ON"; }
                        }
                        else
                        {
                            strVal = "----";
                        }
                    }
                }

                // 漏れ検知運転中の場合、"---"を表示する
                if (this.IsNewLeakDetector)
                {
                    strVal = "---";
                }

                return strVal;
            }
        }

        /// <summary>
        /// アウトプットデータ取得用
        /// </summary>
        public byte ThermoOn
        {
            get
            {
                byte no_thermo_on = 0;

                // A lifted comparison with a null RequirementCapa is false, so null counts as 0.
                // For example, 2 gives 0 and 3 gives 1. REAL_RUN_Icon uses this to choose between
                // the _ope and _off images for heating and cooling.
                if (this.RequirementCapa >= 3)
                {
                    no_thermo_on = 1;
                }

                return no_thermo_on;
            }
        }

        /// <summary>
        /// ブランチパターンのYes/No制御用画像パス名を取得
        /// </summary>
        /// <value>
        /// リソース画像のパス名を返す(null/0x00:no_notice.png OTHER:notice2.png)
        /// </value>
        public string NOTICECODE_Icon
        {
            get
            {
                string image = "";

                // Only the first element decides: null or a leading 0x00 gives no_notice.png, and
                // anything else gives notice2.png. A non-null NoticeCode must have at least one
                // element, or the index throws.
                if (this.NoticeCode == null ||
                    this.NoticeCode[0] == 0x00)
                {
                    image = "no_notice.png";
                }
                else
                {
                    image = "notice2.png";
                }

                return image;
            }
        }

        /// <summary>
        /// ブランチパターンのYes/No制御用画像パス名を取得
        /// </summary>
        /// <value>
        /// リソース画像のパス名を返す(null/(0x00&0x7F/0x00/0x00):no_notice.png OTHER:notice1.png)
        /// </value>
        public string CHECKCODE_Icon
        {
            get
            {
                string image = "";

                // The high bit of the first element is masked off, so {0x80, 0x00} still counts as
                // no notice, while {0x01, 0x00} or {0x00, 0x01} gives notice1.png. A non-null
                // CheckCode needs two elements for the second index to be read. The second element
                // is skipped when the masked first one is non-zero, because && short-circuits.
                if (this.CheckCode == null ||
                    ((this.CheckCode[0] & 0x7F) == 0x00 && this.CheckCode[1] == 0x00)
                    )
                {
                    image = "no_notice.png";
                }
                else
                {
                    image = "notice1.png";
                }

                return image;
            }
        }

        /// <summary>
        /// 外気処理の表示制御用画像パス名を取得
        /// </summary>
        /// <value>
        /// リソース画像のパス名を返す(Normal/--- 以外の場合はsp.png)
        /// </value>
        public string OUT_AIR_PROCESS_Icon
        {
            get
            {
                string image = "";

                // Type indexes InUnitKindInfo_en directly and must lie within that table. Any kind
                // text other than "Normal" or "---" shows sp.png, while a null Type shows
                // noImage.png.
                if (this.Type != null && InUnitConst.InUnitKindInfo_en[(int)this.Type] != "Normal" && InUnitConst.InUnitKindInfo_en[(int)this.Type] != "---")
                {
                    image = "sp.png";
                }
                else
                {
                    image = "noImage.png";
                }

                return image;
            }
        }

        /// <summary>
        /// 実行モードの表示制御用画像パス名を取得
        /// </summary>
        /// <value>
        /// リソース画像のパス名を返す
        /// </value>
        public string REAL_RUN_Icon
        {
            get
            {
                string image = "";

                // Checks run in priority order. An IsValid that is false or null, or
                // leak-detection mode, hides the icon. A Run other than 1, including null, shows
                // off.png before RealRun is read. RealRun then picks heat for 1 and 5, cool for 2,
                // 4 and 6, and fan for 3, with ThermoOn choosing the _ope or _off variant. RealRun
                // 0, null or any other code shows off.png.
                if (this.IsValid == false || this.IsValid == null || this.IsNewLeakDetector)
                {
                    image = "noImage.png";
                }
                else if (this.Run != 1)
                {
                    image = "off.png";
                }
                else if (this.RealRun != null)
                {
                    switch (this.RealRun)
                    {
                        case 0:
                            image = "off.png";
                            break;

                        case 1:
                            if (this.ThermoOn == 1)
                            {
                                image = "heat_ope.png";
                            }
                            else
                            {
                                image = "heat_off.png";
                            }
                            break;

                        case 2:
                            if (this.ThermoOn == 1)
                            {
                                image = "cool_ope.png";
                            }
                            else
                            {
                                image = "cool_off.png";
                            }
                            break;

                        case 3:
                            // Fan code 3 ignores ThermoOn and always shows fan_ope.png.
                            image = "fan_ope.png";
                            break;

                        case 4:
                            if (this.ThermoOn == 1)
                            {
                                image = "cool_ope.png";
                            }
                            else
                            {
                                image = "cool_off.png";
                            }
                            break;

                        case 5:
                            if (this.ThermoOn == 1)
                            {
                                image = "heat_ope.png";
                            }
                            else
                            {
                                image = "heat_off.png";
                            }
                            break;

                        case 6:
                            if (this.ThermoOn == 1)
                            {
                                image = "cool_ope.png";
                            }
                            else
                            {
                                image = "cool_off.png";
                            }
                            break;

                        default:
                            image = "off.png";
                            break;
                    }
                }
                else
                {
                    image = "off.png";
                }

                return image;
            }
        }

        public string Template
        {
            get
            {
                string template;
                // An IsValid of false or null selects InUnitNoneAvailableTemplate. Unlike
                // REAL_RUN_Icon, IsNewLeakDetector is not consulted, so a valid running unit still
                // gets a template from RealRun during leak detection.
                if (this.IsValid != true || this.IsValid == null)
                {
                    template = "InUnitNoneAvailableTemplate";
                }
                else if (this.Run != 1)
                {
                    template = "InUnitOffAvailableTemplate";
                }
                else
                {
                    // The RealRun groups match REAL_RUN_Icon (1 and 5 heat; 2, 4 and 6 cool; 3
                    // fan), but ThermoOn is not used. A null RealRun falls to default and selects
                    // the Off template.
                    switch (this.RealRun)
                    {
                        case 0:
                            template = "InUnitOffAvailableTemplate";
                            break;

                        case 1:
                            template = "InUnitHeatOnAvailableTemplate";
                            break;

                        case 2:
                            template = "InUnitCoolOnAvailableTemplate";
                            break;

                        case 3:
                            template = "InUnitFanAvailableTemplate";
                            break;

                        case 4:
                            template = "InUnitCoolOnAvailableTemplate";
                            break;

                        case 5:
                            template = "InUnitHeatOnAvailableTemplate";
                            break;

                        case 6:
                            template = "InUnitCoolOnAvailableTemplate";
                            break;

                        default:
                            template = "InUnitOffAvailableTemplate";
                            break;
                    }
                }

                return template;
            }
        }

        /// <summary>
        /// タブ５用イメージ画像
        /// </summary>
        /// <value>
        /// リソース画像のパス名を返す
        /// </value>
        public string TYPE_Image
        {
            get
            {
                string image = "";

                // Scans the table for the index equal to Type and takes that entry only if it
                // contains ".png". A null Type never equals an index and a Type past the table end
                // finds nothing, so both fall back to None.png, as a non-.png entry does. For
                // example, Type 3 with entry "X.png" returns "X.png".
                for (var i = 0; i < InUnitConst.InUnitTypeImages.Count(); i++)
                {
                    if (i == this.Type && InUnitConst.InUnitTypeImages[i].IndexOf(".png") != -1)
                    {
                        image = "";
                        image = InUnitConst.InUnitTypeImages[i];
                        break;
                    }
                }

                if (image == "")
                {
                    image = "None.png";
                }

                return image;
            }
        }

        /// <summary>
        /// タブ５用イメージ画像
        /// </summary>
        /// <value>
        /// 画像が存在しない場合はInUnitTypeを返す
        /// </value>
        public string TYPE_Num
        {
            get
            {
                string strNum = "";

                // Returns text only when the entry at index Type is exactly "Unknown.png". Type is
                // then shown zero-padded to four digits, so 7 gives "0007". Any other entry, a
                // null Type or a Type beyond the table gives an empty string.
                for (var i = 0; i < InUnitConst.InUnitTypeImages.Count(); i++)
                {
                    if (i == this.Type)
                    {
                        if (InUnitConst.InUnitTypeImages[i] == "Unknown.png")
                        {
                            strNum = this.Type.Value.ToString("D4");
                        }

                        break;
                    }
                }

                return strNum;
            }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Heat
        {
            // Each Tab2 base-image property returns a fixed file name and reads no unit state.
            get { return "Tab2_InUnit_Base_Heat.png";}
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Heat_HR
        {
            get { return "Tab2_InUnit_Base_Heat_HR.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Heat_HR_SHRM_u
        {
            get { return "Tab2_InUnit_Base_Heat_HR_shrm_u.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Cool
        {
            get { return "Tab2_InUnit_Base_Cool.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Cool_HR
        {
            get { return "Tab2_InUnit_Base_Cool_HR.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Cool_HR_SHRM_u
        {
            get { return "Tab2_InUnit_Base_Cool_HR_shrm_u.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Cool_or_heat_HR
        {
            get { return "Tab2_InUnit_Base_Cool_or_heat_HR.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Cool_or_heat_HR_SHRM_u
        {
            get { return "Tab2_InUnit_Base_Cool_or_heat_HR_shrm_u.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Off
        {
            get { return "Tab2_InUnit_Base_Off.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Off_HR
        {
            get { return "Tab2_InUnit_Base_Off_HR.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Off_HR_SHRM_u
        {
            get { return "Tab2_InUnit_Base_Off_HR_shrm_u.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Heat_End
        {
            get { return "Tab2_InUnit_Base_Heat_End.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Heat_End_HR
        {
            get { return "Tab2_InUnit_Base_Heat_End_HR.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Heat_End_HR_SHRM_u
        {
            get { return "Tab2_InUnit_Base_Heat_End_HR_shrm_u.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Cool_End
        {
            get { return "Tab2_InUnit_Base_Cool_End.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Cool_End_HR
        {
            get { return "Tab2_InUnit_Base_Cool_End_HR.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Cool_End_HR_SHRM_u
        {
            get { return "Tab2_InUnit_Base_Cool_End_HR_shrm_u.png"; }
        }

        /// <summary>
        /// タブ２背景画像を返す
        /// </summary>
        public string C_TAB2_BASE_Image_Cool_or_heat_End_HR
        {
            get { return "Tab2_InUnit_Base_Cool_or_heat_End_HR.png"; }
        }
    }
}

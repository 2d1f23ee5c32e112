/*
 * Turns the indoor unit's raw device fields into strings and icon paths for display. Temperature
 * label and value pairs appear only while RealRun is 1 to 6. Flag fields become a check mark or a
 * dot, and the PmvL, PmvD and PmvS readings are grouped into 0%, 5% or 100%. Many outputs become
 * "---" when IsNewLeakDetector is set. The partial class also holds two label dictionaries, chosen
 * by the static Culture, along with capacity tables. Its static settings, such as the temperature
 * unit, Region and Culture, are shared by every instance, so setting one changes what all objects
 * display.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataFrames
{
    public partial class InDoorUnitClass : Frame
    {
        #region 室内機デバイスデータ
        #region 表示用プロパティ

        /// <summary>
        /// C_PMV_Name 
        /// </summary>
        public string C_PMV_Name
        {
            // Empty unless RealRun is 1 to 6 and PMV_strval is non-null. Type 55 or 56 with a
            // table capacity above 10 gives Max3000, and Type 57 to 59 gives Range1500 whatever
            // the capacity. Everything else gives Max1500. For example, Hp 24 maps to 12.0, so
            // Type 55 shows Max3000, while Hp 23 maps to 10, which is not above 10, so it shows
            // Max1500. The CRLF splits the label over two lines.
            get
            {
                var val = "";
                if (RealRun.HasValue && PMV_strval != null)
                {
                    if (RealRun.HasValue && 1 <= RealRun.Value && RealRun.Value <= 6)
                    {
                        // Hp is used as an index into capacity_table_hp, not as the horsepower
                        // itself.
                        if (Hp.HasValue && Type.HasValue && capacity_table_hp[(int)Hp.Value] > 10 && ((Type.Value == 55) || (Type.Value == 56)))
                        {
                            val = "PMV\r\n(Max3000)";

                        }
                        else if (Hp.HasValue && Type.HasValue && ((Type.Value == 57) || (Type.Value == 58) || (Type.Value == 59)))
                        {
                            val = "PMV\r\n(Range1500)";

                        }
                        else
                        {
                            val = "PMV\r\n(Max1500)";
                        }

                    }

                    else
                    {
                        val = "";
                    }

                }
                return val;

            }

        }

        /// <summary>
        /// C_PMV_Num
        /// </summary>
        public string C_PMV_Num
        {
            // Uses the same gate as C_PMV_Name, but the "x2" suffix needs Type 55 or 56 and a
            // table capacity above 20, a higher threshold than there. Hp 28 maps to 20.0 and gives
            // "pls", while Hp 29 maps to 21.5 and gives "pls x2". A 12.0 unit therefore shows
            // Max3000 without x2.
            get
            {
                var val = "";
                if (RealRun.HasValue && PMV_strval != null)
                {
                    if (RealRun.HasValue && 1 <= RealRun.Value && RealRun.Value <= 6)
                    {
                        if (Hp.HasValue && Type.HasValue && (capacity_table_hp[(int)Hp.Value] > 20 && ((Type.Value == 55) || (Type.Value == 56))))
                        {
                            val = $"{PMV_strval}pls x2";
                        }
                        else
                        {
                            val = $"{PMV_strval}pls";
                        }
                    }
                    else
                    {
                        val = "";
                    }

                }
                return val;

            }

        }

        /// <summary>
        /// C_TA_Name 
        /// </summary>
        public string C_TA_Name
        {
            // Depends only on whether TAtemp has a value; unlike the TOA, TSA and TF labels, it is
            // not gated on RealRun.
            get
            {
                var val = "";
                if (TAtemp.HasValue)
                {
                    val = "TA";
                }

                return val;
            }

        }

        /// <summary>
        /// C_TA_Num
        /// </summary>
        public string C_TA_Num
        {
            // Passes TA_strval through with no RealRun or TAtemp check of its own.
            get
            {
                return this.TA_strval;
            }

        }

        /// <summary>
        /// C_TOA_Name 
        /// </summary>
        public string C_TOA_Name
        {
            // C_TOA_Name and C_TOA_Num use the same condition, so the label and the value appear
            // or vanish together. A change to the gate must be made in both.
            get
            {
                var val = "";
                if (RealRun.HasValue && TOA_strval != null)
                {
                    if (RealRun.HasValue && 1 <= RealRun.Value && RealRun.Value <= 6)
                    {
                        val = "TOA";
                    }
                    else
                    {
                        val = "";
                    }

                }

                return val;
            }

        }

        /// <summary>
        /// C_TOA_Num
        /// </summary>
        public string C_TOA_Num
        {
            get
            {
                var val = "";
                if (RealRun.HasValue && TOA_strval != null)
                {
                    if (RealRun.HasValue && 1 <= RealRun.Value && RealRun.Value <= 6)
                    {
                        // TOA_strval already yields "---" under IsNewLeakDetector, so the value
                        // reads "---" while the label still reads "TOA".
                        val = this.TOA_strval;
                    }
                    else
                    {
                        val = "";
                    }

                }

                return val;

            }

        }

        /// <summary>
        /// C_TSA_Name 
        /// </summary>
        public string C_TSA_Name
        {
            // Same gate as the TOA pair, applied to TSA_strval; C_TSA_Num must keep the identical
            // condition.
            get
            {
                var val = "";
                if (RealRun.HasValue && TSA_strval != null)
                {
                    if (RealRun.HasValue && 1 <= RealRun.Value && RealRun.Value <= 6)
                    {
                        val = "TSA";
                    }
                    else
                    {
                        val = "";
                    }

                }
                return val;

            }

        }

        /// <summary>
        /// C_TSA_Num
        /// </summary>
        public string C_TSA_Num
        {
            get
            {
                var val = "";
                if (RealRun.HasValue && TSA_strval != null)
                {
                    if (RealRun.HasValue && 1 <= RealRun.Value && RealRun.Value <= 6)
                    {
                        val = this.TSA_strval;
                    }
                    else
                    {
                        val = "";
                    }

                }
                return val;
            }

        }
        
        /// <summary>
        /// C_TF_Name 
        /// </summary>
        public string C_TF_Name
        {
            // Same gate as the TOA pair, applied to TF_strval; C_TF_Num must keep the identical
            // condition.
            get
            {
                var val = "";
                if (RealRun.HasValue && TF_strval != null)
                {
                    if (RealRun.HasValue && 1 <= RealRun.Value && RealRun.Value <= 6)
                    {
                        val = "TF";
                    }
                    else
                    {
                        val = "";
                    }

                }
                return val;
            }

        }

        /// <summary>
        /// C_TF_Num
        /// </summary>
        public string C_TF_Num
        {
            get
            {
                var val = "";
                if (RealRun.HasValue && TF_strval != null)
                {
                    if (RealRun.HasValue && 1 <= RealRun.Value && RealRun.Value <= 6)
                    {
                        val = this.TF_strval;
                    }
                    else
                    {
                        val = "";
                    }

                }
                return val;

            }

        }


        /// <summary>
        /// C_Refrigerantsensor_Name
        /// </summary>
        public string C_Refrigerantsensor_Name1
        {
            // Shown only when the static Region equals "NA" exactly and Refrigerant_sensor is 1.
            // Because Region defaults to "", these labels stay empty until Region is set. Name1
            // and Name2 split the label over two cells as "Ref." and "Sensor".
            get
            {
                string val = "";

                if (Region == "NA")
                {
                    if (Refrigerant_sensor == 1)
                    {
                        val = "Ref.";
                    }
                    else
                    {
                        val = "";
                    }
                }
                else
                    val = "";

                return val;

            }

        }

        public string C_Refrigerantsensor_Name2
        {
            get
            {
                string val = "";

                if (Region == "NA")
                {
                    if (Refrigerant_sensor == 1)
                    {
                        val = "Sensor";
                    }
                    else
                    {
                        val = "";
                    }
                }
                else
                    val = "";

                return val;

            }

        }

        /// <summary>
        /// Uses the same Region and sensor condition as the two labels, so the icon and the text
        /// appear together.
        /// </summary>
        public string C_Refrigerantsensor_Image
        {
            get
            {
                string val = "";

                if (Region == "NA")
                {
                    if (Refrigerant_sensor == 1)
                    {
                        val = "tab2_InUnit_rs_mark.png";
                    }
                    else
                    {
                        val = "";
                    }
                }
                else
                    val = "";

                return val;

            }

        }


        /// <summary>
        /// FS_strval
        /// </summary>
        public string FS_strval
        {
            // A null FSorSV gives "----", 1 gives a check mark and any other value gives a dot.
            // The IsNewLeakDetector test comes last, so it overrides every one of these, including
            // the null case.
            get
            {
                var val = "";
                if (FSorSV == null)
                {
                    val = "----";
                }
                else
                {
                    if (FSorSV == 1)
                    {
                        val = "✔";
                    }
                    else
                    {
                        val = "・";
                    }
                }

                if (IsNewLeakDetector)
                {
                    val = "---";
                }

                return val;

            }

        }

        /// <summary>
        /// SV_strval
        /// </summary>
        public string SV_strval
        {
            // Mirrors FS_strval but checks for 2. So FSorSV 1 marks FS and not SV, FSorSV 2 does
            // the reverse, and 0 leaves a dot in both.
            get
            {
                var val = "";
                if (FSorSV == null)
                {
                    val = "----";
                }
                else
                {
                    if (FSorSV == 2)
                    {
                        val = "✔";
                    }
                    else
                    {
                        val = "・";
                    }
                }

                if (IsNewLeakDetector)
                {
                    val = "---";
                }

                return val;

            }

        }

        /// <summary>
        /// PmvL_strval
        /// </summary>
        public string PmvL_strval
        {
            // Needs both PmvL and FSorSV to be non-null, or the result is "". FSorSV 0 gives
            // "----". Otherwise 0 gives "0%", 1 to 249 gives "5%", and 250 or more gives "100%";
            // for example, 100 gives "5%".
            get
            {
                var val = "";

                if (PmvL != null && FSorSV != null)
                {
                    if (FSorSV == 0)
                    {
                        val = "----";
                    }
                    else
                    {
                        if (PmvL == 0)
                        {
                            val = "0%";
                        }
                        else if (PmvL < 250)
                        {
                            val = "5%";
                        }
                        else
                        {
                            val = "100%";
                        }
                    }
                }
                else
                {
                    val = "";
                }

                // Applied after the bucketing, so it also replaces the "" from the null case.
                if (IsNewLeakDetector)
                {
                    val = "---";
                }

                return val;
            }


        }

        /// <summary>
        /// PmvL_strval_LowThreshold
        /// </summary>
        public string PmvL_strval_LowThreshold
        {
            // Same rules as PmvL_strval, but the cut sits at 75 instead of 250. So 100 gives
            // "100%" here but "5%" in PmvL_strval, and 74 gives "5%" in both.
            get
            {
                var val = "";

                if (PmvL != null && FSorSV != null)
                {
                    if (FSorSV == 0)
                    {
                        val = "----";
                    }
                    else
                    {
                        if (PmvL == 0)
                        {
                            val = "0%";
                        }
                        else if (PmvL < 75)
                        {
                            val = "5%";
                        }
                        else
                        {
                            val = "100%";
                        }
                    }
                }
                else
                {
                    val = "";
                }

                if (IsNewLeakDetector)
                {
                    val = "---";
                }

                return val;
            }


        }

        /// <summary>
        /// PmvD_strval
        /// </summary>
        public string PmvD_strval
        {
            // Same rules and 250 cut as PmvL_strval, applied to PmvD.
            get
            {
                var val = "";

                if (PmvD != null && FSorSV != null)
                {
                    if (FSorSV == 0)
                    {
                        val = "----";
                    }
                    else
                    {
                        if (PmvD == 0)
                        {
                            val = "0%";
                        }
                        else if (PmvD < 250)
                        {
                            val = "5%";
                        }
                        else
                        {
                            val = "100%";
                        }
                    }
                }
                else
                {
                    val = "";
                }

                if (IsNewLeakDetector)
                {
                    val = "---";
                }

                return val;
            }


        }


        /// <summary>
        /// PmvD_strval_LowThreshold
        /// </summary>
        public string PmvD_strval_LowThreshold
        {
            // Same rules and 75 cut as PmvL_strval_LowThreshold, applied to PmvD.
            get
            {
                var val = "";

                if (PmvD != null && FSorSV != null)
                {
                    if (FSorSV == 0)
                    {
                        val = "----";
                    }
                    else
                    {
                        if (PmvD == 0)
                        {
                            val = "0%";
                        }
                        else if (PmvD < 75)
                        {
                            val = "5%";
                        }
                        else
                        {
                            val = "100%";
                        }
                    }
                }
                else
                {
                    val = "";
                }

                if (IsNewLeakDetector)
                {
                    val = "---";
                }

                return val;
            }


        }

        /// <summary>
        /// PmvS_strval
        /// </summary>
        public string PmvS_strval
        {
            // Same rules and 250 cut as PmvL_strval, applied to PmvS.
            get
            {
                var val = "";

                if (PmvS != null && FSorSV != null)
                {
                    if (FSorSV == 0)
                    {
                        val = "----";
                    }
                    else
                    {
                        if (PmvS == 0)
                        {
                            val = "0%";
                        }
                        else if (PmvS < 250)
                        {
                            val = "5%";
                        }
                        else
                        {
                            val = "100%";
                        }
                    }
                }
                else
                {
                    val = "";
                }

                if (IsNewLeakDetector)
                {
                    val = "---";
                }

                return val;
            }


        }

        /// <summary>
        /// PmvS_strval_LowThreshold
        /// </summary>
        public string PmvS_strval_LowThreshold
        {
            // Same rules and 75 cut as PmvL_strval_LowThreshold, applied to PmvS.
            get
            {
                var val = "";

                if (PmvS != null && FSorSV != null)
                {
                    if (FSorSV == 0)
                    {
                        val = "----";
                    }
                    else
                    {
                        if (PmvS == 0)
                        {
                            val = "0%";
                        }
                        else if (PmvS < 75)
                        {
                            val = "5%";
                        }
                        else
                        {
                            val = "100%";
                        }
                    }
                }
                else
                {
                    val = "";
                }

                if (IsNewLeakDetector)
                {
                    val = "---";
                }

                return val;
            }


        }


        /// <summary>
        /// Leak_Detector_strval
        /// </summary>
        public string Leak_Detector_strval
        {
            // Gives "" if either field is null. The check mark needs a nonzero Leak_Detector and
            // GroupControl equal to 1, so any other GroupControl gives a dot even when the
            // detector is nonzero.
            get
            {
                var val = "";
                if (Leak_Detector == null || GroupControl == null)
                {
                    val = "";
                }
                else if (Leak_Detector != 0 && GroupControl == 1)
                {
                    val = "✔";
                }
                else
                {
                    val = "・";
                }

                return val;

            }

        }


        /// <summary>
        /// Leak_Detector_image
        /// </summary>
        public string Leak_Detector_image
        {
            // Never returns an empty path. The active icon uses the same condition as the check
            // mark in Leak_Detector_strval, and every other case, including nulls, falls back to
            // the "none" icon, where Leak_Detector_strval gives "".
            get
            {
                var val = "";

                if (GroupControl == 1 && Leak_Detector != null)
                {
                    if (Leak_Detector != 0)
                    {
                        val = "resource\\InUnitIcon\\Leak_Detector.png";
                    }
                    else
                    {
                        val = "resource\\InUnitIcon\\Leak_Detector_none.png";
                    }
                }
                else
                {
                    val = "resource\\InUnitIcon\\Leak_Detector_none.png";
                }


                return val;
            }
        }
        /// <summary>
        /// 冷媒センサ
        /// </summary>
        public string Refrigerant_sensor_strval
        {
            // Not gated on Region, unlike the "Ref."/"Sensor" labels; only the value 1 gives a
            // check mark.
            get
            {
                var val = "";
                if (Refrigerant_sensor == null)
                {
                    val = "";
                }
                else if (Refrigerant_sensor == 1)
                {
                    val = "✔";
                }
                else
                {
                    val = "・";
                }

                return val;

            }

        }

        /// <summary>
        /// TIME
        /// </summary>
        public string TIME_strval
        {
            get
            {
                // Hours and minutes follow the current culture's short time pattern, and ":00" is
                // appended, so the seconds of DTime are never shown. For example, 14:05:37 under
                // an "HH:mm" pattern gives "14:05:00".
                if (this.DTime == null) return "";
                return $"{this.DTime.Value.ToShortTimeString()}:00";


            }

        }
        
        /// <summary>
        /// TASensor
        /// </summary>        
        public string TASensor_strval
        {
            get
            {
                // The same "---" override as the other readings, checked before TASensorValue is
                // read.
                if (IsNewLeakDetector)
                {
                    return "---";
                }
                return TASensorValue.ToString();
            }
        }


        #endregion

        #region 文字列登録

        /// <summary>
        /// 言語判定
        /// </summary>
        public string GetCultureType()
        {
            string val = "";
            // An exact, case-sensitive match; "ja-JP", "JA" or null all give "other" and so select
            // the English table.
            if (Culture == "ja")
            {
                val = "ja";
            }
            else
            {
                val = "other";
            }
            return val;

        }

        /// <summary>
        /// プロパティのキーを取得
        /// </summary>
        /// <param name="propertyValue">プロパティの値</param>
        /// <returns></returns>
        public string getPropertyKey(string propertyValue)
        {
            // Reverse lookup: finds the key whose display text equals propertyValue in the table
            // for the current culture. For example, "Serial No." gives "SERIALNUMBER" under
            // English and "" under "ja".
            var val = "";

            // First throws when no value matches. The exception is swallowed, so the caller gets
            // "" instead of an error.
            try
            {
                if (GetCultureType() == "ja")
                {
                    val = PropertyName_JA.First(x => x.Value == propertyValue).Key;
                }
                else
                {
                    // The English table holds "Ope. Mode" for both REAL_RUN and OPERATION, so this
                    // lookup returns whichever comes first in the dictionary's enumeration order.
                    val = PropertyName.First(x => x.Value == propertyValue).Key;
                }
            }
            catch (Exception)
            {

            }
            return val;
        }

        /// <summary>
        /// プロパティの値を取得
        /// </summary>
        /// <param name="propertyKey">プロパティのキー</param>
        /// <returns></returns>
        public string getPropertyValue(string propertyKey)
        {
            // Looks up the display text for a key in the table for the current culture. A missing
            // or null key throws inside the try and returns "".
            var val = "";

            try
            {
                if (GetCultureType() == "ja")
                {
                    // "Ton" and "kBtu" exist only in the English table, so under "ja" they return
                    // "".
                    val = PropertyName_JA[propertyKey];
                }
                else
                {
                    val = PropertyName[propertyKey];
                }
            }
            catch (Exception)
            {

            }
            return val;
        }



        /// <summary>
        /// Static and shared by every instance. Its keys match those of PropertyName, except that
        /// "Ton" and "kBtu" are absent, so the same key works under either culture. Some values are
        /// left in English.
        /// </summary>
        static Dictionary<string, string> PropertyName_JA = new Dictionary<string, string>
                    {
                        { "NO", "室内機アドレス" },
                        {"CENTRAL_CONTROL", "集中アドレス" },
                        {"GROUP_ADDRESS", "グループ制御" },
                        {"MODELNAME", "機種名" },
                        {"OUT_AIR_PROCESS","OutAirProcess" },
                        {"SERIALNUMBER", "製造番号" },
                        {"KIND_INFO", "種別" },
                        {"TYPE", "形態" },
                        {"ABILITY", "Capacity HP(Tonnage)" },
                        {"TEMPSETTING", "TempSetting" },
                        {"REAL_RUN", "運転モード" },
                        {"RUN", "運転" },
                        {"REALTHER", "RealTher" },
                        {"FAN", "FAN" },
                        {"PMV","PMV" },
                        {"TC2", "TC2(TWO)" },
                        {"TCJ", "TCJ" },
                        {"TC1","TC1" },
                        {"TRA", "TA(TRA)(TWI)" },
                        {"TOA", "TOA" },
                        {"TSA","TSA" },
                        {"TF","TF" },
                        {"CHECK_CODE", "点検コード" },
                        {"NOTICE_CODE", "通知コード" },
                        {"HP", "馬力" },
                        {"RC_MODE", "リモコン運転モード" },
                        {"RC_SET_POINT", "リモコン設定温度" },
                        {"RC_FAN", "リモコン風速" },
                        {"RC_FLAP_POSITION", "リモコンフラップ位置" },
                        {"OPERATION", "Ope. Mode"}
                    };

        /// <summary>
        /// Values must stay unique per key for getPropertyKey to round-trip; "Ope. Mode" is already
        /// shared by REAL_RUN and OPERATION.
        /// </summary>
        static Dictionary<string, string> PropertyName = new Dictionary<string, string>
                    {
                        { "NO", "Indoor Address" },
                        {"CENTRAL_CONTROL", "Central Address" },
                        {"GROUP_ADDRESS", "Group Control" },
                        {"MODELNAME", "Model Name" },
                        {"OUT_AIR_PROCESS","OutAirProcess" },
                        {"SERIALNUMBER", "Serial No." },
                        {"KIND_INFO", "Kind Info." },
                        {"TYPE", "Type Info." },
                        {"ABILITY", "Capacity HP(Tonnage)" },
                        {"TEMPSETTING", "TempSetting" },
                        {"REAL_RUN", "Ope. Mode" },
                        {"RUN", "Ope." },
                        {"REALTHER", "RealTher" },
                        {"FAN", "FAN" },
                        {"PMV","PMV" },
                        {"TC2", "TC2(TWO)" },
                        {"TCJ", "TCJ" },
                        {"TC1","TC1" }, 
                        {"TRA", "TA(TRA)(TWI)" },
                        {"TOA", "TOA" },
                        {"TSA","TSA" },
                        {"TF","TF" },
                        {"CHECK_CODE", "Check Code" },
                        {"NOTICE_CODE", "Notice Code" },
                        {"HP", "HP" },
                        {"Ton", "Ton" },
                        {"kBtu", "kBtu" },
                        {"RC_MODE", "RC Mode" },
                        {"RC_SET_POINT", "RC Set Point" },
                        {"RC_FAN", "RC Fan Mode" },
                        {"RC_FLAP_POSITION", "RC Flap position" },
                        {"OPERATION", "Ope. Mode"}
                    };


        #endregion

        /// <summary>
        /// チェックコードカテゴリ
        /// </summary>
        public static string[] CheckCodeCategory =
        {
            "A", "C", "E", "F","H","J","L","P"
        };

        /// <summary>
        /// Capacity per code in HP. The three tables each have 50 entries and are read by the same
        /// index; for example, index 21 holds 8.0 here, 6.0 in the ton table and 72.0 in the kBtu
        /// table. C_PMV_Name and C_PMV_Num index this one with Hp.
        /// </summary>
        public static double[] capacity_table_hp = {
            0,0.8,0.9,1.0,1.1,1.25,1.5,1.7,1.85,2.0,2.25,
            2.5,3.0,3.2,3.6,4.0,4.5,5.0,6.0,6.5,7.5,
            8.0,9.0,10,12,14,16,18,20,21.5,22.5,24.0,25.0,
            30.0,31.5,32.0,33.5,36.0,37.5,40.0,
            0.6,0.6,0.5,0.4,0.3,22.0,26.0,28.0,34.0,38.0
        };

        /// <summary>
        /// Same indexing as capacity_table_hp; indices 24 and 25 both hold 10, and indices 31 and
        /// 32 both hold 20.0.
        /// </summary>
        public static double[] capacity_table_ton = {
            0,0.6,0.7,0.8,0.9,1.0,1.1,1.25,1.4,1.5,1.75,
            2.0,2.25,2.5,2.8,3.0,3.5,4.0,4.5,5.0,5.5,
            6.0,7.0,8.0,10,10,12,14,16,17.2,18,20.0,20.0,
            22.0,23.0,24.0,26.0,28.0,30.0,32.0,
            0.5,0.5,0.4,0.3,0.23,17.5,21.0,21.5,27.0,31.0
        };

        /// <summary>
        /// Same indexing, with each entry equal to the ton entry times 12; for example, index 21
        /// holds 6.0 ton and 72.0 here.
        /// </summary>
        public static double[] capacity_table_kBtu = {
            0,7.5,8.4,9.5,10.8,12,13.2,15.4,16.8,18,21,
            24,27,30,33.6,36.0,42.0,48.0,54.0,60.0,66.0,72.0,
            84.0,96.0,120,120,144,168,192,206,216,240.0,240.0,
            264.0,276.0,288.0,312.0,336.0,360.0,384.0,
            6,6,4.8,3.60,2.70,210,252,258,324,376
        };
        #region 温度単位
        /// <summary>
        /// Static, so one assignment switches Celsius or Fahrenheit output for every instance; it
        /// defaults to Celsius.
        /// </summary>
        public static TemperatureUnit temperatureUnit { get; set; } = TemperatureUnit.CELCIUS;
        #endregion

        #region 圧力単位
        /// <summary>
        /// Static default pressure unit, shared by all instances.
        /// </summary>
        public static PresureureUnit presureureUnit { get; set; } = PresureureUnit.KGPCM2G;
        #endregion

        #region ランゲージ名
        /// <summary>
        /// 日本語化したかどうか
        /// </summary>
        public static string Culture { get; set; } = "ja";
        #endregion

        #region Japanese

        /// <summary>
        /// Static flag, false by default and shared by all instances.
        /// </summary>
        public static bool OrgLanguageJP { get; set; } = false;

        #endregion

        #region 地域
        /// <summary>
        /// 地域コード
        /// </summary>
        public static string Region { get; set; } = "";
        #endregion

        #region 容量単位

        /// <summary>
        /// Static default capacity unit, Ton, shared by all instances.
        /// </summary>
        public static CapacityWeightUnit capacityWeightUnit { get; set; } = CapacityWeightUnit.Ton;

        #endregion

        #endregion

    }
}

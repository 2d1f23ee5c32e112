/*
 * Holds the outdoor-unit frame's shared display settings, its label tables, its capacity tables
 * and the four-way valve image choice. Static properties such as temperatureUnit, presureureUnit,
 * Culture and modelType belong to the type, so setting one changes how every instance formats its
 * values. GetCultureType reduces Culture to "ja" or "other", and both label lookups use it to pick
 * the Japanese or English table. getPropertyValue maps a key to its label and getPropertyKey maps
 * a label back to its key; each returns an empty string instead of throwing. The two valve image
 * properties build a file name from TypeCode, the model series flags, modelType, the drive state
 * and the valve reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static DataFrames.OutDoorUnitClass;

namespace DataFrames
{
    public partial class OutDoorUnitClass: Frame
    {
        public static string[] OutUnitTypeNames = new string[]
        {
            "MCY-MHP0806HS8-E",
            "MCY-MHP0806HS8-E",
        };

        /// <summary>
        /// Holds the Japanese labels, keyed by property key. It has no Ton or kBtu entries, so
        /// those keys resolve only when Culture is not "ja".
        /// </summary>
        private static Dictionary<string, string> PropertyName_JA = new Dictionary<string, string>() {
            {"NO","ユニット番号"},
            {"MODELNAME","機種名"},
            {"SERIALNUMBER","製造番号"},
            {"HP","馬力"},
            {"CMP1","COMP1"},
            {"CMP2","COMP2"},
            {"FAN","FAN"},
            {"PD","PD"},
            {"PS","PS"},
            {"TD1","TD1"},
            {"TD2","TD2"},
            {"TE1","TE1"},
            {"TL1","TL1"},
            {"TL3","TL3"},
            {"TS1","TS1"},
            {"TS2","TS2"},
            {"TS3","TS3"},
            {"TO","TO"},
            {"TK1","TK1"},
            {"TK2","TK2"},
            {"I1","I1"},
            {"I2","I2"},
            {"PMV1","PMV1"},
            {"PMV4","PMV4"},
            {"SV41","SV41"},
            {"SV42","SV42"},
            {"SV2","SV2"},
            {"SV3D","SV3D"},
            {"SV51","SV51"},
            {"SV52","SV52"},
            {"CHECK_CODE","点検コード"},
            {"NOTICE_CODE","通知コード"},
            {"STAR_PRIO","起動優先順位"},
            {"DEFROST_GROUP","除霜Gr"},
            {"BACKUP", "BACKUP" },

        };

        /// <summary>
        /// Holds the English labels. Many keys map to identical text, such as "FAN" or "TD1", so
        /// for those the key and the label give the same result in both lookups and both cultures.
        /// </summary>
        private static Dictionary<string, string> PropertyName = new Dictionary<string, string>()
        {
            {"NO","Unit No."},
            {"MODELNAME","Model Name"},
            {"SERIALNUMBER","Serial No."},
            {"HP","HP"},
            {"Ton","Ton" },
            {"kBtu","kBtu"},
            {"CMP1","COMP1"},
            {"CMP2","COMP2"},
            {"FAN","FAN"},
            {"PD","PD"},
            {"PS","PS"},
            {"TD1","TD1"},
            {"TD2","TD2"},
            {"TE1","TE1"},
            {"TL1","TL1"},
            {"TL3","TL3"},
            {"TS1","TS1"},
            {"TS2","TS2"},
            {"TS3","TS3"},
            {"TO","TO"},
            {"TK1","TK1"},
            {"TK2","TK2"},
            {"I1","I1"},
            {"I2","I2"},
            {"PMV1","PMV1"},
            {"PMV4","PMV4"},
            {"SV41","SV41"},
            {"SV42","SV42"},
            {"SV2","SV2"},
            {"SV3D","SV3D"},
            {"SV51","SV51"},
            {"SV52","SV52"},
            {"CHECK_CODE","Check Code"},
            {"NOTICE_CODE","Notice Code"},
            {"STAR_PRIO","Star. Prio."},
            {"DEFROST_GROUP","Defrost Gr"},
            { "BACKUP", "BACKUP" },
        };


        /// <summary>
        /// Capacity in tons, read by index in step with capacity_table_kBtu; both arrays have 32
        /// entries and index 0 holds 0. It is an instance field, so each object gets its own array
        /// when it is constructed.
        /// </summary>
        public double[] capacity_table_Ton = new double[]{
            0,
            0.8,
            1.5,
            2.25,
            3,
            4,4.5,
            5.5,6,6.75,
            8,8.5,9.5,
            10,11,12, 12.5,
            13,14,15,16, 17, 17.5,
            18,19,20,  20.5,21.5,
            22,23,24, 24.5
        };

        /// <summary>
        /// Each entry is the Ton entry at the same index times 12: index 1 gives 0.8 * 12 = 9.6 and
        /// the last gives 24.5 * 12 = 294. Changing one array without the other breaks this
        /// pairing.
        /// </summary>
        public double[] capacity_table_kBtu = new double[]{
            0,
            9.6,
            18,
            27.0,
            36.0,
            48.0,54,
            66.0,72.0,81,
            96.0,102.0,114,
            120.0,132.0,144.0,150.0,
            156,168.0,180.0,192.0,204.0,210.0,
            216.0,228.0,240.0,246.0,258.0,
            264.0,276.0,288.0,294.0
        };

        /// <summary>
        /// 文字列
        /// </summary>
        public string BackUp { get; set; } = "";

        /// <summary>
        /// 圧力制御コード
        /// </summary>
        public byte? CtrlPressure { get; set; } = 10;

        /// <summary>
        /// 表示形式・摂氏／華氏
        /// </summary>
        public static TemperatureUnit temperatureUnit { get; set; } = TemperatureUnit.CELCIUS;

        /// <summary>
        /// 表示形式・ MPa／kgf/cm2
        /// </summary>
        public static PresureureUnit presureureUnit { get; set; } = PresureureUnit.KGPCM2G;

        /// <summary>
        /// 言語オーナリティ
        /// </summary>
        public static string Culture { get; set; } = "ja";

        /// <summary>
        /// モデルタイプ
        /// </summary>
        public static ModelType modelType { get; set; } = ModelType.UNKNOWN;

        /// <summary>
        /// ロードした言語が
        /// </summary>
        public static bool OrgLanguageJP { get; set; } = false;

        /// <summary>
        /// リージョン
        /// </summary>
        public static string Region { get; set; } = "";

        /// <summary>
        /// 能力の単位
        /// </summary>
        public static CapacityWeightUnit capacityWeightUnit { get; set; } = CapacityWeightUnit.Ton;

        /// <summary>
        /// 文字テーブル参照／異常点検コード
        /// </summary>
        public static string[] CheckCodeCategory = new string[] { "A", "C", "E", "F", "H", "J", "L", "P" };
        public static string[] SevenSegTable = { "8", "6", "e", "E", "8", "6", "e", "E", "A", "*", "P", "F", "A", "*", "P", "F", "9", "5", "*", "*", "9", "5", "*", "*", "q", "*", "*", "*", "q", "*", "*", "*", "0", "G", "*", "C", "0", "G", "*", "C", "*", "*", "*", "*", "*", " *", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "7", "*", "*", "*", "7", "*", "*", "*", "a", "*", "2", "*", "a", "*", "2", "*", "*", "*", "*", "*", "*", "*", "*", "*", "3", "*", "*", "*", "3", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "b", "*", "t", "*", "b", "*", "t", "H", "h", "*", "*", "H", "h", "*", "*", "y", "*", "*", "*", "y", "*", "*", "*", "4", "*", "*", "*", "4", "*", "*", "*", "U", "*", "*", "L", "U", "*", "*", "L", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "d", "o", "*", "c", "d", "o", "*", "c", "*", "n", "*", "r", "*", "n", "*", "r", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "-", "*", "*", "*", "-", "J", "u", "*", "*", "J", "u", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "*", "_", "*", "*", "*", "_", "1", "i", "*", ".", "1", "i", "*", " " };

        /// <summary>
        /// 四方弁2の画像
        /// </summary>
        public string C_TAB2_FOURWAY2_Image
        {
            // Returns No_Image.png whenever TypeCode is null or the model series reports no second
            // four-way valve. Otherwise the file name depends on modelType, on whether the drive
            // state string is exactly "ON", and on FourWay2 being above 0.
            get
            {
                string imagePath = "No_Image.png";

                // タイプコードがないと処理できない
                if (this.TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).FourWay2 == true)
                    {
                        // Only SHRM_A and SHRM_U use the 4WV1_or_2 images. Every other modelType,
                        // UNKNOWN included, uses the generic valve and compressor images.
                        if (modelType == ModelType.SHRM_A ||
                            modelType == ModelType.SHRM_U
                            )
                        {
                            // The drive state is compared as text, so only the exact string "ON"
                            // counts as running.
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                            {
                                if (this.FourWay2 > 0)
                                {
                                    imagePath = "Tab2_OutUnit_4WV1_or_2_on_run.png";
                                }
                                else
                                {
                                    imagePath = "Tab2_OutUnit_4WV1_or_2_off_run.png";
                                }

                            }
                            else
                            {
                                // While not running, both valve states give the same off_stop
                                // image, so FourWay2 does not change the picture here.
                                if (this.FourWay2 > 0)
                                {
                                    imagePath = "Tab2_OutUnit_4WV1_or_2_off_stop.png";
                                }
                                else
                                {
                                    imagePath = "Tab2_OutUnit_4WV1_or_2_off_stop.png";
                                }
                            }

                        }
                        else
                        {
                            // The generic image names encode both the valve state and the
                            // compressor state. For example, a running unit with FourWay2 = 0 gets
                            // 4wvOff_CmpOn.
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                            {
                                // 4V1
                                if (this.FourWay2 > 0)
                                {
                                    imagePath = "Tab2_OutUnit_4wvOn_CmpOn.png";
                                }
                                else
                                {
                                    imagePath = "Tab2_OutUnit_4wvOff_CmpOn.png";
                                }
                            }
                            else
                            {
                                if (this.FourWay2 > 0)
                                {
                                    // 4V1
                                    imagePath = "Tab2_OutUnit_4wvOn_CmpOff.png";
                                }
                                else
                                {
                                    imagePath = "Tab2_OutUnit_4wvOff_CmpOff.png";
                                }
                            }
                        }
                    }
                }

                return imagePath;
            }
        }


        /// <summary>
        /// 四方弁3の画像
        /// </summary>
        public string C_TAB2_FOURWAY3_Image
        {
            // Gated the same way as the second-valve image, but with the series' FourWay3 flag and
            // the FourWay3 reading.
            get
            {
                string imagePath = "No_Image.png";

                // タイプコードがないと処理できない
                if (this.TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).FourWay3 == true)
                    {
                        if (modelType == ModelType.SHRM_A ||
                            modelType == ModelType.SHRM_U
                            )
                        {
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                            {
                                if (this.FourWay3 > 0)
                                {
                                    // FlexMode is checked first: 2 or 5 picks mainly_cool_or_heat
                                    // even when HeatRecovery is 1. all_heat appears only when
                                    // FlexMode is neither value and HeatRecovery is 1; every other
                                    // case also falls back to mainly_cool_or_heat.
                                    if (FlexMode == 2 || FlexMode == 5)
                                    {
                                        imagePath = "Tab2_OutUnit_4WV3_on_mainly_cool_or_heat.png";
                                    }
                                    else if (HeatRecovery == 1)
                                    {
                                        imagePath = "Tab2_OutUnit_4WV3_on_all_heat.png";
                                    }
                                    else
                                    {
                                        imagePath = "Tab2_OutUnit_4WV3_on_mainly_cool_or_heat.png";
                                    }
                                }
                                else
                                {
                                    // With the valve off, HeatRecovery == 1 selects all_cool and
                                    // any other value selects the _HP variant.
                                    if (HeatRecovery == 1)
                                    {
                                        imagePath = "Tab2_OutUnit_4WV3_off_all_cool.png";
                                    }
                                    else
                                    {
                                        imagePath = "Tab2_OutUnit_4WV3_off_all_cool_HP.png";
                                    }
                                }

                            }
                            else
                            {
                                // A stopped unit shows off_stop whatever the valve reading is.
                                if (this.FourWay3 > 0)
                                {
                                    imagePath = "Tab2_OutUnit_4WV3_off_stop.png";
                                }
                                else
                                {
                                    imagePath = "Tab2_OutUnit_4WV3_off_stop.png";
                                }
                            }
                        }
                        else
                        {
                            // Non-SHRM models share the same four generic images as the second
                            // valve, chosen by drive state and valve state.
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                            {
                                if (this.FourWay3 > 0)
                                {
                                    imagePath = "Tab2_OutUnit_4wvOn_CmpOn.png";
                                }
                                else
                                {
                                    imagePath = "Tab2_OutUnit_4wvOff_CmpOn.png";
                                }
                            }
                            else
                            {
                                if (this.FourWay3 > 0)
                                {
                                    imagePath = "Tab2_OutUnit_4wvOn_CmpOff.png";
                                }
                                else
                                {
                                    imagePath = "Tab2_OutUnit_4wvOff_CmpOff.png";
                                }
                            }
                        }

                    }
                }

                return imagePath;
            }
        }

        /// <summary>
        /// 時刻表記
        /// ##:##:##
        /// </summary>
        public string TIME_strval
        {
            // Returns "" for a null DTime. Otherwise it appends a fixed ":00" to the current
            // culture's short time pattern, so seconds never come from DTime: with an HH:mm
            // pattern, 14:05:37 shows as 14:05:00.
            get
            {
                if (this.DTime == null)
                {
                    return "";
                }

                return this.DTime.Value.ToShortTimeString() + ":00";
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OutDoorUnitClass()
        {
        }

        /// <summary>
        /// Return Culture.
        /// </summary>
        /// 
        /// <returns>
        /// ja, other
        /// </returns>
        public string GetCultureType()
        {
            string res = "";

            // The match is exact and case-sensitive, so "ja-JP", "JA" or an empty Culture all give
            // "other", which selects the English table.
            if (Culture == "ja")
            {
                res = "ja";
            }
            else
            {
                res = "other";
            }

            return res;
        }

        /// <summary>
        /// Culture側のリソースにプロパティを見に行って、該当するものがあれば、該当するキーを返す
        /// </summary>
        /// <param name="propertyValue">プロパティ値</param>
        /// <returns></returns>
        public string getPropertyKey(string propertyValue)
        {
            // Looks up a key by its label. First throws when no label matches, and the empty catch
            // turns that into a "" result. Example: with Culture "ja", "点検コード" gives "CHECK_CODE".
            string key = "";

            try
            {
                if (GetCultureType() == "ja")
                {
                    // A label found only in the English table, such as "Unit No.", is not found
                    // here when Culture is "ja" and yields "". A null label matches nothing and
                    // also yields "".
                    key = PropertyName_JA.First(x => x.Value == propertyValue).Key;
                }
                else
                {
                    key = PropertyName.First(x => x.Value == propertyValue).Key;
                }
            }
            catch (Exception)
            {
                // 見つからなければ

            }

            return key;
        }

        /// <summary>
        /// 指定されたキーに対応する値を返す、見つからなければ、何も返さない
        /// </summary>
        /// <param name="propertyKey">プロパティキー</param>
        /// <returns></returns>
        public string getPropertyValue(string propertyKey)
        {
            // A missing or null key makes the dictionary indexer throw, and the empty catch turns
            // that into "". Example: "Ton" returns "" when Culture is "ja", because only the
            // English table has it, and returns "Ton" under any other culture.
            string val = "";

            try
            {
                if (GetCultureType() == "ja")
                {
                    // The table is chosen per call from the static Culture, so the same key can
                    // give different labels before and after Culture changes.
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

    }
}

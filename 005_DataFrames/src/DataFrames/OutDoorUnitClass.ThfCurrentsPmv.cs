/*
 * Turns the outdoor unit's raw sensor bytes and counters into display strings. Each temperature
 * byte goes through one piecewise decoding: 0 means no sensor, 255 means sensor error, and the
 * rest map to degrees Celsius in three bands, converted to Fahrenheit when needed. The public
 * THF1/THF2 properties read the shared temperatureUnit field to choose the Celsius or Fahrenheit
 * getter. The current and PMV strings first look up the model from TypeCode through CheckTypeCode
 * and ModelSeriesType.Info, and print "----" when that model lacks the channel. Every getter
 * returns an empty string when its raw value or TypeCode is null.
 */
using DataFrames.Properties;
using System;

namespace DataFrames
{
    /// <summary>
    /// 外机数据表
    /// </summary>
    public partial class OutDoorUnitClass : Frame
    {
        #region TH2  
        /// <summary>
        /// Fahrenheit text for Th2, using the same band table as Thf1 and Thf2, with each Celsius
        /// result multiplied by 1.8 and increased by 32.
        /// </summary>
        private string TH2_strval_F
        {
            get
            {
                string _strval = "";
                if (Th2 != null)
                {
                    // The zero and 255 codes are tested before any arithmetic, so they never
                    // produce a number.
                    if (0 == Th2)
                    {
                        _strval = Resources.NoSensor;
                    }
                    else if (255 == Th2)
                    {
                        _strval = Resources.SonsorError;
                    }

                    else if (1 == Th2)
                    {
                        // Raw 1 is the bottom of the scale: -39 °C becomes -38.2 °F, followed by
                        // the Resources.PressureLower text.
                        _strval = ((-40 + Th2) * 1.8 + 32).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Th2 & Th2 <= 32)
                    {
                        // One degree per step from -38 °C to -8 °C; for example raw 12 gives -28
                        // °C, which is -18.4 °F.
                        _strval = ((-40 + Th2)*1.8 +32).Value.ToString("F1");
                    }
                    else if (32 < Th2 & Th2 <= 160)
                    {
                        // Half a degree per step from -7.5 °C to 56 °C; for example raw 100 gives
                        // -8 + 68 * 0.5 = 26 °C, which is 78.8 °F.
                        _strval = ((-8 + (Th2 - 32) * 0.5)*1.8 +32 ).Value.ToString("F1");
                    }
                    else if (160 < Th2 & Th2 < 254)
                    {
                        // One degree per step again above 56 °C; for example raw 200 gives 96 °C,
                        // which is 204.8 °F.
                        _strval = ((56 + Th2 - 160) * 1.8 + 32).Value.ToString("F1");
                    }
                    else
                    {
                        // Any value that no earlier branch matched, such as 254, lands here and
                        // gets the Resources.PressureUpper text; raw 254 gives 150 °C, which is
                        // 302 °F.
                        _strval = ((56 + Th2 - 160) * 1.8 + 32).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }
          
                return _strval;
            }
        }
        #endregion

        #region 温度值
        public string THF1_strval
        {
            get
            {
                 string _strval = "";
                // A unit of 0 selects Celsius, and any other value selects Fahrenheit.
                if (temperatureUnit == 0)
                {
                    _strval = THF1_strval_C;
                }
                else
                {
                    _strval = THF1_strval_F;
                }

                return _strval;
            }
        } 
        #endregion


        #region 温度  摄氏度
        /// <summary>
        /// Celsius text for Thf1. It uses the same bands as the Fahrenheit getters but skips the
        /// 1.8/32 step, so it stays in step with THF1_strval_F.
        /// </summary>
        private string THF1_strval_C
        {
            get
            {
                string _strval = "";
                if (Thf1 != null)
                {
                    if (0 == Thf1)
                    {
                        _strval = Resources.NoSensor;
                    }
                    else if (255 == Thf1)
                    {
                        _strval = Resources.SonsorError;
                    }
                    else if (1 == Thf1)
                    {
                        // The arithmetic on the nullable byte gives a nullable result, so .Value
                        // is read; the null check above ensures a value is present.
                        _strval = ((-40) + Thf1).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Thf1 & Thf1 <= 32)
                    {
                        // Integer result formatted with one decimal; raw 20 gives "-20.0".
                        _strval = ((-40) + Thf1).Value.ToString("F1");
                    }
                    else if (32 < Thf1 & Thf1 <= 160)
                    {
                        // Multiplying by 0.5 makes the result a double; raw 33 gives -7.5, and raw
                        // 160 gives 56.0, which meets the next band.
                        _strval = ((-8) + (Thf1 - 32) * 0.5).Value.ToString("F1");
                    }
                    else if (160 < Thf1 & Thf1 < 254)
                    {
                        // Raw 161 gives 57.0 and raw 253 gives 149.0.
                        _strval = (56 + Thf1 - 160).Value.ToString("F1");
                    }
                    else
                    {
                        // The top-of-scale text is the number followed by Resources.PressureUpper;
                        // raw 254 shows 150.0.
                        _strval = (56 + Thf1 - 160).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }
               return _strval;
            }
        } 
        #endregion

        /// <summary>
        /// THF1  华氏度
        /// </summary>
        #region THF1

        private string THF1_strval_F
        {
            get
            {
                string _strval = "";
                if (Thf1 != null)
                {
                    if (0 == Thf1)
                    {
                        _strval = Resources.NoSensor;
                    }
                    else if (255 == Thf1)
                    {
                        _strval = Resources.SonsorError;
                    }

                    else if (1 == Thf1)
                    {
                        _strval = ((-40 + Thf1) * 1.8 + 32).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Thf1 & Thf1 <= 32)
                    {
                        _strval = ((-40 + Thf1) * 1.8 + 32).Value.ToString("F1");
                    }
                    else if (32 < Thf1 & Thf1 <= 160)
                    {
                        // Raw 64 gives -8 + 16 * 0.5 = 0 °C, which is 32.0 °F.
                        _strval = ((-8 + (Thf1 - 32) * 0.5) * 1.8 + 32).Value.ToString("F1");
                    }
                    else if (160 < Thf1 & Thf1 < 254)
                    {
                        _strval = ((56 + Thf1 - 160) * 1.8 + 32).Value.ToString("F1");
                    }
                    else
                    {
                        _strval = ((56 + Thf1 - 160) * 1.8 + 32).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }
                return _strval;
            }
        } 
        #endregion

        #region THF2

        public string THF2_strval
        {
            get
            {
                string _strval = "";
                // Uses the same unit switch as THF1_strval, so both sensors always show in the
                // same unit.
                if (temperatureUnit == 0)
                {
                    _strval = THF2_strval_C;
                }
                else
                { 
                    _strval =  THF2_strval_F;
                }

                return _strval;
            }
        }

        /// <summary>
        /// Celsius decoding for Thf2, identical band for band to THF1_strval_C.
        /// </summary>
        private string THF2_strval_C
        {
            get
            {
                string _strval = "";
                if (Thf2 != null)
                {
                    if (0 == Thf2)
                    {
                        _strval = Resources.NoSensor;
                    }
                    else if (255 == Thf2)
                    {
                        _strval = Resources.SonsorError;
                    }
                    else if (1 == Thf2)
                    {
                        // Raw 1 shows -39.0 followed by the lower-limit text.
                        _strval = ((-40) + Thf2).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Thf2 & Thf2 <= 32)
                    {
                        _strval = ((-40) + Thf2).Value.ToString("F1");
                    }
                    else if (32 < Thf2 & Thf2 <= 160)
                    {
                        // Raw 96 gives -8 + 64 * 0.5 = 24.0.
                        _strval = ((-8) + (Thf2 - 32) * 0.5).Value.ToString("F1");
                    }
                    else if (160 < Thf2 & Thf2 < 254)
                    {
                        _strval = (56 + Thf2 - 160).Value.ToString("F1");
                    }
                    else
                    {
                        _strval = (56 + Thf2 - 160).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }
                return _strval;
            }
        } 
        #endregion

        /// <summary>
        /// THF2  华氏度
        /// </summary>
        #region THF2

        private string THF2_strval_F
        {
            get
            {
                string _strval = "";
                if (Thf2 != null)
                {
                    if (0 == Thf2)
                    {
                        _strval = Resources.NoSensor;
                    }
                    else if (255 == Thf2)
                    {
                        _strval = Resources.SonsorError;
                    }

                    else if (1 == Thf2)
                    {
                        _strval = ((-40 + Thf2) * 1.8 + 32).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Thf2 & Thf2 <= 32)
                    {
                        _strval = ((-40 + Thf2) * 1.8 + 32).Value.ToString("F1");
                    }
                    else if (32 < Thf2 & Thf2 <= 160)
                    {
                        // Raw 96 gives 24 °C, which is 75.2 °F.
                        _strval = ((-8 + (Thf2 - 32) * 0.5) * 1.8 + 32).Value.ToString("F1");
                    }
                    else if (160 < Thf2 & Thf2 < 254)
                    {
                        _strval = ((56 + Thf2 - 160) * 1.8 + 32).Value.ToString("F1");
                    }
                    else
                    {
                        _strval = ((56 + Thf2 - 160) * 1.8 + 32).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }
                return _strval;
            }
        } 
        #endregion 

        #region 电压字符串
        public string I1_strval
        {
            get
            {
                string _strval = "";
                if (i1 != null)
                {
                    // The raw count holds hundredths: 1234 becomes 12.34, is rounded to 12.3, and
                    // is shown as "12.3". Math.Round with no mode rounds midpoints to even.
                    _strval = (Math.Round((double)i1 / 100, 1)).ToString("F1");
                }
                return _strval;
            }
        } 
        #endregion
 
        #region 电流字符串
        public string I2_strval
        {
            get
            {
                string _strval = "";
                // Without a TypeCode the model is unknown, so the result stays empty rather than
                // "----".
                if (TypeCode != null)
                {
                    int? TypeCodeTmp = CheckTypeCode(TypeCode);
                    // The second current is shown only for models that report more than one
                    // compressor in Comp_NUM.
                    if (ModelSeriesType.Info(TypeCodeTmp).Comp_NUM > 1)
                    {
                        // A model that has the second channel but no reading yet gives an empty
                        // string, not "----".
                        if (i2 != null)
                        {
                            // Same hundredths scaling as I1_strval: 857 becomes "8.6".
                            _strval = (Math.Round((double)i2 / 100, 1)).ToString("F1");
                        }
                    }
                    else
                    {
                        // "----" marks a channel the model does not have, which keeps it apart
                        // from a value that is missing.
                        _strval = "----";
                    }
                }
                return _strval;
            }
        } 
        #endregion

        #region PMV1字符串
        /// <summary>
        /// Each PMV string follows the same three outcomes: empty when TypeCode or the reading is
        /// null, "----" when the model's PMV flag is false, and otherwise the raw number.
        /// </summary>
        public string PMV1_strval
        {
            get
            {
                string _strval = "";
                if (TypeCode != null)
                {
                    int? TypeCodeTmp = CheckTypeCode(TypeCode);
                    // The model's PMV1 flag decides whether this channel exists; TypeCode is
                    // normalized by CheckTypeCode before the lookup.
                    if (ModelSeriesType.Info(TypeCodeTmp).PMV1)
                    {
                        if (Pmv1 != null)
                        {
                            // Uses the default ToString, so the raw value is shown without scaling
                            // or fixed decimals.
                            _strval = Pmv1.ToString();
                        }
                    }
                    else
                    {
                        _strval = "----";
                    }
                }
                return _strval;
            }
        } 
        #endregion
 
        #region PMV2字符串
        public string PMV2_strval
        {
            get
            {
                string _strval = "";
                if (TypeCode != null)
                {
                    int? TypeCodeTmp = CheckTypeCode(TypeCode);
                    // Only the PMV2 flag is checked here, so this channel can show even when PMV1
                    // is reported as absent.
                    if (ModelSeriesType.Info(TypeCodeTmp).PMV2)
                    {
                        if (Pmv2 != null)
                        {
                            _strval = Pmv2.ToString();
                        }
                    }
                    else
                    {
                        _strval = "----";
                    }
                }
                return _strval;
            }
        } 
        #endregion

        #region PMV3字符串
        public string PMV3_strval
        {
            get
            {
                string _strval = "";
                if (TypeCode != null)
                {
                    int? TypeCodeTmp = CheckTypeCode(TypeCode);
                    // Follows the PMV1 pattern but reads the PMV3 flag and Pmv3.
                    if (ModelSeriesType.Info(TypeCodeTmp).PMV3)
                    {
                        if (Pmv3 != null)
                        {
                            _strval = Pmv3.ToString();
                        }
                    }
                    else
                    {
                        _strval = "----";
                    }
                }
                return _strval;
            }
        } 
        #endregion

        #region PMV4字符串
        public string PMV4_strval
        {
            get
            {
                string _strval = "";
                if (TypeCode != null)
                {
                    int? TypeCodeTmp = CheckTypeCode(TypeCode);
                    // Follows the PMV1 pattern but reads the PMV4 flag and Pmv4.
                    if (ModelSeriesType.Info(TypeCodeTmp).PMV4)
                    {
                        if (Pmv4 != null)
                        {
                            _strval = Pmv4.ToString();
                        }
                    }
                    else
                    {
                        _strval = "----";
                    }
                }
                return _strval;
            }
        } 
        #endregion
 
        #region PMV5字符串
        public string PMV5_strval
        {
            get
            {
                string _strval = "";
                if (TypeCode != null)
                {
                    int? TypeCodeTmp = CheckTypeCode(TypeCode);
                    // Follows the PMV1 pattern but reads the PMV5 flag and Pmv5.
                    if (ModelSeriesType.Info(TypeCodeTmp).PMV5)
                    {
                        if (Pmv5 != null)
                        {
                            _strval = Pmv5.ToString();
                        }
                    }
                    else
                    {
                        // Models without this channel show "----" even when Pmv5 holds a value.
                        _strval = "----";
                    }
                }
                return _strval;
            }
        } 
        #endregion
    }
}

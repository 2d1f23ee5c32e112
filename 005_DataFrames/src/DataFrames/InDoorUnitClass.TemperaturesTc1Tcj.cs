/*
 * Turns the raw one-byte readings held in TC1temp and TCJtemp into display text, in Celsius or in
 * Fahrenheit. Each decoder first handles the reserved codes: 0 means no sensor and 255 means
 * sensor error. Any other code falls into one of several linear segments that join end to end, so
 * the decoded value rises steadily with the code. The Fahrenheit decoders repeat the same segments
 * and then convert the Celsius result. TOA_strval and TC1_strval pick a decoder from the static
 * temperatureUnit, unless IsNewLeakDetector replaces the reading with "---".
 */
namespace DataFrames
{
    public partial class InDoorUnitClass : Frame
    {
        #region 依VER變動
        /// <summary>
        /// IsNewLeakDetector is checked before the unit, so it wins over both units. Otherwise the
        /// static temperatureUnit decides, so changing that setting switches every instance the
        /// next time it is read.
        /// </summary>
        public string TOA_strval
        {
            get
            {
                if (IsNewLeakDetector)
                {
                    return "---";
                }
                return temperatureUnit == TemperatureUnit.CELCIUS ? TOA_strval_C : TOA_strval_F;
            }
        }

        /// <summary>
        /// Same selection as TOA_strval, applied to the TC1 decoders below.
        /// </summary>
        public string TC1_strval
        {
            get
            {
                if (IsNewLeakDetector)
                {
                    return "---";
                }
                return temperatureUnit == TemperatureUnit.CELCIUS ? TC1_strval_C : TC1_strval_F;
            }
        }

        /// <summary>
        /// Returns an empty string when TC1temp is null, and returns the text of a resource for the
        /// reserved codes. Every other code goes through a piecewise mapping to degrees Celsius,
        /// formatted with one decimal place.
        /// </summary>
        string TC1_strval_C
        {
            get
            {
                string r = "";

                if (TC1temp != null)
                {
                    // The reserved codes 0 and 255 are tested before any range, so they never
                    // reach the arithmetic below.
                    if (TC1temp == 0)
                    {
                        r = Properties.Resources.NoSensor;
                    }
                    else if (TC1temp == 255)
                    {
                        r = Properties.Resources.SonsorError;
                    }
                    else if (TC1temp == 1)
                    {
                        r = (TC1temp - 40).Value.ToString("F1") + Properties.Resources.PressureLower;
                    }
                    else if (1 < TC1temp && TC1temp <= 32)
                    {
                        r = (TC1temp - 40).Value.ToString("F1");
                    }
                    else if (32 < TC1temp && TC1temp <= 160)
                    {
                        double x = -8;
                        double? y = (TC1temp - 32) / 2.0;
                        r = ((x + y.Value)).ToString("F1");
                    }
                    else if (160 < TC1temp && TC1temp < 254)
                    {
                        r = (56 + TC1temp - 160).Value.ToString("F1");
                    }
                    else
                    {
                        r = (56 + TC1temp - 160).Value.ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }
                return r;
            }
        }

        /// <summary>
        /// Uses the same segments and reserved codes as TC1_strval_C, then converts with C * 1.8 +
        /// 32. For example, code 100 gives 26.0 °C, which is 78.8 °F, and code 1 gives -39 °C,
        /// which is -38.2 °F. Any change to a segment must be made in both decoders.
        /// </summary>
        string TC1_strval_F
        {
            get
            {
                string r = "";

                if (TC1temp != null)
                {
                    if (TC1temp == 0)
                    {
                        r = Properties.Resources.NoSensor;
                    }
                    else if (TC1temp == 255)
                    {
                        r = Properties.Resources.SonsorError;
                    }
                    else if (TC1temp == 1)
                    {
                        r = (((int)TC1temp - 40) * 1.8 + 32).ToString("F1") + Properties.Resources.PressureLower;
                    }
                    else if (1 < TC1temp && TC1temp <= 32)
                    {
                        r = (((int)TC1temp - 40) * 1.8 + 32).ToString("F1");
                    }
                    else if (32 < TC1temp && TC1temp <= 160)
                    {
                        // With x = -8, this is the half-degree segment in Celsius; the Fahrenheit
                        // conversion happens only after x and y are added.
                        double x = -8;
                        double? y = ((int)TC1temp - 32) / 2.0;
                        r = ((x + y.Value) * 1.8 + 32).ToString("F1");
                    }
                    else if (160 < TC1temp && TC1temp < 254)
                    {
                        r = ((56 + (int)TC1temp - 160) * 1.8 + 32).ToString("F1");
                    }
                    else
                    {
                        r = ((56 + (int)TC1temp - 160) * 1.8 + 32).ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }
                return r;
            }
        }

        /// <summary>
        /// Applies the same decoding as TC1_strval_C to TCJtemp, so the two must change together.
        /// </summary>
        string TCJ_strval_C
        {
            get
            {
                string r = "";

                if (TCJtemp != null)
                {
                    if (TCJtemp == 0)
                    {
                        r = Properties.Resources.NoSensor;
                    }
                    else if (TCJtemp == 255)
                    {
                        r = Properties.Resources.SonsorError;
                    }
                    else if (TCJtemp == 1)
                    {
                        r = (TCJtemp - 40).Value.ToString("F1") + Properties.Resources.PressureLower;
                    }
                    else if (1 < TCJtemp && TCJtemp <= 32)
                    {
                        r = (TCJtemp - 40).Value.ToString("F1");
                    }
                    else if (32 < TCJtemp && TCJtemp <= 160)
                    {
                        double x = -8;
                        double? y = (TCJtemp - 32) / 2.0;
                        r = ((x + y.Value)).ToString("F1");
                    }
                    else if (160 < TCJtemp && TCJtemp < 254)
                    {
                        r = (56 + TCJtemp - 160).Value.ToString("F1");
                    }
                    else
                    {
                        r = (56 + TCJtemp - 160).Value.ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }
                return r;
            }
        }

        /// <summary>
        /// Applies the same decoding as TC1_strval_F to TCJtemp. For example, code 200 gives 96 °C,
        /// which is 204.8 °F.
        /// </summary>
        string TCJ_strval_F
        {
            get
            {
                string r = "";

                if (TCJtemp != null)
                {
                    if (TCJtemp == 0)
                    {
                        r = Properties.Resources.NoSensor;
                    }
                    else if (TCJtemp == 255)
                    {
                        r = Properties.Resources.SonsorError;
                    }
                    else if (TCJtemp == 1)
                    {
                        r = (((int)TCJtemp - 40) * 1.8 + 32).ToString("F1") + Properties.Resources.PressureLower;
                    }
                    else if (1 < TCJtemp && TCJtemp <= 32)
                    {
                        r = (((int)TCJtemp - 40) * 1.8 + 32).ToString("F1");
                    }
                    else if (32 < TCJtemp && TCJtemp <= 160)
                    {
                        double x = -8;
                        double? y = ((int)TCJtemp - 32) / 2.0;
                        r = ((x + y.Value) * 1.8 + 32).ToString("F1");
                    }
                    else if (160 < TCJtemp && TCJtemp < 254)
                    {
                        r = ((56 + (int)TCJtemp - 160) * 1.8 + 32).ToString("F1");
                    }
                    else
                    {
                        r = ((56 + (int)TCJtemp - 160) * 1.8 + 32).ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }
                return r;
            }
        }
        #endregion
    }
}

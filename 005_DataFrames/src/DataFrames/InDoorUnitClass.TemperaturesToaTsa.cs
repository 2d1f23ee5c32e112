/*
 * Decodes raw one-byte temperature codes held by the indoor unit into display strings, in Celsius
 * or Fahrenheit. Each decoder maps a code through a piecewise scale: 0 and 0xff are status texts,
 * 2–32 step one degree, 33–160 step half a degree, and 161–253 step one degree again. The ends of
 * the scale get extra text appended. The public TSA_strval and TF_strval show "---" for new leak
 * detectors and otherwise pick the variant that matches temperatureUnit.
 */
using DataFrames.Properties;
using System;

namespace DataFrames
{
    public partial class InDoorUnitClass : Frame
    {
        /// <summary>
        /// Returns an empty string when the chosen code is null; otherwise the decoded Celsius
        /// text.
        /// </summary>
        private string TOA_strval_C
        {
            get
            {
                string result = "";

                var TF = TOAtemp;                                
                // For Type 61 the code comes from THOtemp instead of TOAtemp; the Fahrenheit
                // variant repeats this swap, so change both together.
                if (61 == Type)
                {
                    TF = THOtemp;
                }
                
                if (TF != null)
                {
                    // Codes 0 and 0xff are checked before the numeric ranges, so they never
                    // produce a number.
                    if (0 == TF)
                    {
                        result = Resources.NoSensor;
                    }
                    else if (0xff == TF)
                    {
                        result = Resources.SonsorError;
                    }
                    else if (1 == TF)
                    {
                        // Code 1 is the bottom of the scale: 1 - 40 gives "-39.0", followed by the
                        // PressureLower text.
                        result = (TF - 40).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < TF && TF <= 32)
                    {
                        // One degree per step, so 2 gives "-38.0" and 32 gives "-8.0".
                        result = (TF - 40).Value.ToString("F1");
                    }
                    else if (32 < TF && TF <= 160)
                    {
                        // Half-degree steps continuing from -8 at code 32; for example 100 gives
                        // -8 + 68 * 0.5 = "26.0", and 160 gives "56.0".
                        result = (-8 + ((TF - 32) * 0.5)).Value.ToString("F1");
                    }
                    else if (160 < TF && TF < 0xfe)
                    {
                        // Back to one-degree steps continuing from 56; for example 200 gives
                        // "96.0".
                        result = (56 + TF - 160).Value.ToString("F1");
                    }
                    else
                    {
                        // Reached by 254 and any code above 0xff, because 0xff itself was handled
                        // earlier; 254 gives "150.0" followed by the PressureUpper text.
                        result = (56 + TF - 160).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Same ranges and code choice as TOA_strval_C, with each Celsius value converted as C *
        /// 1.8 + 32 before formatting; code 100 gives 26 * 1.8 + 32 = "78.8".
        /// </summary>
        private string TOA_strval_F
        {
            get
            {
                string result = "";

                var TF = TOAtemp;
                if (61 == Type)
                {
                    TF = THOtemp;
                }

                if (TF != null)
                {
                    if (0 == TF)
                    {
                        result = Resources.NoSensor;
                    }
                    else if (0xff == TF)
                    {
                        result = Resources.SonsorError;
                    }
                    else if (1 == TF)
                    {
                        result = ((TF - 40) * 1.8 + 32).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < TF && TF <= 32)
                    {
                        result = ((TF - 40) * 1.8 + 32).Value.ToString("F1");
                    }
                    else if (32 < TF && TF <= 160)
                    {
                        result = (((-8 + ((TF - 32) * 0.5)) * 1.8 + 32)).Value.ToString("F1");
                    }
                    else if (160 < TF && TF < 0xfe)
                    {
                        result = ((56 + TF - 160) * 1.8 + 32).Value.ToString("F1");
                    }
                    else
                    {
                        result = ((56 + TF - 160) * 1.8 + 32).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }

                return result;
            }
        }
        public string TSA_strval
        {
            get
            {
                // New leak detector units show "---" whatever the stored code is.
                if (IsNewLeakDetector)
                {
                    return "---";
                }
                // Any temperatureUnit other than CELCIUS selects the Fahrenheit text.
                return temperatureUnit == TemperatureUnit.CELCIUS ? TSA_strval_C : TSA_strval_F;
            }
        }
        /// <summary>
        /// Decodes TSAtemp with the same table as the TOA decoder, but without the Type 61 swap.
        /// </summary>
        private string TSA_strval_C
        {
            get
            {
                string result = "";

                if (TSAtemp != null)
                {
                    if (0 == TSAtemp)
                    {
                        result = Resources.NoSensor;
                    }
                    else if (0xff == TSAtemp)
                    {
                        result = Resources.SonsorError;
                    }
                    else if (1 == TSAtemp)
                    {
                        result = (TSAtemp - 40).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < TSAtemp && TSAtemp <= 32)
                    {
                        result = (TSAtemp - 40).Value.ToString("F1");
                    }
                    else if (32 < TSAtemp && TSAtemp <= 160)
                    {
                        result = (-8 + ((TSAtemp - 32) * 0.5)).Value.ToString("F1");
                    }
                    else if (160 < TSAtemp && TSAtemp < 0xfe)
                    {
                        result = (56 + TSAtemp - 160).Value.ToString("F1");
                    }
                    else
                    {
                        result = (56 + TSAtemp - 160).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }

                return result;
            }
        }
        /// <summary>
        /// Fahrenheit form of the TSAtemp table; code 1 gives -39 * 1.8 + 32 = "-38.2" followed by
        /// PressureLower.
        /// </summary>
        private string TSA_strval_F
        {
            get
            {
                string result = "";

                if (TSAtemp != null)
                {
                    if (0 == TSAtemp)
                    {
                        result = Resources.NoSensor;
                    }
                    else if (0xff == TSAtemp)
                    {
                        result = Resources.SonsorError;
                    }
                    else if (1 == TSAtemp)
                    {
                        result = ((TSAtemp - 40) * 1.8 + 32).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < TSAtemp && TSAtemp <= 32)
                    {
                        result = ((TSAtemp - 40) * 1.8 + 32).Value.ToString("F1");
                    }
                    else if (32 < TSAtemp && TSAtemp <= 160)
                    {
                        result = (((-8 + ((TSAtemp - 32) * 0.5)) * 1.8 + 32)).Value.ToString("F1");
                    }
                    else if (160 < TSAtemp && TSAtemp < 0xfe)
                    {
                        result = ((56 + TSAtemp - 160) * 1.8 + 32).Value.ToString("F1");
                    }
                    else
                    {
                        result = ((56 + TSAtemp - 160) * 1.8 + 32).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }
                return result;
            }
        }
        public string TF_strval
        {
            get
            {
                // Uses the same leak-detector gate and unit choice as TSA_strval.
                if (IsNewLeakDetector)
                {
                    return "---";
                }
                return temperatureUnit == TemperatureUnit.CELCIUS ? TF_strval_C : TF_strval_F;
            }
        }
    }
}

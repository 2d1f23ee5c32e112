/*
 * Turns single-byte sensor readings of an indoor unit into display strings, in Celsius or
 * Fahrenheit. For Type 60 to 63 inclusive, the TF reading comes from TCJ2temp instead of Tf, and
 * the TA reading comes from TWItemp instead of TASensorValue. Each byte is decoded piecewise: 0x00
 * and 0xff become resource messages, and the remaining bytes map to temperatures, with the two end
 * bytes given a resource suffix. The public TA_strval and TEMPCTRL_strval choose the unit from
 * temperatureUnit, and return "---" when IsNewLeakDetector is set.
 */
using System;
using DataFrames.Properties;

namespace DataFrames
{
	public partial class InDoorUnitClass : Frame
	{
        #region 顯示函數

        /// <summary>
        /// Decodes the TF byte to Celsius text with one decimal. The result is an empty string when
        /// the chosen byte is null.
        /// </summary>
        private string TF_strval_C
        {
            get
            {
                string returnVal = "";

                byte? tf = Tf;

                // For these types the Tf value read above is replaced, so Tf is ignored even if it
                // holds data.
                if (this.Type >= 60 && this.Type <= 63)
                {
                    tf = TCJ2temp;
                }


                if (tf != null)
                {
                    if ((int)tf == 0x00)
                    {
                        returnVal = Resources.NoSensor;
                    }
                    else if ((int)tf == 0xff)
                    {
                        returnVal = Resources.SonsorError;
                    }
                    else if ((int)tf == 0x01)
                    {
                        // The lowest reading gets a suffix: 0x01 gives 1 - 40 = -39, shown as
                        // "-39.0" followed by Resources.PressureLower.
                        returnVal = (Convert.ToInt32(tf) - 40).ToString("F1") + Resources.PressureLower;
                    }
                    else if ((int)tf > 0x01 && (int)tf <= 0x20)
                    {
                        // Bytes in this range use 1-degree steps offset by 40, from 0x02 = -38 up
                        // to 0x20 = -8.
                        returnVal = (Convert.ToInt32(tf) - 40).ToString("F1");
                    }
                    else if ((int)tf > 0x20 && (int)tf <= 0xa0)
                    {
                        // Bytes in this range use half-degree steps starting from -8. For example,
                        // 0x21 gives -7.5 and 0xa0 gives -8 + 128 * 0.5 = 56. The range joins the
                        // previous one at 0x20 = -8 with no gap.
                        double val = -8 + (Convert.ToInt32(tf) - 0x20) * 0.5;
                        returnVal = val.ToString("F1");
                    }
                    else if ((int)tf > 0xa0 && (int)tf < 0xfe)
                    {
                        // Bytes in this range return to 1-degree steps, continuing from 56: 0xa1
                        // gives 57 and 0xfd gives 149.
                        double val = 56 + Convert.ToInt32(tf) - 0xa0;
                        returnVal = val.ToString("F1");
                    }
                    else
                    {
                        // Since 0xff is handled above, only 0xfe reaches this branch. It gives 56
                        // + 254 - 160 = 150, shown as "150.0" with the PressureUpper suffix.
                        double val = 56 + Convert.ToInt32(tf) - 0xa0;
                        returnVal = val.ToString("F1") + Resources.PressureUpper;
                    }
                }
                return returnVal;
            }
        }




        /// <summary>
        /// Uses the same byte ranges and special values as TF_strval_C. Each decoded Celsius value
        /// is converted with C * 1.8 + 32 before formatting.
        /// </summary>
        private string TF_strval_F
        {
            get
            {
                string returnVal = "";

                byte? tf = Tf;

                if (this.Type >= 60 && this.Type <= 63)
                {
                    tf = TCJ2temp;
                }

                if (tf != null)
                {
                    if ((int)tf == 0x00)
                    {
                        returnVal = Resources.NoSensor;
                    }
                    else if ((int)tf == 0xff)
                    {
                        returnVal = Resources.SonsorError;
                    }
                    else if ((int)tf == 0x01)
                    {
                        // 0x01 gives -39 * 1.8 + 32 = -38.2, followed by the PressureLower suffix.
                        double val = (Convert.ToInt32(tf) - 40) * 1.8 + 32;
                        returnVal = val.ToString("F1") + Resources.PressureLower;
                    }
                    else if ((int)tf > 0x01 && (int)tf <= 0x20)
                    {
                        double val = (Convert.ToInt32(tf) - 40) * 1.8 + 32;
                        returnVal = val.ToString("F1");
                    }
                    else if ((int)tf > 0x20 && (int)tf <= 0xa0)
                    {
                        double val = -8 + (Convert.ToInt32(tf) - 0x20) * 0.5;
                        // The conversion is applied after the half-degree decode, so 0xa0 gives 56
                        // * 1.8 + 32 = 132.8.
                        val = val * 1.8 + 32;
                        returnVal = val.ToString("F1");
                    }
                    else if ((int)tf > 0xa0 && (int)tf < 0xfe)
                    {
                        double val = 56 + Convert.ToInt32(tf) - 0xa0;
                        val = val * 1.8 + 32;
                        returnVal = val.ToString("F1");
                    }
                    else
                    {
                        double val = 56 + Convert.ToInt32(tf) - 0xa0;
                        val = val * 1.8 + 32;
                        // The only byte that reaches this branch is 0xfe: 150 * 1.8 + 32 = 302.0,
                        // followed by the PressureUpper suffix.
                        returnVal = val.ToString("F1") + Resources.PressureUpper;
                    }
                }
                return returnVal;
            }
        }





        /// <summary>
        /// Any temperatureUnit value other than CELCIUS selects the Fahrenheit text. The
        /// leak-detector check comes first and overrides the unit.
        /// </summary>
        public string TA_strval
        {
            get
            {
                if (IsNewLeakDetector)
                {
                    return "---";
                }
                else
                {
                    if (temperatureUnit == TemperatureUnit.CELCIUS)
                        return TA_strval_C;
                    else
                        return TA_strval_F;
                }
            }
        }


        /// <summary>
        /// Has the same byte table and suffixes as TF_strval_C, but reads from TASensorValue, or
        /// from TWItemp for Type 60 to 63. A null byte yields an empty string.
        /// </summary>
        private string TA_strval_C
        {
            get
            {
                string returnVal = "";

                byte? ta = TASensorValue;

                if (this.Type >= 60 && this.Type <= 63)
                {
                    ta = TWItemp;
                }

                if (ta != null)
                {
                    if ((int)ta == 0x00)
                    {
                        returnVal = Resources.NoSensor;
                    }
                    else if ((int)ta == 0xff)
                    {
                        returnVal = Resources.SonsorError;
                    }
                    else if ((int)ta == 0x01)
                    {
                        // The integer result -39 is formatted with "F1", so it appears as "-39.0"
                        // like the decimal branches.
                        returnVal = (Convert.ToInt32(ta) - 40).ToString("F1") + Resources.PressureLower;
                    }
                    else if ((int)ta > 0x01 && (int)ta <= 0x20)
                    {
                        returnVal = (Convert.ToInt32(ta) - 40).ToString("F1");
                    }
                    else if ((int)ta > 0x20 && (int)ta <= 0xa0)
                    {
                        // Example: 0x60 (96) gives -8 + 64 * 0.5 = 24.0.
                        double val = -8 + (Convert.ToInt32(ta) - 0x20) * 0.5;
                        returnVal = val.ToString("F1");
                    }
                    else if ((int)ta > 0xa0 && (int)ta < 0xfe)
                    {
                        double val = 56 + Convert.ToInt32(ta) - 0xa0;
                        returnVal = val.ToString("F1");
                    }
                    else
                    {
                        double val = 56 + Convert.ToInt32(ta) - 0xa0;
                        returnVal = val.ToString("F1") + Resources.PressureUpper;
                    }
                }


                return returnVal;
            }
        }


        /// <summary>
        /// Produces the Fahrenheit counterpart of TA_strval_C. It decodes to Celsius with the same
        /// ranges, then applies C * 1.8 + 32.
        /// </summary>
        private string TA_strval_F
        {
            get
            {
                string returnVal = "";

                byte? ta = TASensorValue;

                if (this.Type >= 60 && this.Type <= 63)
                {
                    ta = TWItemp;
                }

                if (ta != null)
                {
                    if ((int)ta == 0x00)
                    {
                        returnVal = Resources.NoSensor;
                    }
                    else if ((int)ta == 0xff)
                    {
                        returnVal = Resources.SonsorError;
                    }
                    else if ((int)ta == 0x01)
                    {
                        double val = (Convert.ToInt32(ta) - 40) * 1.8 + 32;
                        returnVal = val.ToString("F1") + Resources.PressureLower;
                    }
                    else if ((int)ta > 0x01 && (int)ta <= 0x20)
                    {
                        // Example: 0x20 gives (32 - 40) * 1.8 + 32 = 17.6.
                        double val = (Convert.ToInt32(ta) - 40) * 1.8 + 32;
                        returnVal = val.ToString("F1");
                    }
                    else if ((int)ta > 0x20 && (int)ta <= 0xa0)
                    {
                        double val = -8 + (Convert.ToInt32(ta) - 0x20) * 0.5;
                        val = val * 1.8 + 32;
                        returnVal = val.ToString("F1");
                    }
                    else if ((int)ta > 0xa0 && (int)ta < 0xfe)
                    {
                        double val = 56 + Convert.ToInt32(ta) - 0xa0;
                        // Example: 0xa1 gives 57 * 1.8 + 32 = 134.6.
                        val = val * 1.8 + 32;
                        returnVal = val.ToString("F1");
                    }
                    else
                    {
                        double val = 56 + Convert.ToInt32(ta) - 0xa0;
                        val = val * 1.8 + 32;
                        returnVal = val.ToString("F1") + Resources.PressureUpper;
                    }
                }

                return returnVal;
            }
        }

        /// <summary>
        /// Follows the same selection as TA_strval: "---" when IsNewLeakDetector is set, otherwise
        /// the Celsius or Fahrenheit variant chosen by temperatureUnit.
        /// </summary>
        public string TEMPCTRL_strval
        {
            get
            {
                if (IsNewLeakDetector)
                {
                    return "---";
                }
                else
                {
                    if (temperatureUnit == TemperatureUnit.CELCIUS)
                        return TEMPCTRL_strval_C;
                    else
                        return TEMPCTRL_strval_F;
                }
            }
        }
        #endregion
    }
}

/*
 * Turns raw temperature codes held in Tg, Tg1 and Tg2 into display strings for the outdoor-unit
 * frame. Each private getter decodes its code piecewise: 0 and 0xff become status texts, codes up
 * to 32 count whole degrees up from -40, codes up to 160 count half degrees up from -8, and higher
 * codes count whole degrees up from 56. The public TG1_strval and TG2_strval check the type code
 * and the model-series flags, then pick the Celsius or Fahrenheit getter by temperatureUnit.
 */
using DataFrames.Properties;
using System;

namespace DataFrames
{
    public partial class OutDoorUnitClass : Frame
    {
        /// <summary>
        /// Celsius decoding of Tg; no getter shown here reads it, but TG1_strval_C uses the same
        /// mapping on Tg1.
        /// </summary>
        private string TG_strval_C       //室外盤溫（默認傳感器）
        {
            get
            {
                // A null Tg falls through every branch, so the caller gets an empty string rather
                // than a status text.
                string str = "";
                // The order matters: the 0 and 0xff status codes are tested before the numeric
                // bands, because 0xff (255) would otherwise land in the final branch.
                if (Tg != null)
                    if (Tg == 0.0)
                        str = Resources.NoSensor;
                    else if (Tg == 0xff)
                        str = Resources.SonsorError;
                    else if (Tg == 1)
                    {
                        // Code 1 is the bottom of the scale: -40 + 1 gives -39.0, which is tagged
                        // as below range instead of being shown as a plain reading.
                        double vt = -40;
                        vt += (double)(Tg);
                        str = vt.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Tg && Tg <= 32)
                    {
                        // Whole-degree band, for example Tg = 10 gives -40 + 10 = -30.0, and Tg =
                        // 32 gives -8.0, where the next band starts.
                        double vt = -40; // number such as -17.3
                        vt += (double)Tg;
                        str = string.Format("{0:F1}", vt);
                    }
                    else if (32 < Tg && Tg <= 160)
                    {
                        //-8 + (Tg - 32) * 0.5
                        double vt = -8;        // number such as -17.3
                        // Half-degree band, for example Tg = 100 gives -8 + (100 - 32) * 0.5 =
                        // 26.0, and Tg = 160 reaches 56.0, so the bands join without a gap.
                        vt += (double)(Tg - 32) * 0.5;
                        str = string.Format("{0:F1}", vt);
                    }
                    else if (160 < Tg && Tg < 254)
                    {
                        //56 + Tg - 160
                        double vt = 56;
                        // Whole-degree band above 160, for example Tg = 200 gives 56 + 200 - 160 =
                        // 96.0.
                        vt += (double)Tg;
                        vt = vt - 160;  // number such as -17.3
                        str = string.Format("{0:F1}", vt);
                    }
                    else
                    {
                        //56 + Tg - 160
                        double vt = 56;
                        // The final branch takes any value that no earlier test matched, such as
                        // 254, which gives 56 + 254 - 160 = 150.0.
                        vt += (double)Tg;
                        vt = vt - 160;  // number such as -17.3
                        // The upper-limit suffix marks the reading as at or past the top of the
                        // scale.
                        str = vt.ToString("F1") + Resources.PressureUpper;
                    }
                return str;
            }
        }

        /// <summary>
        /// Fahrenheit version of TG_strval_C; each band first computes the same Celsius value, then
        /// applies C * 1.8 + 32.
        /// </summary>
        private string TG_strval_F
        {
            get
            {
                string str = "";
                if (Tg != null)
                    if (Tg == 0.0)
                        str = Resources.NoSensor;
                    else if (Tg == 0xff)
                        str = Resources.SonsorError;
                    else if (Tg == 1)
                    {
                        // Code 1 gives (-40 + 1) * 1.8 + 32 = -38.2 before the lower-limit suffix
                        // is added.
                        double vt = (-40 + (double)Tg) * 1.8;
                        vt += 32;
                        str = vt.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Tg && Tg <= 32)
                    {
                        // For example Tg = 10 gives -30 * 1.8 + 32 = -22.0.
                        double vt = (-40 + (double)Tg) * 1.8;
                        vt += 32;
                        str = string.Format("{0:F1}", vt);
                    }
                    else if (32 < Tg && Tg <= 160)
                    {
                        //-8 + (Tg - 32) * 0.5
                        double vt = (-8 + (double)(Tg - 32) * 0.5) * 1.8;
                        // For example Tg = 100 gives 26 * 1.8 + 32 = 78.8.
                        vt += 32;
                        str = string.Format("{0:F1}", vt);
                    }
                    else if (160 < Tg && Tg < 254)
                    {
                        //56 + Tg - 160
                        double vt = 56;
                        vt += (double)Tg;
                        // The 160 offset is subtracted before scaling, so Tg = 200 gives 96 * 1.8
                        // + 32 = 204.8.
                        vt = (vt - 160) * 1.8;
                        vt += 32;
                        str = string.Format("{0:F1}", vt);
                    }
                    else
                    {
                        //56 + Tg - 160
                        double vt = 56;
                        vt += (double)Tg;
                        vt = (vt - 160) * 1.8;
                        vt += 32;
                        str = vt.ToString("F1") + Resources.PressureUpper;
                    }
                return str;
            }
        }


        /// <summary>
        /// Public display value for the Tg1 sensor, gated by the model's capability table.
        /// </summary>
        public string TG1_strval
        {
            get
            {
                string vt="";
                // A null TypeCode leaves the result empty; otherwise the normalised type code
                // selects the model-series info, whose TG1 flag says whether this sensor exists on
                // the model.
                if (TypeCode != null)
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TG1)
                        if (temperatureUnit == TemperatureUnit.CELCIUS)       //CELCI
                            vt = TG1_strval_C;
                        else
                            vt = TG1_strval_F;
                    else
                        vt = "----";
                // The result is "----" for models without the sensor, and the decoded text, which
                // may itself be empty when Tg1 is null, when the model has it.
                return vt;
            }
        }

        /// <summary>
        /// Same piecewise mapping as TG_strval_C, applied to Tg1.
        /// </summary>
        private string TG1_strval_C
        {
            get
            {
                string str = "";
                // A null Tg1 gives an empty string; 0 and 0xff are checked before the numeric
                // bands.
                if (Tg1 != null)
                    if (Tg1 == 0.0)
                        str = Resources.NoSensor;
                    else if (Tg1 == 0xff)
                        str = Resources.SonsorError;
                    else if (Tg1 == 1)
                    {
                        double vt = -40;
                        vt += (double)(Tg1);
                        // Code 1 shows as -39.0 with the lower-limit suffix.
                        str = vt.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Tg1 && Tg1 <= 32)
                    {
                        double vt = -40; // number such as -17.3
                        vt += (double)Tg1;
                        str = string.Format("{0:F1}", vt);
                    }
                    else if (32 < Tg1 && Tg1 <= 160)
                    {
                        //-8 + (Tg1 - 32) * 0.5
                        double vt = -8;        // number such as -17.3
                        // For example Tg1 = 40 gives -8 + 8 * 0.5 = -4.0.
                        vt += (double)(Tg1 - 32) * 0.5;
                        str = string.Format("{0:F1}", vt);
                    }
                    else if (160 < Tg1 && Tg1 < 254)
                    {
                        //56 + Tg1 - 160
                        double vt = 56;
                        // For example Tg1 = 180 gives 56 + 180 - 160 = 76.0.
                        vt += (double)Tg1;
                        vt = vt - 160;  // number such as -17.3
                        str = string.Format("{0:F1}", vt);
                    }
                    else
                    {
                        //56 + Tg1 - 160
                        double vt = 56;
                        vt += (double)Tg1;
                        vt = vt - 160;  // number such as -17.3
                        // Values not matched above, such as 254, show as 150.0 with the
                        // upper-limit suffix.
                        str = vt.ToString("F1") + Resources.PressureUpper;
                    }
                return str;
            }
        }

        /// <summary>
        /// Fahrenheit counterpart for Tg1, using the same bands as TG1_strval_C and then C * 1.8 +
        /// 32.
        /// </summary>
        private string TG1_strval_F
        {
            get
            {
                string str = "";
                if (Tg1 != null)
                    if (Tg1 == 0.0)
                        str = Resources.NoSensor;
                    else if (Tg1 == 0xff)
                        str = Resources.SonsorError;
                    else if (Tg1 == 1)
                    {
                        double vt = -40;
                        // The assignment replaces the initial value, so only the expression here
                        // sets the Celsius base of -39 before conversion.
                        vt = (-40 + (double)Tg1) * 1.8;
                        vt += 32;
                        str = vt.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Tg1 && Tg1 <= 32)
                    {
                        double vt = -40; // number such as -17.3
                        vt = (-40 + (double)Tg1) * 1.8;
                        vt += 32;
                        str = string.Format("{0:F1}", vt);
                    }
                    else if (32 < Tg1 && Tg1 <= 160)
                    {
                        //-8 + (Tg1 - 32) * 0.5
                        double vt = -8;        // number such as -17.3
                        // For example Tg1 = 40 gives -4 * 1.8 + 32 = 24.8.
                        vt = (-8 + (double)(Tg1 - 32) * 0.5) * 1.8;
                        vt += 32;
                        str = string.Format("{0:F1}", vt);
                    }
                    else if (160 < Tg1 && Tg1 < 254)
                    {
                        //56 + Tg1 - 160
                        double vt = 56;
                        vt += (double)Tg1;
                        vt = (vt - 160) * 1.8;
                        vt += 32;
                        str = string.Format("{0:F1}", vt);
                    }
                    else
                    {
                        //56 + Tg1 - 160
                        double vt = 56;
                        vt += (double)Tg1;
                        vt = (vt - 160) * 1.8;
                        vt += 32;
                        // For example 254 gives 150 * 1.8 + 32 = 302.0, followed by the
                        // upper-limit suffix.
                        str = vt.ToString("F1") + Resources.PressureUpper;
                    }
                return str;
            }
        }


        /// <summary>
        /// Public display value for the Tg2 sensor, following the same gating as TG1_strval but
        /// checking the TG2 flag.
        /// </summary>
        public string TG2_strval
        {
            get
            {
                string vt="";
                // A null TypeCode leaves the result empty, with no placeholder.
                if (TypeCode != null)
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TG2)
                    {
                        // Any unit other than CELCIUS selects the Fahrenheit text.
                        if (temperatureUnit == TemperatureUnit.CELCIUS)       //CELCI
                            vt = TG2_strval_C;
                        else
                            vt = TG2_strval_F;
                    }
                    else
                        vt = "----";
                // The result is empty, "----", or the decoded Tg2 text.
                return vt;
            }
        }

        /// <summary>
        /// Celsius decoding of Tg2, using the same bands and status codes as the Tg and Tg1
        /// getters.
        /// </summary>
        private string TG2_strval_C
        {
            get
            {
                string str = "";
                // A null Tg2 gives an empty string; the status codes are tested first.
                if (Tg2 != null)
                    if (Tg2 == 0.0)
                        str = Resources.NoSensor;
                    else if (Tg2 == 0xff)
                        str = Resources.SonsorError;
                    else if (Tg2 == 1)
                    {
                        double vt = -40;
                        vt += (double)(Tg2);
                        str = vt.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Tg2 && Tg2 <= 32)
                    {
                        double vt = -40; // number such as -17.3
                        vt += (double)Tg2;
                        str = string.Format("{0:F1}", vt);
                    }
                    else if (32 < Tg2 && Tg2 <= 160)
                    {
                        //-8 + (Tg2 - 32) * 0.5
                        double vt = -8;        // number such as -17.3
                        // For example Tg2 = 64 gives -8 + 32 * 0.5 = 8.0.
                        vt += (double)(Tg2 - 32) * 0.5;
                        str = string.Format("{0:F1}", vt);
                    }
                    else if (160 < Tg2 && Tg2 < 254)
                    {
                        //56 + Tg2 - 160
                        double vt = 56;
                        vt += (double)Tg2;
                        // For example Tg2 = 161 gives 57.0, one degree above the 56.0 reached at
                        // code 160.
                        vt = vt - 160;  // number such as -17.3
                        str = string.Format("{0:F1}", vt);
                    }
                    else
                    {
                        //56 + Tg2 - 160
                        double vt = 56;
                        vt += (double)Tg2;
                        vt = vt - 160;  // number such as -17.3
                        // The final branch adds the upper-limit suffix, for example 254 becomes
                        // 150.0 followed by that suffix.
                        str = vt.ToString("F1") + Resources.PressureUpper;
                    }
                // The "F1" format gives one decimal place and uses the current culture's decimal
                // separator.
                return str;
            }
        }

    }
}

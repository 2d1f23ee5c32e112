/*
 * Turns the raw sensor codes Te1, Td1, Td2 and Pl into display text for the outdoor unit. Each
 * private getter decodes one code with the same shape of piecewise-linear table: 0 gives
 * Resources.NoSensor, 255 gives Resources.SonsorError, and the two outer segments add a limit
 * suffix. The public TE1_strval, TD1_strval and TD2_strval getters first check that the model
 * reported by TypeCode has that sensor, and then use temperatureUnit to choose the Celsius or
 * Fahrenheit form. Nothing is cached, so every read decodes the current field values.
 */
using DataFrames.Properties;


namespace DataFrames
{
    public partial class OutDoorUnitClass : Frame
    {
        /// <summary>
        /// Celsius text for Te1, or an empty string while Te1 is null. The pieces meet at their
        /// ends: code 32 gives -8.0 and 33 gives -7.5, and code 160 gives 56.0 and 161 gives 57.0.
        /// "F1" formats with the current culture, so the decimal separator can vary.
        /// </summary>
        private string TE1_strval_C
        {
            get
            {
                string s = "";

                if (Te1 != null)
                {
                    // The 0 and 255 markers are checked before any range, so they never reach a
                    // formula.
                    if (Te1 == 0)
                    {
                        s = Resources.NoSensor;
                    }
                    else if (Te1 == 255)
                    {
                        s = Resources.SonsorError;
                    }
                    else if (Te1 == 1)
                    {
                        // Code 1 is the bottom of the 1-degree segment, so -40 + 1 = -39, which
                        // gives "-39.0" followed by the lower-limit suffix.
                        s = ((double)(-40 + Te1)).ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Te1 && Te1 <= 32)
                    {
                        s = ((double)(-40 + Te1)).ToString("F1");
                    }
                    else if (32 < Te1 && Te1 <= 160)
                    {
                        // Half-degree steps above -8: a code of 100 gives -8 + 68 * 0.5 = 26,
                        // shown as "26.0".
                        s = ((double)(-8 + ((Te1 - 32) * 0.5))).ToString("F1");
                    }
                    else if (160 < Te1 && Te1 < 254)
                    {
                        s = ((double)(56 + Te1 - 160)).ToString("F1");
                    }
                    else
                    {
                        // Any value that no branch above catches lands here, for example 254: 56 +
                        // 94 = 150, shown as "150.0" with the upper-limit suffix.
                        s = ((double)(56 + Te1 - 160)).ToString("F1") + Resources.PressureUpper;
                    }
                }

                return s;
            }
        }
        /// <summary>
        /// Decodes Td1 with exactly the same table as TE1_strval_C. A change to either table has to
        /// be made in both.
        /// </summary>
        private string TD1_strval_C
        {
            get
            {
                string s = "";

                if (Td1 != null)
                {
                    if (Td1 == 0)
                    {
                        s = Resources.NoSensor;
                    }
                    else if (Td1 == 255)
                    {
                        s = Resources.SonsorError;
                    }
                    else if (Td1 == 1)
                    {
                        s = ((double)(-40 + Td1)).ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Td1 && Td1 <= 32)
                    {
                        s = ((double)(-40 + Td1)).ToString("F1");
                    }
                    else if (32 < Td1 && Td1 <= 160)
                    {
                        s = ((double)(-8 + ((Td1 - 32) * 0.5))).ToString("F1");
                    }
                    else if (160 < Td1 && Td1 < 254)
                    {
                        s = ((double)(56 + Td1 - 160)).ToString("F1");
                    }
                    else
                    {
                        s = ((double)(56 + Td1 - 160)).ToString("F1") + Resources.PressureUpper;
                    }

                }

                return s;
            }
        }

        /// <summary>
        /// Fahrenheit text for Td1. It applies the Celsius segment first and then °C * 1.8 + 32, so
        /// it stays consistent with TD1_strval_C.
        /// </summary>
        private string TD1_strval_F
        {
            get
            {
                string s = "";

                if (Td1 != null)
                {
                    if (Td1 == 0)
                    {
                        s = Resources.NoSensor;
                    }
                    else if (Td1 == 255)
                    {
                        s = Resources.SonsorError;
                    }
                    else if (Td1 == 1)
                    {
                        // Code 1: (-39 * 1.8) + 32 = -38.2, shown as "-38.2" with the lower-limit
                        // suffix.
                        s = ((double)(((-40 + Td1) * 1.8) + 32)).ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Td1 && Td1 <= 32)
                    {
                        s = ((double)(((-40 + Td1) * 1.8) + 32)).ToString("F1");
                    }
                    else if (32 < Td1 && Td1 <= 160)
                    {
                        // Code 33 gives -7.5 °C, and -7.5 * 1.8 + 32 = 18.5, shown as "18.5".
                        s = ((double)(((-8 + (Td1 - 32) * 0.5) * 1.8) + 32)).ToString("F1");
                    }
                    else if (160 < Td1 && Td1 < 254)
                    {
                        s = ((double)(((56 + (Td1 - 160)) * 1.8) + 32)).ToString("F1");
                    }
                    else
                    {
                        // Code 254 gives 150 °C, and 150 * 1.8 + 32 = 302, shown as "302.0" with
                        // the upper-limit suffix.
                        s = ((double)(((56 + (Td1 - 160)) * 1.8) + 32)).ToString("F1") + Resources.PressureUpper;
                    }

                }

                return s;
            }
        }

        /// <summary>
        /// Celsius decode of Td2, the same table as TE1_strval_C and TD1_strval_C.
        /// </summary>
        private string TD2_strval_C
        {
            get
            {
                string s = "";

                if (Td2 != null)
                {
                    if (Td2 == 0)
                    {
                        s = Resources.NoSensor;
                    }
                    else if (Td2 == 255)
                    {
                        s = Resources.SonsorError;
                    }
                    else if (Td2 == 1)
                    {
                        s = ((double)(-40 + Td2)).ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Td2 && Td2 <= 32)
                    {
                        s = ((double)(-40 + Td2)).ToString("F1");
                    }
                    else if (32 < Td2 && Td2 <= 160)
                    {
                        s = ((double)(-8 + ((Td2 - 32) * 0.5))).ToString("F1");
                    }
                    else if (160 < Td2 && Td2 < 254)
                    {
                        s = ((double)(56 + Td2 - 160)).ToString("F1");
                    }
                    else
                    {
                        s = ((double)(56 + Td2 - 160)).ToString("F1") + Resources.PressureUpper;
                    }
                }

                return s;
            }
        }
        /// <summary>
        /// Fahrenheit decode of Td2, mirroring TD1_strval_F line for line.
        /// </summary>
        private string TD2_strval_F
        {
            get
            {
                string s = "";

                if (Td2 != null)
                {
                    if (Td2 == 0)
                    {
                        s = Resources.NoSensor;
                    }
                    else if (Td2 == 255)
                    {
                        s = Resources.SonsorError;
                    }
                    else if (Td2 == 1)
                    {
                        s = ((double)(((-40 + Td2) * 1.8) + 32)).ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Td2 && Td2 <= 32)
                    {
                        s = ((double)(((-40 + Td2) * 1.8) + 32)).ToString("F1");
                    }
                    else if (32 < Td2 && Td2 <= 160)
                    {
                        s = ((double)(((-8 + (Td2 - 32) * 0.5) * 1.8) + 32)).ToString("F1");
                    }
                    else if (160 < Td2 && Td2 < 254)
                    {
                        s = ((double)(((56 + (Td2 - 160)) * 1.8) + 32)).ToString("F1");
                    }
                    else
                    {
                        s = ((double)(((56 + (Td2 - 160)) * 1.8) + 32)).ToString("F1") + Resources.PressureUpper;
                    }

                }

                return s;
            }
        }

        /// <summary>
        /// Decodes Pl with its own segment breaks (60 and 210) and then scales the segment value by
        /// 14.2233. The 0, 255 and suffix rules match the temperature getters.
        /// </summary>
        private string PL_strval_Psi
        {
            get
            {
                string s = "";

                if (Pl != null)
                {
                    if (Pl == 0)
                    {
                        s = Resources.NoSensor;
                    }
                    else if (Pl == 255)
                    {
                        s = Resources.SonsorError;
                    }
                    else if (Pl == 1)
                    {
                        // Code 1: 1 * 0.1 * 14.2233 = 1.42233, shown as "1.4" with the lower-limit
                        // suffix.
                        s = ((double)(Pl * 0.1 * 14.2233)).ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Pl && Pl <= 60)
                    {
                        s = ((double)(Pl * 0.1 * 14.2233)).ToString("F1");
                    }
                    else if (60 < Pl && Pl <= 210)
                    {
                        // The pieces join: code 60 gives 6 * 14.2233 = 85.3, and code 61 gives 6.2
                        // * 14.2233 = 88.2.
                        s = ((double)((6 + (Pl - 60) * 0.2) * 14.2233)).ToString("F1");
                    }
                    else if (210 < Pl && Pl < 254)
                    {
                        // Half-unit steps above 36: code 211 gives 36.5 * 14.2233 = 519.15, shown
                        // as "519.1".
                        s = ((double)((36 + (Pl - 210) * 0.5) * 14.2233)).ToString("F1");
                    }
                    else
                    {
                        // Code 254: (36 + 44 * 0.5) * 14.2233 = 58 * 14.2233 = 824.95, shown as
                        // "825.0" with the upper-limit suffix.
                        s = ((double)((36 + (Pl - 210) * 0.5) * 14.2233)).ToString("F1") + Resources.PressureUpper;
                    }

                }

                return s;
            }
        }

        /// <summary>
        /// Display value for Te1. It returns an empty string while TypeCode is null and "----" when
        /// the model info says the sensor is absent. Otherwise it returns the decoded text in the
        /// selected unit.
        /// </summary>
        public string TE1_strval
        {
            get
            {
                string s = "";

                if (TypeCode != null)
                {
                    // The sensor flag comes from the model series looked up through
                    // CheckTypeCode(TypeCode), so a model without a Te1 sensor shows "----"
                    // whatever raw value Te1 holds.
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TE1)
                    {
                        // Only CELCIUS selects the Celsius text; every other temperatureUnit value
                        // falls through to Fahrenheit.
                        if (temperatureUnit == TemperatureUnit.CELCIUS)
                        {
                            s = TE1_strval_C;
                        }
                        else
                        {
                            s = TE1_strval_F;
                        }
                    }
                    else
                    {
                        s = "----";
                    }
                }

                return s;
            }
        }
        /// <summary>
        /// Same gating as TE1_strval, using the TD1 flag and the Td1 decoders.
        /// </summary>
        public string TD1_strval
        {
            get
            {
                string s = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TD1)
                    {
                        if (temperatureUnit == TemperatureUnit.CELCIUS)
                        {
                            s = TD1_strval_C;
                        }
                        else
                        {
                            s = TD1_strval_F;
                        }
                    }
                    else
                    {
                        s = "----";
                    }
                }

                return s;
            }
        }
        /// <summary>
        /// Same gating as TE1_strval, using the TD2 flag and the Td2 decoders. An empty result
        /// means TypeCode or Td2 is not set yet, while "----" means the model has no such sensor.
        /// </summary>
        public string TD2_strval
        {
            get
            {
                string s = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TD2)
                    {
                        if (temperatureUnit == TemperatureUnit.CELCIUS)
                        {
                            s = TD2_strval_C;
                        }
                        else
                        {
                            s = TD2_strval_F;
                        }
                    }
                    else
                    {
                        s = "----";
                    }
                }

                return s;
            }
        }
    }
}

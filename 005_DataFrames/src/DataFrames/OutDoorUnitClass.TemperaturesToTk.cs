/*
 * Turns one-byte raw readings from the To, Tk1 and Tk2 sensors into display text in Celsius or
 * Fahrenheit. Each private converter uses the same piecewise decoding: raw 0 and 255 become
 * resource messages, and every other code falls on one of three linear segments, with resource
 * suffixes added at the end codes 1 and 254. The public TK1 and TK2 properties first require
 * TypeCode to be set and the model info for the checked type code to report that sensor. They then
 * pick the Celsius or Fahrenheit converter from the temperatureUnit field.
 */
namespace DataFrames
{
    public partial class OutDoorUnitClass : Frame
    {
        /// <summary>
        /// Celsius text for the raw To byte, with one decimal place via the "F1" format.
        /// </summary>
        private string TO_strval_C
        {
            get
            {
                // Stays empty when To is null, so an unread value shows as blank text.
                string str_Val = "";
                if (To != null)
                {
                    if (0 == To)
                        str_Val = Properties.Resources.NoSensor;
                    else if (255 == To)
                        str_Val = Properties.Resources.SonsorError;
                    else
                    {
                        // Segments: raw 2..32 gives raw-40 (20 → -20.0), raw 33..160 gives
                        // half-degree steps (raw-32)*0.5-8 (100 → 26.0), and raw 161..253 gives
                        // raw-104 (200 → 96.0); raw 1 decodes to -39.0 plus the PressureLower
                        // suffix.
                        if (1 == To)//壓力開關
                            str_Val = (To + (-40)).Value.ToString("F1")
                                      + Properties.Resources.PressureLower;
                        else if (1 < To && To <= 32)
                            str_Val = (To + (-40)).Value.ToString("F1");
                        else if (32 < To && To <= 160)
                            str_Val = (((To - 32) * 0.5) + (-8)).Value
                                .ToString("F1");
                        else if (160 < To && To < 254)
                            str_Val = ((56 + To) - 160).Value
                                .ToString("F1");
                        else //254+ (FF=255 錯誤辨斷)
                            str_Val = ((56 + To) - 160).Value
                                .ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }
                return str_Val;
            }
        }
        /// <summary>
        /// Fahrenheit text for To: the same Celsius decoding, then C*1.8+32, so raw 100 gives 26 °C
        /// and then 78.8.
        /// </summary>
        private string TO_strval_F
        {
            get
            {
                string str_Val = "";
                if (To != null)
                {
                    if (0 == To)
                        str_Val = Properties.Resources.NoSensor;
                    else if (255 == To)
                        str_Val = Properties.Resources.SonsorError;
                    else
                    {
                        // Raw 1 gives -39 °C, which is -38.2 °F, followed by the PressureLower
                        // suffix; the final branch is reached only by raw 254, because 255 is
                        // handled above.
                        if (1 == To)//壓力開關
                            str_Val = ((To + (-40)) * 1.8 + 32).Value.ToString("F1") + Properties.Resources.PressureLower;
                        else if (1 < To && To <= 32)
                            str_Val = ((To + (-40)) * 1.8 + 32).Value.ToString("F1");
                        else if (32 < To && To <= 160)
                            str_Val = ((((To - 32) * 0.5) + (-8)) * 1.8 + 32).Value.ToString("F1");
                        else if (160 < To && To < 254)
                            str_Val = (((56 + To) - 160) * 1.8 + 32).Value.ToString("F1");
                        else//254+ (FF=255 錯誤辨斷)
                            str_Val = (((56 + To) - 160) * 1.8 + 32).Value.ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }
                return str_Val;
            }
        }
        /// <summary>
        /// Public Tk1 text: empty when TypeCode is null, "----" when the model does not report a
        /// TK1 sensor, otherwise the converter chosen by unit.
        /// </summary>
        public string TK1_strval
        {
            get
            {
                string str_val = "";
                if (TypeCode != null)
                {
                    // The raw TypeCode goes through CheckTypeCode before the model lookup, and the
                    // lookup's TK1 flag decides whether a reading is shown at all.
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TK1)
                    {
                        // Any unit value other than CELCIUS falls through to Fahrenheit.
                        if (temperatureUnit == TemperatureUnit.CELCIUS)
                            str_val = TK1_strval_C;
                        else
                            str_val = TK1_strval_F;
                    }
                    else
                        str_val = "----";
                }
                return str_val;
            }
        }
        /// <summary>
        /// Celsius text for Tk1, using exactly the same code map as To.
        /// </summary>
        private string TK1_strval_C
        {
            get
            {
                string str_Val = "";
                if (Tk1 != null)
                {
                    if (0 == Tk1)
                        str_Val = Properties.Resources.NoSensor;
                    else if (255 == Tk1)
                        str_Val = Properties.Resources.SonsorError;
                    else
                    {
                        // The segments join without gaps: raw 32 → -8.0 and raw 33 → -7.5, then
                        // raw 160 → 56.0 and raw 161 → 57.0.
                        if (1 == Tk1)//壓力開關
                            str_Val = (Tk1 + (-40)).Value.ToString("F1")
                                      + Properties.Resources.PressureLower;
                        else if (1 < Tk1 && Tk1 <= 32)
                            str_Val = (Tk1 + (-40)).Value.ToString("F1");
                        else if (32 < Tk1 && Tk1 <= 160)
                            str_Val = (((Tk1 - 32) * 0.5) + (-8)).Value
                                .ToString("F1");
                        else if (160 < Tk1 && Tk1 < 254)
                            str_Val = ((56 + Tk1) - 160).Value
                                .ToString("F1");
                        else //254+ (FF=255 錯誤辨斷)
                            str_Val = ((56 + Tk1) - 160).Value
                                .ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }
                return str_Val;
            }
        }
        /// <summary>
        /// Fahrenheit text for Tk1; raw 254 decodes to 150 °C, which becomes 302.0 plus the
        /// PressureUpper suffix.
        /// </summary>
        private string TK1_strval_F

        {
            get
            {
                string str_Val = "";
                if (Tk1 != null)
                {
                    if (0 == Tk1)
                        str_Val = Properties.Resources.NoSensor;
                    else if (255 == Tk1)
                        str_Val = Properties.Resources.SonsorError;
                    else
                    {
                        // Each branch converts the decoded Celsius value rather than the raw byte,
                        // so the Fahrenheit output has the same segment boundaries as the Celsius
                        // output.
                        if (1 == Tk1)//壓力開關
                            str_Val = ((Tk1 + (-40)) * 1.8 + 32).Value.ToString("F1") + Properties.Resources.PressureLower;
                        else if (1 < Tk1 && Tk1 <= 32)
                            str_Val = ((Tk1 + (-40)) * 1.8 + 32).Value.ToString("F1");
                        else if (32 < Tk1 && Tk1 <= 160)
                            str_Val = ((((Tk1 - 32) * 0.5) + (-8)) * 1.8 + 32).Value.ToString("F1");
                        else if (160 < Tk1 && Tk1 < 254)
                            str_Val = (((56 + Tk1) - 160) * 1.8 + 32).Value.ToString("F1");
                        else//254+ (FF=255 錯誤辨斷)
                            str_Val = (((56 + Tk1) - 160) * 1.8 + 32).Value.ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }
                return str_Val;
            }
        }
        /// <summary>
        /// Public Tk2 text, which follows the same rules as TK1_strval but is gated by the model's
        /// TK2 flag.
        /// </summary>
        public string TK2_strval
        {
            get
            {
                string str_val = "";
                if (TypeCode != null)
                {
                    // Models without TK2 show "----" rather than blank text, which keeps them
                    // apart from a missing TypeCode.
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TK2)
                    {
                        if (temperatureUnit == TemperatureUnit.CELCIUS)
                            str_val = TK2_strval_C;
                        else
                            str_val = TK2_strval_F;
                    }
                    else
                        str_val = "----";
                }
                return str_val;
            }
        }

        /// <summary>
        /// Celsius text for Tk2, decoded with the same map as To and Tk1.
        /// </summary>
        private string TK2_strval_C

        {
            get
            {
                string str_Val = "";
                // A null Tk2 leaves the result empty, even when the model reports the sensor.
                if (Tk2 != null)
                {
                    if (0 == Tk2)
                        str_Val = Properties.Resources.NoSensor;
                    else if (255 == Tk2)
                        str_Val = Properties.Resources.SonsorError;
                    else
                    {
                        // Example: raw 200 is above 160 and below 254, so the result is 56+200-160
                        // = 96.0.
                        if (1 == Tk2)//壓力開關
                            str_Val = (Tk2 + (-40)).Value.ToString("F1")
                                      + Properties.Resources.PressureLower;
                        else if (1 < Tk2 && Tk2 <= 32)
                            str_Val = (Tk2 + (-40)).Value.ToString("F1");
                        else if (32 < Tk2 && Tk2 <= 160)
                            str_Val = (((Tk2 - 32) * 0.5) + (-8)).Value
                                .ToString("F1");
                        else if (160 < Tk2 && Tk2 < 254)
                            str_Val = ((56 + Tk2) - 160).Value
                                .ToString("F1");
                        else //254+ (FF=255 錯誤辨斷)
                            str_Val = ((56 + Tk2) - 160).Value
                                .ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }
                return str_Val;
            }
        }
    }
}

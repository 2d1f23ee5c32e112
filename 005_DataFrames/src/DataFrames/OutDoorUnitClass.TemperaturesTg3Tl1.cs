/*
 * Turns raw one-byte temperature readings from an outdoor unit frame (Tg2, Tg3, Tl1, Tl2) into
 * display strings. Each public property checks that TypeCode is set and that the model's
 * ModelSeriesType entry has the matching sensor flag, then picks a Celsius or Fahrenheit decoder
 * by temperatureUnit. Each decoder maps reserved raw values to resource texts and converts the
 * rest through a three-segment piecewise scale. Every Fahrenheit decoder applies F = C × 1.8 + 32
 * to the same Celsius segments, so a change to one segment must be made in both decoders of that
 * sensor.
 */
using DataFrames.Properties;
using System;

namespace DataFrames
{
    public partial class OutDoorUnitClass : Frame
    {
        /// <summary>
        /// Fahrenheit decoder for Tg2, using the same segments as the Celsius decoders below, each
        /// scaled by 1.8 and offset by 32. A null Tg2 gives an empty string.
        /// </summary>
        private string TG2_strval_F
        {
            get
            {
                var TemperatureValue = "";
                if (Tg2 != null)
                {
                    // 0 and 255 are checked before any arithmetic, so they give only the NoSensor
                    // and SonsorError texts and never a number.
                    if (Tg2 == 0)
                    {
                        TemperatureValue = Resources.NoSensor;
                    }
                    else if (Tg2 == 255)
                    {
                        TemperatureValue = Resources.SonsorError;
                    }
                    else if (Tg2 == 1)
                    {
                        // Raw 1 is the bottom of the scale: -39 °C, which becomes -38.2 °F,
                        // followed by the PressureLower text.
                        TemperatureValue = (((-40 + Tg2) * 1.8) + 32).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (Tg2 > 1 && Tg2 <= 32)
                    {
                        TemperatureValue = (((-40 + Tg2) * 1.8) + 32).Value.ToString("F1");
                    }
                    else if (Tg2 > 32 && Tg2 <= 160)
                    {
                        // Middle segment in half-degree steps: raw 100 gives -8 + 68 × 0.5 = 26
                        // °C, then 26 × 1.8 + 32 = 78.8 °F.
                        TemperatureValue = (((-8 + (((Tg2 - 32) * 0.5))) * 1.8) + 32).Value.ToString("F1");
                    }
                    else if (Tg2 > 160 && Tg2 < 254)
                    {
                        // Upper segment in one-degree steps from 57 °C at raw 161; raw 200 gives
                        // 96 °C, or 204.8 °F.
                        TemperatureValue = ((((56 + Tg2 - 160) * 1.8)) + 32).Value.ToString("F1");
                    }
                    else
                    {
                        // Only raw 254 reaches here, since 0 and 255 were handled first. It gives
                        // 150 °C (302.0 °F) with the PressureUpper text appended.
                        TemperatureValue = ((((56 + Tg2 - 160) * 1.8)) + 32).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }

                return TemperatureValue;
            }
        }

        /// <summary>
        /// Returns an empty string when TypeCode is null and "----" when the model has no TG3
        /// sensor. Otherwise it returns the Celsius text when temperatureUnit is 0 and the
        /// Fahrenheit text for any other value.
        /// </summary>
        public string TG3_strval
        {
            get
            {
                var TemperatureValue = "";
                if (TypeCode != null)
                {
                    // CheckTypeCode converts the raw TypeCode before ModelSeriesType.Info looks up
                    // the model, and the TG3 flag of that entry decides whether a reading is shown
                    // at all.
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TG3)
                    {
                        if (temperatureUnit == 0)
                        {
                            TemperatureValue = TG3_strval_C;
                        }
                        else
                        {
                            TemperatureValue = TG3_strval_F;
                        }
                    }
                    else
                    {
                        TemperatureValue = "----";
                    }

                }

                return TemperatureValue;
            }
        }

        /// <summary>
        /// Celsius decoder for Tg3. The segments join without gaps: raw 32 gives -8, raw 33 gives
        /// -7.5, raw 160 gives 56 and raw 161 gives 57.
        /// </summary>
        private string TG3_strval_C
        {
            get
            {
                var TemperatureValue = "";
                if (Tg3 != null)
                {
                    if (Tg3 == 0)
                    {
                        TemperatureValue = Resources.NoSensor;
                    }
                    else if (Tg3 == 255)
                    {
                        TemperatureValue = Resources.SonsorError;
                    }
                    else if (Tg3 == 1)
                    {
                        // Raw 1 decodes to -39, and "F1" formats it with one decimal place as
                        // "-39.0" before PressureLower is appended.
                        TemperatureValue = (-40 + Tg3).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (Tg3 > 1 && Tg3 <= 32)
                    {
                        TemperatureValue = (-40 + Tg3).Value.ToString("F1");
                    }
                    else if (Tg3 > 32 && Tg3 <= 160)
                    {
                        // From raw 33 to 160 each step is 0.5 °C, which covers -7.5 up to 56.
                        TemperatureValue = (-8 + (((Tg3 - 32) * 0.5))).Value.ToString("F1");
                    }
                    else if (Tg3 > 160 && Tg3 < 254)
                    {
                        // From raw 161 to 253 each step is 1 °C, which covers 57 up to 149.
                        TemperatureValue = (56 + Tg3 - 160).Value.ToString("F1");
                    }
                    else
                    {
                        // Raw 254, the one value left after the checks above, shows 150 followed
                        // by the PressureUpper text.
                        TemperatureValue = (56 + Tg3 - 160).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }

                return TemperatureValue;
            }
        }

        /// <summary>
        /// Fahrenheit version of the Tg3 decoder. It keeps the same reserved values (0, 255) and
        /// the same limit suffixes at raw 1 and 254, only converting the number.
        /// </summary>
        private string TG3_strval_F
        {
            get
            {
                var TemperatureValue = "";
                if (Tg3 != null)
                {
                    if (Tg3 == 0)
                    {
                        TemperatureValue = Resources.NoSensor;
                    }
                    else if (Tg3 == 255)
                    {
                        TemperatureValue = Resources.SonsorError;
                    }
                    else if (Tg3 == 1)
                    {
                        TemperatureValue = (((-40 + Tg3) * 1.8) + 32).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (Tg3 > 1 && Tg3 <= 32)
                    {
                        TemperatureValue = (((-40 + Tg3) * 1.8) + 32).Value.ToString("F1");
                    }
                    else if (Tg3 > 32 && Tg3 <= 160)
                    {
                        // The half-degree Celsius value is computed first and then converted, so
                        // raw 33 gives -7.5 °C, or 18.5 °F.
                        TemperatureValue = (((-8 + (((Tg3 - 32) * 0.5))) * 1.8) + 32).Value.ToString("F1");
                    }
                    else if (Tg3 > 160 && Tg3 < 254)
                    {
                        TemperatureValue = ((((56 + Tg3 - 160) * 1.8)) + 32).Value.ToString("F1");
                    }
                    else
                    {
                        TemperatureValue = ((((56 + Tg3 - 160) * 1.8)) + 32).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }
                return TemperatureValue;
            }
        }

        /// <summary>
        /// Same gating as TG3_strval, but it reads the TL1 flag of the model entry and decodes Tl1.
        /// </summary>
        public string TL1_strval
        {
            get
            {
                var TemperatureValue = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TL1)
                    {
                        // temperatureUnit is read on each call, so a change of unit shows on the
                        // next read without recomputing anything.
                        if (temperatureUnit == 0)
                        {
                            TemperatureValue = TL1_strval_C;
                        }
                        else
                        {
                            TemperatureValue = TL1_strval_F;
                        }
                    }
                    else
                    {
                        TemperatureValue = "----";
                    }
                }

                return TemperatureValue;
            }
        }

        /// <summary>
        /// Celsius decoder for Tl1, with the same piecewise scale and reserved values as the Tg3
        /// decoder.
        /// </summary>
        private string TL1_strval_C
        {
            get
            {
                var TemperatureValue = "";
                if (Tl1 != null)
                {
                    if (Tl1 == 0)
                    {
                        TemperatureValue = Resources.NoSensor;
                    }
                    else if (Tl1 == 255)
                    {
                        TemperatureValue = Resources.SonsorError;
                    }
                    else if (Tl1 == 1)
                    {
                        TemperatureValue = (-40 + Tl1).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (Tl1 > 1 && Tl1 <= 32)
                    {
                        TemperatureValue = (-40 + Tl1).Value.ToString("F1");
                    }
                    else if (Tl1 > 32 && Tl1 <= 160)
                    {
                        TemperatureValue = (-8 + (((Tl1 - 32) * 0.5))).Value.ToString("F1");
                    }
                    else if (Tl1 > 160 && Tl1 < 254)
                    {
                        // Raw 200 decodes to 56 + 40 = 96 °C.
                        TemperatureValue = (56 + Tl1 - 160).Value.ToString("F1");
                    }
                    else
                    {
                        TemperatureValue = (56 + Tl1 - 160).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }

                return TemperatureValue;
            }
        }

        /// <summary>
        /// Fahrenheit decoder for Tl1. A null Tl1 gives an empty string rather than a placeholder.
        /// </summary>
        private string TL1_strval_F
        {
            get
            {
                var TemperatureValue = "";
                if (Tl1 != null)
                {
                    if (Tl1 == 0)
                    {
                        TemperatureValue = Resources.NoSensor;
                    }
                    else if (Tl1 == 255)
                    {
                        TemperatureValue = Resources.SonsorError;
                    }
                    else if (Tl1 == 1)
                    {
                        TemperatureValue = (((-40 + Tl1) * 1.8) + 32).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if (Tl1 > 1 && Tl1 <= 32)
                    {
                        TemperatureValue = (((-40 + Tl1) * 1.8) + 32).Value.ToString("F1");
                    }
                    else if (Tl1 > 32 && Tl1 <= 160)
                    {
                        // Raw 64 gives -8 + 16 = 8 °C, which becomes 46.4 °F.
                        TemperatureValue = (((-8 + (((Tl1 - 32) * 0.5))) * 1.8) + 32).Value.ToString("F1");
                    }
                    else if (Tl1 > 160 && Tl1 < 254)
                    {
                        TemperatureValue = ((((56 + Tl1 - 160) * 1.8)) + 32).Value.ToString("F1");
                    }
                    else
                    {
                        TemperatureValue = ((((56 + Tl1 - 160) * 1.8)) + 32).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }

                return TemperatureValue;
            }
        }

        /// <summary>
        /// Same gating pattern for the TL2 sensor: an empty string when TypeCode is null, "----"
        /// when the model's TL2 flag is off, and otherwise the Celsius or Fahrenheit text chosen by
        /// temperatureUnit.
        /// </summary>
        public string TL2_strval
        {
            get
            {
                var TemperatureValue = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TL2)
                    {
                        if (temperatureUnit == 0)
                        {
                            TemperatureValue = TL2_strval_C;
                        }
                        else
                        {
                            TemperatureValue = TL2_strval_F;
                        }
                    }
                    else
                    {
                        // "----" tells apart a model that lacks this sensor from a sensor that
                        // reports 0 (NoSensor) or 255 (SonsorError).
                        TemperatureValue = "----";
                    }
                }

                return TemperatureValue;
            }
        }

    }
}

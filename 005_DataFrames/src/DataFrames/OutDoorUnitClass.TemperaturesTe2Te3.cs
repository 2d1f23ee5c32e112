/*
 * Turns the raw outdoor-unit temperature codes Te3, Te2 and Te1 into display strings. The public
 * getters need a TypeCode before they do anything. TE3 and TE2 then ask ModelSeriesType.Info, fed
 * by CheckTypeCode, whether the model series has the sensor, and use the static temperatureUnit to
 * pick the Celsius or Fahrenheit getter, so one setting switches every instance at once. The
 * private getters share one piecewise decoding: 0 and 255 map to resource messages, 1 and the top
 * code get lower and upper limit suffixes, and the rest goes through one of three linear segments
 * and is formatted with one decimal. TG_strval uses the same unit switch but skips the series
 * check.
 */
using System;

namespace DataFrames
{
    public partial class OutDoorUnitClass:Frame
    {

        /// <summary>
        /// 室外側吸入溫度(Thi-R1)
        /// </summary>
        public string TE3_strval
        {
            // Returns "" when TypeCode is null and "----" when the series has no TE3 sensor;
            // otherwise it returns the decoded reading in the current unit, which is itself ""
            // when Te3 is null.
            get
            {
                string vs = "";
                if(TypeCode != null)
                {
                    
                    // The TE3 flag on the series info decides whether a reading is shown at all,
                    // so a model without the sensor shows "----" even when Te3 holds a value.
                    if(ModelSeriesType.Info(CheckTypeCode(TypeCode)).TE3)
                    {
                        // temperatureUnit is static and is read at call time; any value other than
                        // CELCIUS takes the Fahrenheit path.
                        if(temperatureUnit == TemperatureUnit.CELCIUS)
                        {
                            vs = TE3_strval_C;
                        }
                        else
                        {
                            vs = TE3_strval_F;
                        }
                    }
                    else
                    {
                        vs = "----";
                    }

                    
                }

                return vs;
                
            }
        }

        /// <summary>
        /// Decodes Te3 to Celsius in three linear segments that join without gaps: codes 1 to 32
        /// step 1 °C from -39 to -8, codes 33 to 160 step 0.5 °C from -7.5 to 56, and codes from
        /// 161 upward step 1 °C from 57. Example: Te3 = 100 gives -8 + (100 - 32) * 0.5 = 26, shown
        /// as "26.0".
        /// </summary>
        private string TE3_strval_C
        {
            get
            {
                string vs = "";
                if(Te3 != null)
                {
                    // 0 and 255 are tested before any range, so those two codes never reach a
                    // formula.
                    if(0 == Te3)
                    {
                        vs = Properties.Resources.NoSensor;
                    }
                    else if(255 == Te3)
                    {
                        vs = Properties.Resources.SonsorError;
                    }
                    else if(1 == Te3)
                    {
                        // The lowest numeric code still shows a value, -39.0, with the lower-limit
                        // suffix appended.
                        vs = ((-40 + Te3)).Value.ToString("F1") + Properties.Resources.PressureLower;
                    }
                    else if(1 < Te3 && Te3 <= 32)
                    {
                        // F1 formatting follows the current culture, so the decimal separator
                        // depends on the thread's culture.
                        vs = ((-40 + Te3)).Value.ToString("F1");
                    }
                    else if(32 < Te3 && Te3 <= 160)
                    {
                        // Multiplying by 0.5 makes the result a double, so half degrees appear:
                        // code 33 gives "-7.5".
                        vs = (-8 + ((Te3 - 32)*0.5) ).Value.ToString("F1");
                    }
                    else if(160 < Te3 && Te3 < 254)
                    {
                         // Example: Te3 = 200 gives 56 + 200 - 160 = 96, shown as "96.0".
                         vs = ((56 + Te3) - 160).Value.ToString("F1");
                    }
                    else
                    {
                        // Any code not matched above, such as 254, lands here: 56 + 254 - 160 =
                        // 150, shown as "150.0" with the upper-limit suffix.
                        vs = ( (56 + Te3) - 160).Value.ToString("F1") + Properties.Resources.PressureUpper;
                    }

                }

               return vs;
            }
        }

        /// <summary>
        /// Uses the same segments as the Celsius getter and then applies F = C * 1.8 + 32. Example:
        /// Te3 = 100 gives 26 °C, and 26 * 1.8 + 32 = 78.8, shown as "78.8".
        /// </summary>
        private string TE3_strval_F
        {
            get
            {
                string vs = "";
                if(Te3 != null)
                {
                    if(0 == Te3)
                    {
                        vs = Properties.Resources.NoSensor;
                    }
                    else if(255 == Te3)
                    {
                        vs = Properties.Resources.SonsorError;
                    }
                    else if(1 == Te3)
                    {
                        // Code 1 gives -39 °C, so -39 * 1.8 + 32 = -38.2, followed by the
                        // lower-limit suffix.
                        vs = ((-40 + Te3)*1.8 + 32).Value.ToString("F1") + Properties.Resources.PressureLower;
                    }
                    else if(1 < Te3 && Te3 <= 32)
                    {
                        vs = ((-40 + Te3)*1.8 + 32).Value.ToString("F1");
                    }
                    else if(32 < Te3 && Te3 <= 160)
                    {
                        vs = ((-8 + ((Te3 - 32)*0.5)) * 1.8 + 32).Value.ToString("F1");
                    }
                    else if(160 < Te3 && Te3 < 254)
                    {
                         vs = ( ((56 + Te3)-160) * 1.8 +32 ).Value.ToString("F1");
                    }
                    else
                    {
                        vs = ( ((56 + Te3) - 160) * 1.8 + 32 ).Value.ToString("F1") + Properties.Resources.PressureUpper;
                    }

                    
                }

                return vs;
                
            }
        }

        /// <summary>
        /// 室外側熱交換溫度(Thi-R2.1)
        /// </summary>
        public string TE2_strval
        {
            // Gated the same way as TE3_strval, but with the series' TE2 flag and the Te2 reading.
            get
            {
                
                string vs = "";
                if(TypeCode != null)
                {
                    if(ModelSeriesType.Info(CheckTypeCode(TypeCode)).TE2)
                    {
                       
                        if(temperatureUnit == TemperatureUnit.CELCIUS)
                        {
                            vs = TE2_strval_C;
                        }
                        else
                        {
                            vs = TE2_strval_F;
                        }
                         
                    }
                    else
                    {
                        vs = "----";
                    }
                    

                    }
                
                return vs;  
            }
        }
        /// <summary>
        /// Uses the same segments as the Te3 decoding. Te2 = 20 gives -40 + 20 = -20, shown as
        /// "-20.0".
        /// </summary>
        private string TE2_strval_C
        {
            get
            {
                string vs = "";
                if(Te2 != null)
                {
                    if(0 == Te2)
                    {
                        vs = Properties.Resources.NoSensor;
                    }
                    else if(255 == Te2)
                    {
                        vs = Properties.Resources.SonsorError;
                    }
                    else if(1 == Te2)
                    {
                        vs = (-40 + Te2).Value.ToString("F1") + Properties.Resources.PressureLower;
                    }
                    else if(1 < Te2 && Te2 <= 32)
                    {
                        vs = (-40 + Te2).Value.ToString("F1");
                    }
                    else if(32 < Te2 && Te2 <= 160)
                    {
                        vs = (-8 + ((Te2 - 32)*0.5)).Value.ToString("F1");
                    }
                    else if(160 < Te2 && Te2 < 254)
                    {
                        vs = ((56 + Te2 ) - 160).Value.ToString("F1");
                    }
                    else
                    {
                        vs = ((56 + Te2) - 160).Value.ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }
                
                return vs;
            }
        }

        /// <summary>
        /// Converts the Celsius result of the same segments with F = C * 1.8 + 32. Te2 = 200 gives
        /// 96 °C, then 96 * 1.8 + 32 = 204.8.
        /// </summary>
        private string TE2_strval_F
        {
            get
            {
                string vs = "";
                if(Te2 != null)
                {
                    if(0 == Te2)
                    {
                        vs = Properties.Resources.NoSensor;
                    }
                    else if(255 == Te2)
                    {
                        vs = Properties.Resources.SonsorError;
                    }
                    else if(1 == Te2)
                    {
                        vs = ((-40 + Te2)*1.8 + 32).Value.ToString("F1") + Properties.Resources.PressureLower;
                    }
                    else if(1 < Te2 && Te2 <= 32)
                    {
                        vs = ((-40 + Te2)*1.8 + 32).Value.ToString("F1");
                    }
                    else if(32 < Te2 && Te2 <= 160)
                    {
                        vs = ((-8 + ((Te2 - 32)*0.5)) * 1.8 + 32).Value.ToString("F1");
                    }
                    else if(160 < Te2 && Te2 < 254)
                    {
                         vs = (((56 + Te2) - 160) * 1.8 + 32).Value.ToString("F1");
                    }
                    else
                    {
                        vs = (((56 + Te2) - 160) * 1.8 + 32).Value.ToString("F1") + Properties.Resources.PressureUpper;
                    }
                }
                
                return vs;
            }
        }

        /// <summary>
        /// 室外側排出溫度(Thi-R1.1)
        /// </summary>
        public string TG_strval
        {
            // Unlike TE2 and TE3 there is no model-series check: any non-null TypeCode goes
            // straight to the unit choice, and a null TypeCode gives "".
            get
            {
                string vs = "";
                if(TypeCode != null)
                {
                    if(temperatureUnit == TemperatureUnit.CELCIUS)
                    {
                        vs = TG_strval_C;
                    }
                    else
                    {
                        vs = TG_strval_F;
                    }


                }


                return vs;
                
            }
        }

        /// <summary>
        /// Decodes Te1 to Fahrenheit with the same segments and conversion as the Te2 and Te3
        /// getters. Te1 = 161 gives 57 °C, then 57 * 1.8 + 32 = 134.6.
        /// </summary>
        private string TE1_strval_F
        {
            get
            {
                string vs = "";
                if(Te1 != null)
                {
                    if(0 == Te1)
                    {
                        vs = Properties.Resources.NoSensor;
                    }
                    else if(255 == Te1)
                    {
                        vs = Properties.Resources.SonsorError;
                    }
                    else if(1 == Te1)
                    {
                        vs = ((-40 + Te1)*1.8 + 32).Value.ToString("F1") + Properties.Resources.PressureLower;
                    }
                    else if(1 < Te1 && Te1 <= 32)
                    {
                        vs = ((-40 + Te1)*1.8 + 32).Value.ToString("F1");
                    }
                    else if(32 < Te1 && Te1 <= 160)
                    {
                        vs = ((-8 + ((Te1 - 32)*0.5) ) * 1.8 + 32).Value.ToString("F1");
                    }
                    else if(160 < Te1 && Te1 < 254)
                    {
                         vs = ( ((56 + Te1) - 160) * 1.8 + 32 ).Value.ToString("F1");
                    }
                    else
                    {
                        vs = ( ((56 + Te1) - 160) * 1.8 + 32 ).Value.ToString("F1") + Properties.Resources.PressureUpper;
                    }


                }

                return vs;
            }
        }

    }
}

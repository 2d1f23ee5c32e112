/*
 * Turns raw temperature sensor codes held on the outdoor unit (Tk2, Tu, Th1, Th2) into display
 * strings. Every getter here decodes a code through the same table. Codes 0 and 255 are status
 * codes shown as resource texts. Codes 1 and 254 are the ends of the scale and carry a lower or
 * upper marker. The codes between map to degrees Celsius in three linear segments. The public
 * TU_strval, TH1_strval and TH2_strval read the shared temperatureUnit field to pick a Celsius or
 * Fahrenheit getter; Fahrenheit getters decode to Celsius first and then apply C × 1.8 + 32.
 */
namespace DataFrames
{
    /// <summary>
    /// クラス名：OutDoorUnitClass<br/>
    /// クラス概要：室内外ｼｽﾃﾑ 室外機(OUT)から変換した変換ﾃﾞｰﾀ一時保存用受渡構造体<br/>
    /// </summary>
    public partial class OutDoorUnitClass : Frame
    {
        /// <summary>
        /// Fahrenheit text for the Tk2 code. It decodes the code to Celsius with the shared table,
        /// converts with × 1.8 + 32 and formats to one decimal place; the text is rebuilt on every
        /// read and nothing is cached.
        /// </summary>
        private string TK2_strval_F
        {
            get
            {
                string str = "";
                // A null code means no reading is held, so the caller gets an empty string rather
                // than a status text.
                if (!this.Tk2.HasValue)
                {
                    return str;
                }
                // Code 0 is a status code, not a temperature: it is shown as the NoSensor resource
                // text.
                if (this.Tk2 == 0)
                {
                    str = DataFrames.Properties.Resources.NoSensor;
                }
                else if (this.Tk2 == 255)
                {
                    // Code 255 is also a status code, shown as the SonsorError resource text, so
                    // the temperature branches below handle codes 1 to 254 and anything else the
                    // earlier tests let through.
                    str = DataFrames.Properties.Resources.SonsorError;
                }
                else if ((1 == this.Tk2))
                {
                    // Code 1 is the bottom of the scale: -40 + 1 = -39 °C, × 1.8 = -70.2, + 32 =
                    // -38.2 °F, shown as "-38.2" followed by the PressureLower resource text.
                    double retDouble_c = -40;
                    retDouble_c = (retDouble_c + (double)this.Tk2) * 1.8;
                    double retDouble_f = 32;
                    retDouble_f = retDouble_c + retDouble_f;
                    str = retDouble_f.ToString("F1") + DataFrames.Properties.Resources.PressureLower;
                }
                else if ((1 < this.Tk2) && (this.Tk2 <= 32))
                {
                    if (this.Tk2 <= 32)
                    {
                        // Codes 2 to 32 step one degree Celsius per code: code 32 gives -8 °C,
                        // which is 17.6 °F.
                        double retDouble_c = -40;
                        retDouble_c = (retDouble_c + (double)this.Tk2) * 1.8;
                        double retDouble_f = 32;
                        retDouble_f = retDouble_c + retDouble_f;
                        str = retDouble_f.ToString("F1");
                    }
                }
                else if ((32 < this.Tk2) && (this.Tk2 <= 160))
                {
                    if (this.Tk2 <= 160)
                    {
                        // Codes 33 to 160 step half a degree per code, starting from -8 °C at code
                        // 32 so the segments join: code 100 gives (100 - 32) × 0.5 - 8 = 26 °C,
                        // then 26 × 1.8 + 32 = 78.8 °F; code 160 gives 56 °C.
                        double retDouble_c = -8;
                        retDouble_c = ((((double)this.Tk2) - 32) * 0.5 + retDouble_c) * 1.8;
                        double retDouble_f = 32;
                        retDouble_f = retDouble_c + retDouble_f;
                        str = retDouble_f.ToString("F1");
                    }
                }
                else if ((160 < this.Tk2) && (this.Tk2 < 254))
                {
                    if (this.Tk2 < 254)
                    {
                        // Codes 161 to 253 step one degree again, Celsius being code + 56 - 160,
                        // that is code - 104, so code 161 gives 57 °C, continuing from 56 at code
                        // 160; code 200 gives 96 °C, 204.8 °F.
                        double retDouble_c = 56;
                        retDouble_c = retDouble_c + (double)this.Tk2;
                        double retDouble_f = 160;
                        retDouble_f = (retDouble_c - retDouble_f) * 1.8;
                        // retDouble_c is reused here to hold the 32 °F offset, after its Celsius
                        // value has already gone into retDouble_f.
                        retDouble_c = 32;
                        retDouble_f = retDouble_f + retDouble_c;
                        str = retDouble_f.ToString("F1");
                    }
                }
                else
                {
                    // The last branch takes code 254, the top of the scale, and any value no
                    // earlier test matched: code 254 gives 150 °C, 302.0 °F, followed by the
                    // PressureUpper resource text.
                    double retDouble_c = 56;
                    retDouble_c = retDouble_c + (double)this.Tk2;
                    double retDouble_f = 160;
                    retDouble_f = (retDouble_c - retDouble_f) * 1.8;
                    retDouble_c = 32;
                    retDouble_f = retDouble_f + retDouble_c;
                    str = retDouble_f.ToString("F1") + DataFrames.Properties.Resources.PressureUpper;
                }

                return str;
            }
        }

        /// <summary>
        /// Public Tu text: any unit other than TemperatureUnit.CELCIUS falls through to the
        /// Fahrenheit getter, so a further unit value would be shown in Fahrenheit unless a branch
        /// is added here.
        /// </summary>
        public string TU_strval
        {
            get
            {
                string str = "";
                if (temperatureUnit == TemperatureUnit.CELCIUS)
                {
                    str = TU_strval_C;
                }
                else
                {
                    str = TU_strval_F;
                }
                return str;
            }
        }

        /// <summary>
        /// Celsius text for the Tu code, using the same code table as the Fahrenheit getters but
        /// without the × 1.8 + 32 step.
        /// </summary>
        private string TU_strval_C
        {
            get
            {
                string str = "";
                if (!this.Tu.HasValue)
                {
                    return str;
                }
                if (this.Tu == 0)
                {
                    str = DataFrames.Properties.Resources.NoSensor;
                }
                else if (this.Tu == 255)
                {
                    str = DataFrames.Properties.Resources.SonsorError;
                }
                else if ((1 == this.Tu))
                {
                    // Code 1 prints "-39.0" followed by the PressureLower resource text.
                    double retDouble = -40;

                    retDouble = retDouble + (double)this.Tu;
                    // ToString("F1") uses the current culture, so the decimal separator in every
                    // string here follows the thread's culture settings.
                    str = retDouble.ToString("F1") + DataFrames.Properties.Resources.PressureLower;
                }
                else if ((1 < this.Tu) && (this.Tu <= 32))
                {
                    if (this.Tu <= 32)
                    {
                        double retDouble = -40;

                        retDouble = retDouble + (double)this.Tu;
                        str = retDouble.ToString("F1");
                    }
                }
                else if ((32 < this.Tu) && (this.Tu <= 160))
                {
                    if (this.Tu <= 160)
                    {
                        double retDouble = -8;
                        // Example: code 33 gives (33 - 32) × 0.5 - 8 = -7.5, the first half-degree
                        // step above code 32.
                        retDouble = (((double)this.Tu) - 32) * 0.5 + retDouble;
                        str = retDouble.ToString("F1");
                    }
                }
                else if ((160 < this.Tu) && (this.Tu < 254))
                {
                    if (this.Tu < 254)
                    {
                        double retDouble = 56;
                        retDouble = retDouble + (double)this.Tu;
                        // Adding 56 and subtracting 160 is code - 104: code 253 prints "149.0".
                        retDouble = retDouble - 160;
                        str = retDouble.ToString("F1");
                    }
                }
                else
                {
                    // Code 254, or any value not matched above, prints code - 104 with the
                    // PressureUpper text, e.g. "150.0" for 254.
                    double retDouble = 56;
                    retDouble = retDouble + (double)this.Tu;
                    retDouble = retDouble - 160;
                    str = retDouble.ToString("F1") + DataFrames.Properties.Resources.PressureUpper;
                }

                return str;
            }
        }

        /// <summary>
        /// Fahrenheit text for the Tu code: each branch computes Celsius in retDouble_c, scales by
        /// 1.8, then adds 32, keeping the same boundaries as TU_strval_C, e.g. code 32 is 17.6 and
        /// code 160 is 132.8.
        /// </summary>
        private string TU_strval_F
        {
            get
            {
                string str = "";
                if (!this.Tu.HasValue)
                {
                    return str;
                }
                // Status codes 0 and 255 give the same resource texts in both units, so switching
                // units never changes them.
                if (this.Tu == 0)
                {
                    str = DataFrames.Properties.Resources.NoSensor;
                }
                else if (this.Tu == 255)
                {
                    str = DataFrames.Properties.Resources.SonsorError;
                }
                else if ((1 == this.Tu))
                {
                    double retDouble_c = -40;
                    retDouble_c = (retDouble_c + (double)this.Tu) * 1.8;
                    double retDouble_f = 32;
                    retDouble_f = retDouble_c + retDouble_f;
                    str = retDouble_f.ToString("F1") + DataFrames.Properties.Resources.PressureLower;
                }
                else if ((1 < this.Tu) && (this.Tu <= 32))
                {
                    if (this.Tu <= 32)
                    {
                        double retDouble_c = -40;
                        retDouble_c = (retDouble_c + (double)this.Tu) * 1.8;
                        double retDouble_f = 32;
                        retDouble_f = retDouble_c + retDouble_f;
                        str = retDouble_f.ToString("F1");
                    }
                }
                else if ((32 < this.Tu) && (this.Tu <= 160))
                {
                    if (this.Tu <= 160)
                    {
                        double retDouble_c = -8;
                        retDouble_c = ((((double)this.Tu) - 32) * 0.5 + retDouble_c) * 1.8;
                        double retDouble_f = 32;
                        retDouble_f = retDouble_c + retDouble_f;
                        str = retDouble_f.ToString("F1");
                    }
                }
                else if ((160 < this.Tu) && (this.Tu < 254))
                {
                    if (this.Tu < 254)
                    {
                        double retDouble_c = 56;
                        retDouble_c = retDouble_c + (double)this.Tu;
                        double retDouble_f = 160;
                        retDouble_f = (retDouble_c - retDouble_f) * 1.8;
                        retDouble_c = 32;
                        retDouble_f = retDouble_f + retDouble_c;
                        str = retDouble_f.ToString("F1");
                    }
                }
                else
                {
                    double retDouble_c = 56;
                    retDouble_c = retDouble_c + (double)this.Tu;
                    double retDouble_f = 160;
                    retDouble_f = (retDouble_c - retDouble_f) * 1.8;
                    retDouble_c = 32;
                    retDouble_f = retDouble_f + retDouble_c;
                    str = retDouble_f.ToString("F1") + DataFrames.Properties.Resources.PressureUpper;
                }

                return str;
            }
        }

        /// <summary>
        /// Public Th1 text; it dispatches on temperatureUnit exactly as TU_strval does, reading the
        /// field at call time, so changing the unit alters the next read.
        /// </summary>
        public string TH1_strval
        {
            get
            {
                string str = "";
                if (temperatureUnit == TemperatureUnit.CELCIUS)
                {
                    str = TH1_strval_C;
                }
                else
                {
                    str = TH1_strval_F;
                }
                return str;
            }
        }

        /// <summary>
        /// Celsius text for the Th1 code; null yields an empty string and the table matches
        /// TU_strval_C branch for branch.
        /// </summary>
        private string TH1_strval_C
        {
            get
            {
                string str = "";
                if (!this.Th1.HasValue)
                {
                    return str;
                }
                if (this.Th1 == 0)
                {
                    str = DataFrames.Properties.Resources.NoSensor;
                }
                else if (this.Th1 == 255)
                {
                    str = DataFrames.Properties.Resources.SonsorError;
                }
                else if ((1 == this.Th1))
                {
                    double retDouble = -40;

                    retDouble = retDouble + (double)this.Th1;
                    str = retDouble.ToString("F1") + DataFrames.Properties.Resources.PressureLower;
                }
                else if ((1 < this.Th1) && (this.Th1 <= 32))
                {
                    if (this.Th1 <= 32)
                    {
                        double retDouble = -40;

                        retDouble = retDouble + (double)this.Th1;
                        str = retDouble.ToString("F1");
                    }
                }
                else if ((32 < this.Th1) && (this.Th1 <= 160))
                {
                    if (this.Th1 <= 160)
                    {
                        double retDouble = -8;
                        // Code 160 gives (160 - 32) × 0.5 - 8 = 56.0, which code 161 then passes
                        // by one degree.
                        retDouble = (((double)this.Th1) - 32) * 0.5 + retDouble;
                        str = retDouble.ToString("F1");
                    }
                }
                else if ((160 < this.Th1) && (this.Th1 < 254))
                {
                    if (this.Th1 < 254)
                    {
                        double retDouble = 56;
                        retDouble = retDouble + (double)this.Th1;
                        retDouble = retDouble - 160;
                        str = retDouble.ToString("F1");
                    }
                }
                else
                {
                    double retDouble = 56;
                    retDouble = retDouble + (double)this.Th1;
                    retDouble = retDouble - 160;
                    str = retDouble.ToString("F1") + DataFrames.Properties.Resources.PressureUpper;
                }

                return str;
            }
        }

        /// <summary>
        /// Fahrenheit text for the Th1 code: Celsius from the shared table, then × 1.8 + 32,
        /// formatted to one decimal.
        /// </summary>
        private string TH1_strval_F
        {
            get
            {
                string str = "";
                if (!this.Th1.HasValue)
                {
                    return str;
                }
                if (this.Th1 == 0)
                {
                    str = DataFrames.Properties.Resources.NoSensor;
                }
                else if (this.Th1 == 255)
                {
                    str = DataFrames.Properties.Resources.SonsorError;
                }
                else if ((1 == this.Th1))
                {
                    double retDouble_c = -40;
                    // Code 1: (-40 + 1) × 1.8 = -70.2, plus 32 gives "-38.2" with the
                    // PressureLower text.
                    retDouble_c = (retDouble_c + (double)this.Th1) * 1.8;
                    double retDouble_f = 32;
                    retDouble_f = retDouble_c + retDouble_f;
                    str = retDouble_f.ToString("F1") + DataFrames.Properties.Resources.PressureLower;
                }
                else if ((1 < this.Th1) && (this.Th1 <= 32))
                {
                    if (this.Th1 <= 32)
                    {
                        double retDouble_c = -40;
                        retDouble_c = (retDouble_c + (double)this.Th1) * 1.8;
                        double retDouble_f = 32;
                        retDouble_f = retDouble_c + retDouble_f;
                        str = retDouble_f.ToString("F1");
                    }
                }
                else if ((32 < this.Th1) && (this.Th1 <= 160))
                {
                    if (this.Th1 <= 160)
                    {
                        double retDouble_c = -8;
                        retDouble_c = ((((double)this.Th1) - 32) * 0.5 + retDouble_c) * 1.8;
                        double retDouble_f = 32;
                        retDouble_f = retDouble_c + retDouble_f;
                        str = retDouble_f.ToString("F1");
                    }
                }
                else if ((160 < this.Th1) && (this.Th1 < 254))
                {
                    if (this.Th1 < 254)
                    {
                        double retDouble_c = 56;
                        retDouble_c = retDouble_c + (double)this.Th1;
                        double retDouble_f = 160;
                        // The Celsius value code - 104 is formed first and only then scaled, so
                        // code 161 gives 57 × 1.8 + 32 = 134.6.
                        retDouble_f = (retDouble_c - retDouble_f) * 1.8;
                        retDouble_c = 32;
                        retDouble_f = retDouble_f + retDouble_c;
                        str = retDouble_f.ToString("F1");
                    }
                }
                else
                {
                    double retDouble_c = 56;
                    retDouble_c = retDouble_c + (double)this.Th1;
                    double retDouble_f = 160;
                    retDouble_f = (retDouble_c - retDouble_f) * 1.8;
                    retDouble_c = 32;
                    retDouble_f = retDouble_f + retDouble_c;
                    str = retDouble_f.ToString("F1") + DataFrames.Properties.Resources.PressureUpper;
                }

                return str;
            }
        }

        /// <summary>
        /// Public Th2 text, selected by temperatureUnit the same way as the other public getters.
        /// </summary>
        public string TH2_strval
        {
            get
            {
                string str = "";
                if (temperatureUnit == TemperatureUnit.CELCIUS)
                {
                    str = TH2_strval_C;
                }
                else
                {
                    str = TH2_strval_F;
                }
                return str;
            }
        }

        /// <summary>
        /// Celsius text for the Th2 code, decoded with the same table as Tu and Th1.
        /// </summary>
        private string TH2_strval_C
        {
            get
            {
                string str = "";
                if (!this.Th2.HasValue)
                {
                    return str;
                }
                if (this.Th2 == 0)
                {
                    str = DataFrames.Properties.Resources.NoSensor;
                }
                else if (this.Th2 == 255)
                {
                    str = DataFrames.Properties.Resources.SonsorError;
                }
                else if ((1 == this.Th2))
                {
                    double retDouble = -40;

                    retDouble = retDouble + (double)this.Th2;
                    str = retDouble.ToString("F1") + DataFrames.Properties.Resources.PressureLower;
                }
                else if ((1 < this.Th2) && (this.Th2 <= 32))
                {
                    if (this.Th2 <= 32)
                    {
                        double retDouble = -40;

                        retDouble = retDouble + (double)this.Th2;
                        str = retDouble.ToString("F1");
                    }
                }
                else if ((32 < this.Th2) && (this.Th2 <= 160))
                {
                    if (this.Th2 <= 160)
                    {
                        double retDouble = -8;
                        // Example: code 64 gives (64 - 32) × 0.5 - 8 = 8.0.
                        retDouble = (((double)this.Th2) - 32) * 0.5 + retDouble;
                        str = retDouble.ToString("F1");
                    }
                }
                else if ((160 < this.Th2) && (this.Th2 < 254))
                {
                    if (this.Th2 < 254)
                    {
                        double retDouble = 56;
                        retDouble = retDouble + (double)this.Th2;
                        retDouble = retDouble - 160;
                        str = retDouble.ToString("F1");
                    }
                }
                else
                {
                    double retDouble = 56;
                    retDouble = retDouble + (double)this.Th2;
                    retDouble = retDouble - 160;
                    // Code 254 prints "150.0" followed by the PressureUpper text; a value outside
                    // the table also lands here and is decoded as code - 104.
                    str = retDouble.ToString("F1") + DataFrames.Properties.Resources.PressureUpper;
                }

                return str;
            }
        }
    }
}

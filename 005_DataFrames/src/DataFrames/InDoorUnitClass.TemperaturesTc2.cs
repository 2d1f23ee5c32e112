/*
 * Turns one-byte temperature codes from the indoor unit frame into display strings in Celsius or
 * Fahrenheit. The public TC2_strval and TCJ_strval return "---" when IsNewLeakDetector is set, and
 * otherwise pick a Celsius or Fahrenheit getter from temperatureUnit. Each Celsius getter decodes
 * the byte with a piecewise-linear table in which 0 and 0xFF are status codes and three segments
 * meet at codes 32 and 160. Each Fahrenheit getter uses the same table and then converts with
 * C*1.8+32.
 */
using System;
using DataFrames.Properties;

namespace DataFrames
{
    public partial class InDoorUnitClass : Frame
    {
        // 阀前、阀后实际温度计算值
        private string ControlTemp_strval_C
        {
            // Decodes Controltemp to Celsius text; the numeric branches are continuous, so code 32
            // gives -8 in both its own segment and the next, and code 160 gives 56 in both.
            get
            {


                // Stays empty when Controltemp has no value, so a missing reading shows as a blank
                // string.
                string value = "";
                if (Controltemp.HasValue)
                {
                    // 0 and 0xFF are checked first because they are status codes and must not
                    // reach the formulas.
                    if (Controltemp == 0)
                    {
                        value = Resources.NoSensor;//无传感器
                    }
                    else if (Controltemp == 0xff)
                    {
                        value = Resources.SonsorError; //传感器短路或断路                               
                    }

                    else if (Controltemp == 1)
                    {
                        // Code 1 is the bottom of the range and decodes to -39.0, marked with the
                        // PressureLower text to show the true value may be lower.
                        value = (-40 + (int)Controltemp).ToString("F1") + Resources.PressureLower;   //小于零度
                    }
                    else if ((1 < (int)Controltemp) && ((int)Controltemp <= 32))
                    {
                        // One degree per step, for example code 20 gives -40+20 = -20.0; "F1" on
                        // an int still prints one decimal place in the current culture.
                        value = (-40 + (int)Controltemp).ToString("F1");  //正常计算                           
                    }
                    else
                    {
                        //(32<Tx) && (Tx<=160))
                        if ((32 < (int)Controltemp) && ((int)Controltemp <= 160))
                        {
                            // Half a degree per step, for example code 100 gives -8 + 68*0.5 =
                            // 26.0.
                            value = ((-8) + ((int)Controltemp - 32) * 0.5).ToString("F1");
                        }
                        else
                        {

                            //(160<Tx) && (Tx<254))
                            if ((160 < (int)Controltemp) && ((int)Controltemp < 254))
                            {
                                // One degree per step again, for example code 200 gives 96.0;
                                // since 255 was caught above, the else branch handles only 254,
                                // which gives 150.0 plus the PressureUpper marker.
                                value = (56 + (int)Controltemp - 160).ToString("F1");  //正常参数
                            }
                            else
                            {
                                //(Tx>=254)
                                value = (56 + (int)Controltemp - 160).ToString("F1") + Resources.PressureUpper;
                            }

                        }
                    }
                    ;
                };
                // Returns a status text, a number with one decimal place, or an empty string.
                return value;
            }
        }


        //阀前、阀后实际温度计算值
        private string ControlTemp_strval_F
        {
            // Uses the same branch table as the Celsius getter above, but converts each decoded
            // value with C*1.8+32 before formatting, while status codes stay text.
            get
            {


                string value = "";
                if (Controltemp.HasValue)
                {
                    if (Controltemp == 0)
                    {
                        value = Resources.NoSensor;//无传感器
                    }
                    else if (Controltemp == 0xff)
                    {
                        value = Resources.SonsorError; //传感器短路或断路                               
                    }

                    else if (Controltemp == 1)
                    {
                        // Code 1 decodes to -39 C, which is -38.2 F, followed by the lower-limit
                        // marker.
                        value = ((-40 + (int)Controltemp) * (1.8) + 32).ToString("F1") + Resources.PressureLower;   //小于零度
                    }
                    else if ((1 < (int)Controltemp) && ((int)Controltemp <= 32))
                    {
                        value = ((-40 + (int)Controltemp) * (1.8) + 32).ToString("F1");  //正常计算                           
                    }
                    else
                    {
                        //(32<Tx) && (Tx<=160))
                        if ((32 < (int)Controltemp) && ((int)Controltemp <= 160))
                        {
                            // Converts after decoding, for example code 100 gives 26 C, which is
                            // 78.8 F.
                            value = (((-8) + ((int)Controltemp - 32) * 0.5) * (1.8) + 32).ToString("F1");
                        }
                        else
                        {

                            //(160<Tx) && (Tx<254))
                            if ((160 < (int)Controltemp) && ((int)Controltemp < 254))
                            {
                                // For example code 200 gives 96 C, which is 204.8 F; code 254
                                // gives 302.0 F plus the upper-limit marker.
                                value = ((56 + (int)Controltemp - 160) * (1.8) + 32).ToString("F1");  //正常参数
                            }
                            else
                            {
                                //(Tx>=254)
                                value = ((56 + (int)Controltemp - 160) * (1.8) + 32).ToString("F1") + Resources.PressureUpper;
                            }

                        }
                    }
                    ;
                };
                return value;
            }
        }


        // 阀前温度TC2/P，
        // 阀后温度TWO/P
        public string TC2_strval
        {
            // The new leak detector check comes before the unit check, so these units always get
            // the placeholder, whatever the temperature unit.
            get
            {
                // 如果是新型检漏仪，不显示阀前温度
                if (IsNewLeakDetector)
                {
                    return "---";
                }
                
                // Any unit value other than CELCIUS falls through to the Fahrenheit text.
                if (temperatureUnit == TemperatureUnit.CELCIUS)
                    return TC2_strval_C;
                else
                    return TC2_strval_F;
            }
        }
        private string TC2_strval_C
        {
            get
            {
                // Stays empty when the chosen code is null.
                string value = "";

                // Reads TC2temp by default; when Type is in 60..63 the getter decodes TWOtemp
                // through the same table.
                byte? Tx = TC2temp;
                if ((60 <= Type) && (Type <= 63))
                    Tx = TWOtemp;

                // The branches below repeat the table used by ControlTemp_strval_C, applied to the
                // chosen byte.
                if (Tx.HasValue)
                {
                    // 0 means no sensor and 0xFF means a sensor fault, so they are tested before
                    // any numeric range.
                    if (Tx == 0)
                    {
                        value = Resources.NoSensor;//无传感器
                    }
                    else if (Tx == 0xff)
                    {
                        value = Resources.SonsorError; //传感器短路或断路                               
                    }

                    else if (Tx == 1)
                    {
                        // Code 1 gives -39.0 plus the lower-limit marker.
                        value = (-40 + (int)Tx).ToString("F1") + Resources.PressureLower;   //小于零度
                    }
                    else if ((1 < (int)Tx) && ((int)Tx <= 32))
                    {
                        value = (-40 + (int)Tx).ToString("F1");  //正常计算                           
                    }
                    else
                    {
                        //(32<Tx) && (Tx<=160))
                        if ((32 < (int)Tx) && ((int)Tx <= 160))
                        {
                            // For example code 40 gives -8 + 8*0.5 = -4.0.
                            value = ((-8) + ((int)Tx - 32) * 0.5).ToString("F1");
                        }
                        else
                        {

                            //(160<Tx) && (Tx<254))
                            if ((160 < (int)Tx) && ((int)Tx < 254))
                            {
                                // For example code 161 gives 57.0; code 254 falls to the else
                                // branch and gives 150.0 plus the upper-limit marker.
                                value = (56 + (int)Tx - 160).ToString("F1");  //正常参数
                            }
                            else
                            {
                                //(Tx>=254)
                                value = (56 + (int)Tx - 160).ToString("F1") + Resources.PressureUpper;
                            }

                        }
                    }
                    ;
                };
                return value;
            }
        }

        private string TC2_strval_F
        {
            get
            {
                string value = "";

                // Unlike the Celsius getter, this one checks TypeCode rather than Type to choose
                // TWOtemp for values 60..63.
                byte? Tx = TC2temp;
                if ((60 <= TypeCode) && (TypeCode <= 63))
                    Tx = TWOtemp;

                // A null code leaves the result empty, so nothing is shown.
                if (Tx.HasValue)
                {
                    if (Tx == 0)
                    {
                        value = Resources.NoSensor;//无传感器
                    }
                    else if (Tx == 0xff)
                    {
                        value = Resources.SonsorError; //传感器短路或断路                               
                    }

                    else if (Tx == 1)
                    {
                        // -39 C converts to -38.2 F and gets the lower-limit marker.
                        value = ((-40 + (int)Tx) * (1.8) + 32).ToString("F1") + Resources.PressureLower;   //小于零度
                    }
                    else if ((1 < (int)Tx) && ((int)Tx <= 32))
                    {
                        value = ((-40 + (int)Tx) * (1.8) + 32).ToString("F1");  //正常计算                           
                    }
                    else
                    {
                        //(32<Tx) && (Tx<=160))
                        if ((32 < (int)Tx) && ((int)Tx <= 160))
                        {
                            // For example code 40 gives -4 C, which is 24.8 F.
                            value = (((-8) + ((int)Tx - 32) * 0.5) * (1.8) + 32).ToString("F1");
                        }
                        else
                        {

                            //(160<Tx) && (Tx<254))
                            if ((160 < (int)Tx) && ((int)Tx < 254))
                            {
                                // For example code 161 gives 57 C, which is 134.6 F.
                                value = ((56 + (int)Tx - 160) * (1.8) + 32).ToString("F1");  //正常参数
                            }
                            else
                            {
                                //(Tx>=254)
                                value = ((56 + (int)Tx - 160) * (1.8) + 32).ToString("F1") + Resources.PressureUpper;
                            }

                        }
                    }
                    ;
                };
                return value;
            }
        }
        // 阀后温度TCJ
        public string TCJ_strval
        {
            // Works like TC2_strval: the new leak detector placeholder comes first, then the
            // Celsius or Fahrenheit getter is chosen by temperatureUnit.
            get
            {
                // 如果是新型检漏仪，不显示阀后温度
                if (IsNewLeakDetector)
                {
                    return "---";
                }

                // Any unit other than CELCIUS selects the Fahrenheit variant.
                if (temperatureUnit == TemperatureUnit.CELCIUS)
                    return TCJ_strval_C;
                else
                    return TCJ_strval_F;
            }
        }
    }
}

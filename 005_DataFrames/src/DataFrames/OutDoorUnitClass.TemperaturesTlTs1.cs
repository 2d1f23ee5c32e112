/*
 * Turns the raw one-byte codes Tl2, Tl3 and Ts1 into display strings, in Celsius or in Fahrenheit
 * according to temperatureUnit. Each sensor has a Celsius getter and a Fahrenheit getter that
 * share one piecewise decoding. Code 0 and code 255 become status texts, and the other codes map
 * to temperatures with one-degree steps at both ends and half-degree steps in the middle. The
 * public TL3_strval and TS1_strval first check that TypeCode is set and that ModelSeriesType.Info
 * marks the sensor as present for that model, and only then choose the Celsius or Fahrenheit
 * getter.
 */
using System;
using System.Collections.Generic;
using DataFrames.Properties;

namespace DataFrames
{
    /// <summary>
    /// 對UDS定義的內機類型
    /// </summary>
    public partial class OutDoorUnitClass : Frame
    {
        #region Tl2(排气温度设定 / 排气温度检测)
        /// <summary>
        /// TL2C转为字符
        /// </summary>
        private string TL2_strval_C
        {
            // Decodes Tl2 in Celsius with five bands: 1..32 gives code−40, 33..160 gives
            // −8+(code−32)×0.5, and 161 upward gives 56+(code−160). The bands meet without a jump:
            // 32 gives −8.0, 33 gives −7.5, 160 gives 56.0 and 161 gives 57.0.
            get
            {
                // Stays empty when Tl2 has no value, so the caller gets "" instead of a number.
                string val_str = "";


                #region C
                if (Tl2.HasValue)
                {
                    // The HasValue guard above means these lifted comparisons always compare a
                    // real value; 0 and 255 are taken out as status codes before any arithmetic
                    // runs.
                    if (Tl2 == 0)
                    {
                        val_str = Resources.NoSensor;
                    }
                    else if (Tl2 == 255)
                    {
                        val_str = Resources.SonsorError;
                    }
                    else if (Tl2 == 1)
                    {
                        // Code 1 is the lowest code that decodes to a number, so its −39.0 gets
                        // the Resources.PressureLower text appended to mark the bottom of the
                        // scale.
                        double frameValue = -40 + (double)Tl2;
                        val_str = frameValue.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Tl2 && Tl2 <= 32)
                    {
                        double front = -40;
                        double frameValue = front + (double)Tl2;
                        val_str = frameValue.ToString("F1");
                    }
                    else if (32 < Tl2 && Tl2 <= 160)
                    {
                        // Half-degree band: code 100 gives −8+(100−32)×0.5 = 26.0.
                        double front = -8;
                        double frameValue = front + ((double)Tl2 - 32) * 0.5;
                        val_str = frameValue.ToString("F1");
                    }
                    else if (160 < Tl2 && Tl2 < 254)
                    {
                        // Code 200 gives 56+200−160 = 96.0.
                        double behind = 56;
                        double frameValue = behind + (double)Tl2 - 160;
                        val_str = frameValue.ToString("F1");
                    }
                    else
                    {
                        // Reached by 254 and by any value the tests above don't match. Code 254
                        // gives 150.0 with Resources.PressureUpper appended to mark the top of the
                        // scale.
                        double behind = 56;
                        double frameValue = behind + (double)Tl2 - 160;
                        val_str = frameValue.ToString("F1") + Resources.PressureUpper;
                    }
                }
                #endregion

                return val_str;

            }
        }
        /// <summary>
        /// TL2F转为字符
        /// </summary>
        private string TL2_strval_F
        {
            // Uses the same bands and status codes as TL2_strval_C, then applies F = C×1.8+32 to
            // the decoded Celsius value, so the two getters must be changed together.
            get
            {
                string val_str = "";


                #region F

                if (Tl2.HasValue)
                {
                    if (Tl2 == 0)
                    {
                        val_str = Resources.NoSensor;
                    }
                    else if (Tl2 == 255)
                    {
                        val_str = Resources.SonsorError;
                    }
                    else if (Tl2 == 1)
                    {
                        double front = -40;
                        // Code 1 gives (−40+1)×1.8+32 = −38.2.
                        double frameValue = (front + (double)Tl2.GetValueOrDefault()) * 1.8 + 32;
                        val_str = frameValue.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Tl2 && Tl2 <= 32)
                    {
                        double front = -40;
                        double frameValue = (front + (double)Tl2.GetValueOrDefault()) * 1.8 + 32;
                        val_str = frameValue.ToString("F1");
                    }
                    else if (32 < Tl2 && Tl2 <= 160)
                    {
                        double front = -8;
                        // Code 100 gives 26.0 °C, so 26.0×1.8+32 = 78.8.
                        double frameValue = (front + ((double)Tl2.GetValueOrDefault() - 32) * 0.5) * 1.8 + 32;
                        val_str = frameValue.ToString("F1");
                    }
                    else if (160 < Tl2 && Tl2 < 254)
                    {
                        double behind = 56;
                        double frameValue = (behind + (double)Tl2.GetValueOrDefault() - 160) * 1.8 + 32;
                        val_str = frameValue.ToString("F1");
                    }
                    else
                    {
                        // Code 254 gives 150 °C, so 150×1.8+32 = 302.0 before the upper-limit text
                        // is appended.
                        double behind = 56;
                        double frameValue = (behind + (double)Tl2.GetValueOrDefault() - 160) * 1.8 + 32;
                        val_str = frameValue.ToString("F1") + Resources.PressureUpper;
                    }
                }


                #endregion

                return val_str;


            }
        }
        #endregion

        #region TL3(室外温度设定/检测 外盘管温度(室外温度1))
        /// <summary>
        /// TL3字符串值
        /// </summary>
        public string TL3_strval
        {
            // Returns "" while TypeCode is unset. Returns "----" when the model has no TL3 sensor.
            // Otherwise it returns the decoded reading in the current unit.
            get
            {
                string val_str = "";
                if (TypeCode.HasValue)
                {
                    // The model's capability record, looked up through CheckTypeCode(TypeCode),
                    // decides whether TL3 is shown for this unit at all.
                    bool isTL3 = ModelSeriesType.Info(CheckTypeCode(TypeCode)).TL3;
                    if (isTL3)
                    {
                        // Any unit other than CELCIUS falls to the Fahrenheit branch.
                        if (temperatureUnit == TemperatureUnit.CELCIUS)
                        {
                            val_str = TL3_strval_C;
                        }
                        else
                        {
                            val_str = TL3_strval_F;
                        }
                    }
                    else
                    {
                        // A fixed placeholder shows that the sensor is absent for this model,
                        // which keeps it apart from Resources.NoSensor, the text used for a raw
                        // code of 0.
                        val_str = "----";
                    }
                }
                return val_str;
            }
        }

        /// <summary>
        /// TL3C转为字符
        /// </summary>
        private string TL3_strval_C
        {
            // Same decoding as TL2_strval_C, applied to Tl3. For example, code 20 gives −20.0 and
            // code 0 gives Resources.NoSensor.
            get
            {
                string val_str = "";


                #region C
                if (Tl3.HasValue)
                {
                    if (Tl3 == 0)
                    {
                        val_str = Resources.NoSensor;
                    }
                    else if (Tl3 == 255)
                    {
                        val_str = Resources.SonsorError;
                    }
                    else if (Tl3 == 1)
                    {
                        // Code 1 decodes to −39.0 and is marked with the lower-limit text.
                        double frameValue = -40 + (double)Tl3;
                        val_str = frameValue.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Tl3 && Tl3 <= 32)
                    {
                        double front = -40;
                        double frameValue = front + (double)Tl3;
                        val_str = frameValue.ToString("F1");
                    }
                    else if (32 < Tl3 && Tl3 <= 160)
                    {
                        // Code 64 gives −8+(64−32)×0.5 = 8.0.
                        double front = -8;
                        double frameValue = front + ((double)Tl3 - 32) * 0.5;
                        val_str = frameValue.ToString("F1");
                    }
                    else if (160 < Tl3 && Tl3 < 254)
                    {
                        double behind = 56;
                        double frameValue = behind + (double)Tl3 - 160;
                        val_str = frameValue.ToString("F1");
                    }
                    else
                    {
                        // Code 254 decodes to 150.0 and is marked with the upper-limit text.
                        double behind = 56;
                        double frameValue = behind + (double)Tl3 - 160;
                        val_str = frameValue.ToString("F1") + Resources.PressureUpper;
                    }
                }
                #endregion

                return val_str;
            }
        }
        /// <summary>
        /// TL3F转为字符
        /// </summary>
        private string TL3_strval_F
        {
            // Fahrenheit form of the Tl3 decoding. It converts each Celsius band value with
            // ×1.8+32.
            get
            {
                string val_str = "";


                #region F

                if (Tl3.HasValue)
                {
                    if (Tl3 == 0)
                    {
                        val_str = Resources.NoSensor;
                    }
                    else if (Tl3 == 255)
                    {
                        val_str = Resources.SonsorError;
                    }
                    else if (Tl3 == 1)
                    {
                        double front = -40;
                        double frameValue = (front + (double)Tl3.GetValueOrDefault()) * 1.8 + 32;
                        val_str = frameValue.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Tl3 && Tl3 <= 32)
                    {
                        double front = -40;
                        double frameValue = (front + (double)Tl3.GetValueOrDefault()) * 1.8 + 32;
                        val_str = frameValue.ToString("F1");
                    }
                    else if (32 < Tl3 && Tl3 <= 160)
                    {
                        double front = -8;
                        // Code 64 gives 8.0 °C, so 8.0×1.8+32 = 46.4.
                        double frameValue = (front + ((double)Tl3.GetValueOrDefault() - 32) * 0.5) * 1.8 + 32;
                        val_str = frameValue.ToString("F1");
                    }
                    else if (160 < Tl3 && Tl3 < 254)
                    {
                        double behind = 56;
                        double frameValue = (behind + (double)Tl3.GetValueOrDefault() - 160) * 1.8 + 32;
                        val_str = frameValue.ToString("F1");
                    }
                    else
                    {
                        double behind = 56;
                        double frameValue = (behind + (double)Tl3.GetValueOrDefault() - 160) * 1.8 + 32;
                        val_str = frameValue.ToString("F1") + Resources.PressureUpper;
                    }
                }


                #endregion

                return val_str;
            }
        }
        #endregion

        #region TS1(室外蒸发器温度检测)
        /// <summary>
        /// TS1字符串值
        /// </summary>
        public string TS1_strval
        {
            // Follows the same gating as TL3_strval, but reads the TS1 flag of the model record
            // and decodes Ts1. The local variable named isTL3 holds that TS1 flag.
            get
            {
                string val_str = "";
                if (TypeCode.HasValue)
                {
                    bool isTL3 = ModelSeriesType.Info(CheckTypeCode(TypeCode)).TS1;
                    if (isTL3)
                    {
                        if (temperatureUnit == TemperatureUnit.CELCIUS)
                        {
                            val_str = TS1_strval_C;
                        }
                        else
                        {
                            val_str = TS1_strval_F;
                        }
                    }
                    else
                    {
                        // Shown when the model record reports no TS1 sensor.
                        val_str = "----";
                    }
                }
                return val_str;
            }
        }

        /// <summary>
        /// TS1C转为字符
        /// </summary>
        private string TS1_strval_C
        {
            // Celsius decoding of Ts1, with the same bands and status codes as the Tl2 and Tl3
            // getters. ToString("F1") always gives one decimal, using the current culture's
            // separator.
            get
            {
                string val_str = "";


                #region C
                // A null Ts1 skips every branch and returns "".
                if (Ts1.HasValue)
                {
                    if (Ts1 == 0)
                    {
                        val_str = Resources.NoSensor;
                    }
                    else if (Ts1 == 255)
                    {
                        val_str = Resources.SonsorError;
                    }
                    else if (Ts1 == 1)
                    {
                        double frameValue = -40 + (double)Ts1;
                        val_str = frameValue.ToString("F1") + Resources.PressureLower;
                    }
                    else if (1 < Ts1 && Ts1 <= 32)
                    {
                        double front = -40;
                        double frameValue = front + (double)Ts1;
                        val_str = frameValue.ToString("F1");
                    }
                    else if (32 < Ts1 && Ts1 <= 160)
                    {
                        // Code 33 is the first half-degree step: −8+(33−32)×0.5 = −7.5.
                        double front = -8;
                        double frameValue = front + ((double)Ts1 - 32) * 0.5;
                        val_str = frameValue.ToString("F1");
                    }
                    else if (160 < Ts1 && Ts1 < 254)
                    {
                        double behind = 56;
                        double frameValue = behind + (double)Ts1 - 160;
                        val_str = frameValue.ToString("F1");
                    }
                    else
                    {
                        // Code 254, and any value the tests above don't match, gives
                        // 56+(code−160), shown with the upper-limit text.
                        double behind = 56;
                        double frameValue = behind + (double)Ts1 - 160;
                        val_str = frameValue.ToString("F1") + Resources.PressureUpper;
                    }
                }
                #endregion

                // No Fahrenheit getter for Ts1 is defined in this region, but TS1_strval calls
                // TS1_strval_F, so a change to these bands must be repeated there.
                return val_str;

            }
        }
        #endregion
    }
}

/*
 * Converts Celsius to Fahrenheit in decimal as C × 1.8 + 32; the floor variant rounds down, so
 * 36.9 gives 98.42 and then 98.
 */
using System;

namespace DataFrames
{
    /// <summary>
    /// 温度の単位変換
    /// </summary>
    public static class TemperatureConverter
    {
        public static decimal CelsiusToFahrenheit(decimal celsius)
        {
            return celsius * 1.8m + 32m;
        }

        public static decimal CelsiusToFahrenheitFloor(decimal celsius)
        {
            return Math.Floor(CelsiusToFahrenheit(celsius));
        }
    }
}

/*
 * Serves sensor display strings in Japanese or English, choosing by the two-letter language code
 * of Culture, or of the current UI culture when Culture is null.
 */
using System.Globalization;

namespace DataFrames.Properties
{
    /// <summary>
    /// センサ表示の文字列（日本語／英語）。Culture（ResourceService.ChangeCulture が設定）で切り替えます。
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// 表示言語（null の場合は CurrentUICulture）
        /// </summary>
        public static CultureInfo Culture { get; set; }

        private static string Text(string ja, string en)
        {
            // Every language other than "ja" gets English. Each property read re-evaluates the
            // culture, so a change to Culture takes effect at once.
            return (Culture ?? CultureInfo.CurrentUICulture).TwoLetterISOLanguageName == "ja" ? ja : en;
        }

        /// <summary>センサなし</summary>
        public static string NoSensor { get { return Text("センサなし", "No Sensor"); } }

        /// <summary>センサ異常</summary>
        public static string SonsorError { get { return Text("センサ異常", "Sensor Error"); } }

        /// <summary>検出範囲の下限（値の後に付ける）</summary>
        public static string PressureLower { get { return Text("以下", " or below"); } }

        /// <summary>検出範囲の上限（値の後に付ける）</summary>
        public static string PressureUpper { get { return Text("以上", " or above"); } }
    }
}

/*
 * Picks the drive-mode text for the status bar from the first valid outdoor unit, with a special
 * case for the two SHRM model types.
 */
using System.Collections.Generic;
using System.Linq;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// メイン画面のステータスバーに表示する文字列です。
    /// </summary>
    public static class StatusBarString
    {
        /// <summary>
        /// 系統の運転モード（代表となる最初の有効な室外機の運転モード）。
        /// 冷暖同時運転の機種（SHRM）は、冷房主体・暖房主体の運転も表示します。
        /// </summary>
        public static string DriveModeString(IEnumerable<OutDoorUnitClass> outDoorUnits, ModelType modelType)
        {
            OutDoorUnitClass unit = outDoorUnits.FirstOrDefault(u => u.IsValid == true);
            if (unit == null)
            {
                // No valid outdoor unit, including an empty sequence, yields an empty string.
                return "";
            }
            // The special case needs an SHRM model, a DRIVE_MODE_DRIVE_strval of exactly "ON" and
            // FlexMode 2 or 5; if DriveMode is then neither 132 nor 136, the code falls through to
            // the general text below.
            if ((modelType == ModelType.SHRM_A || modelType == ModelType.SHRM_U)
                && unit.DRIVE_MODE_DRIVE_strval == "ON" && (unit.FlexMode == 2 || unit.FlexMode == 5))
            {
                if (unit.DriveMode == 132)
                {
                    return Properties.Resources.UI02_0874_2;    // 冷房主体
                }
                if (unit.DriveMode == 136)
                {
                    return Properties.Resources.UI02_0875_2;    // 暖房主体
                }
            }
            return unit.DRIVE_MODE_All_strval;
        }
    }
}

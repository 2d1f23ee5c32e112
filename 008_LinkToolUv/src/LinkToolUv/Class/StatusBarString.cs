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
        /// 系統の運転モード（先頭の接続室外機の 冷房 / 暖房 / 停止）を返します。室外機がなければ空です。
        /// </summary>
        /// <param name="outDoorUnits">室外機（番号順）</param>
        /// <param name="modelType">機種（どの機種も同じ表示）</param>
        public static string DriveModeString(IEnumerable<OutDoorUnitClass> outDoorUnits, ModelType modelType)
        {
            OutDoorUnitClass header = outDoorUnits.FirstOrDefault(unit => unit.IsValid == true);
            return header == null ? "" : header.DRIVE_MODE_All_strval;
        }
    }
}

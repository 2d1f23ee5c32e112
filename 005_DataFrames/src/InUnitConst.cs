/*
 * Builds 256-entry lookup tables indexed by a byte value, one entry for each possible value,
 * covering indoor unit kind, type name, image and required-capacity labels. Only the leak detector
 * code gets its own text; every other index gets a generic label, an empty string or its own
 * number.
 */
using System.Linq;

namespace LinkToolUv
{
    /// <summary>
    /// 室内機の定数テーブル。添字は室内機の機種コード（Type）または目標能力（RequirementCapa）の byte 値です。
    /// 機種ごとの名称・画像・能力換算の元表はリポジトリに無いため、既知の値（0x60 漏えい検知器）以外は
    /// 機種コード・目標能力の値そのものを表示する形にしています。
    /// </summary>
    public static class InUnitConst
    {
        /// <summary>
        /// 新冷媒漏えい検知器の機種コード（InDoorUnitClass.IsNewLeakDetector）
        /// </summary>
        private const int NewLeakDetector = 0x60;

        /// <summary>
        /// 室内機種別情報（"Normal" と "---" 以外は外気処理などの特殊機）
        /// </summary>
        public static readonly string[] InUnitKindInfo_ja = Table(i => i == NewLeakDetector ? "---" : "標準");
        /// <summary>
        /// English counterpart of the kind table, with the same indexes.
        /// </summary>
        public static readonly string[] InUnitKindInfo_en = Table(i => i == NewLeakDetector ? "---" : "Normal");

        /// <summary>
        /// 室内機種別（空欄は「不明」／"Unknown" と表示）
        /// </summary>
        public static readonly string[] InUnitTypeInfo_ja = Table(i => i == NewLeakDetector ? "冷媒漏えい検知器" : "");
        /// <summary>
        /// English counterpart of the type table; other indexes stay empty.
        /// </summary>
        public static readonly string[] InUnitTypeInfo_en = Table(i => i == NewLeakDetector ? "Leak Detector" : "");

        /// <summary>
        /// 室内機種別の画像（"Unknown.png" は機種コードを数字で表示）
        /// </summary>
        public static readonly string[] InUnitTypeImages = Table(i => "Unknown.png");

        /// <summary>
        /// 目標能力［%］（冷房系／暖房系）
        /// </summary>
        public static readonly string[] ReqCapConvCoolingModeT = Table(i => i.ToString());
        /// <summary>
        /// Heating table, with the same contents as the cooling one; index 100 reads "100".
        /// </summary>
        public static readonly string[] ReqCapConvHeatingModeT = Table(i => i.ToString());

        /// <summary>
        /// 目標能力 S コード
        /// </summary>
        public static readonly string[] ReqCapScodeConvCoolingModeT = Table(i => "S" + i);

        /// <summary>
        /// Calls the delegate once for each index from 0 to 255 during static initialisation; for
        /// example, ReqCapScodeConvCoolingModeT[12] is "S12".
        /// </summary>
        private static string[] Table(System.Func<int, string> text)
        {
            return Enumerable.Range(0, 256).Select(text).ToArray();
        }
    }
}

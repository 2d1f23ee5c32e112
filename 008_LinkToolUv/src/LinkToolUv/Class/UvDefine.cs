namespace LinkToolUv
{
    /// <summary>
    /// UV 装置の定義値です。
    /// </summary>
    public static class UvDefine
    {
        /// <summary>
        /// かんたん DN 設定で扱う室内機の DN コード
        /// </summary>
        public enum DN_CODE : ushort
        {
            /// <summary>フィルターサイン点灯時間（0:なし 1:150H 2:2500H 3:5000H 4:10000H 5:20000H）</summary>
            FilterReset = 0x01,
            /// <summary>フィルター汚れ具合（0:標準 1:高汚れ）</summary>
            DirtyMode = 0x02,
            /// <summary>吸込温度シフト（-10～+10 K、符号付き）</summary>
            DetectPreset = 0x06,
            /// <summary>停電自動復帰（0:OFF 1:ON）</summary>
            BlackOut = 0x28,
            /// <summary>換気運転（0:OFF 1:ON）</summary>
            Ventilation = 0x31,
            /// <summary>リモコン機能制限（0:標準 1:拡張）</summary>
            RemoCon = 0x2E,
        }
    }
}

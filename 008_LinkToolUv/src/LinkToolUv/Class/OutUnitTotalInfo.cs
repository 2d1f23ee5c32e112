namespace LinkToolUv
{
    /// <summary>
    /// システム構成画面の室外機の集計（台数・合計能力・系統アドレス）です。
    /// </summary>
    public class OutUnitTotalInfo : UnitInfoBase
    {
        /// <summary>室外機の台数</summary>
        public string TotalOutUnit { get { return Get<string>(); } set { Set(value); } }
        /// <summary>室外機の合計能力</summary>
        public string TotalHp { get { return Get<string>(); } set { Set(value); } }
        /// <summary>系統アドレス</summary>
        public string LineAddr { get { return Get<string>(); } set { Set(value); } }
    }
}

/*
 * Builds what an outdoor-unit button shows by copying values from an OutDoorUnitClass in the
 * constructor, as strings for display plus two flags for existence and compressor count.
 */
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// システム構成画面の室外機ボタンに表示する情報です。
    /// </summary>
    public class OutUnitButtonInfo : UnitInfoBase
    {
        public OutUnitButtonInfo(OutDoorUnitClass unit)
        {
            No = unit.NO;
            StarPrio = unit.STAR_PRIO;
            DefGr = unit.DEFROST_GROUP;
            Comp1 = unit.CMP1_strval;
            Comp2 = unit.CMP2_strval;
            // Capa takes unit.HP as it is, with no parsing or -1 fallback.
            Capa = unit.HP;
            CheckCode = unit.CHECKCODE_Icon;
            NoticeCode = unit.NOTICECODE_Icon;
            // Each field goes on its own line, with the raw check and notice codes.
            ToolTip = "Unit No. : " + unit.NO + "\nModel Name : " + unit.MODELNAME + "\nSerial Number : " + unit.SERIALNUMBER
                + "\nCheck Code : " + unit.CHECK_CODE + "\nNotice Code : " + unit.NOTICE_CODE;
            // Exist is true only when IsValid equals true.
            Exist = unit.IsValid == true;
            // Reads Exist, which must be set first; an invalid unit never shows two compressors
            // even when CMP2_Exist is true.
            TwoComp = Exist && unit.CMP2_Exist;
        }

        /// <summary>室外機番号</summary>
        public string No { get { return Get<string>(); } set { Set(value); } }
        /// <summary>優先順位(★)</summary>
        public string StarPrio { get { return Get<string>(); } set { Set(value); } }
        /// <summary>デフロストグループ</summary>
        public string DefGr { get { return Get<string>(); } set { Set(value); } }
        /// <summary>圧縮機1の周波数</summary>
        public string Comp1 { get { return Get<string>(); } set { Set(value); } }
        /// <summary>圧縮機2の周波数</summary>
        public string Comp2 { get { return Get<string>(); } set { Set(value); } }
        /// <summary>能力</summary>
        public string Capa { get { return Get<string>(); } set { Set(value); } }
        /// <summary>チェックコードのアイコン</summary>
        public string CheckCode { get { return Get<string>(); } set { Set(value); } }
        /// <summary>注意コードのアイコン</summary>
        public string NoticeCode { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// Multi-line text built in the constructor.
        /// </summary>
        public string ToolTip { get { return Get<string>(); } set { Set(value); } }
        /// <summary>室外機が存在するか</summary>
        public bool Exist { get { return Get<bool>(); } set { Set(value); } }
        /// <summary>圧縮機が2台か</summary>
        public bool TwoComp { get { return Get<bool>(); } set { Set(value); } }
    }
}

/*
 * Builds what an indoor-unit button shows by copying values from an InDoorUnitClass in the
 * constructor; later changes to the unit reach the button only if its properties are set again.
 * Values are held through UnitInfoBase's Get and Set, and -1 marks a missing capacity or set
 * temperature.
 */
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// システム構成画面の室内機ボタンに表示する情報です。
    /// </summary>
    public class InUnitButtonInfo : UnitInfoBase
    {
        public InUnitButtonInfo(InDoorUnitClass unit)
        {
            double hp;
            // HP becomes -1 unless unit.Hp is non-null and unit.HP parses as a double in the
            // current culture.
            HP = (unit.Hp != null && double.TryParse(unit.HP, out hp)) ? hp : -1;
            // A null set temperature is stored as -1.
            TempSetting = unit.TempSetting ?? -1;
            ModeIcon = unit.REAL_RUN_Icon;
            NoticeIcon = unit.NOTICECODE_Icon;
            CheckIcon = unit.CHECKCODE_Icon;
            SpIcon = unit.OUT_AIR_PROCESS_Icon;
            TypeImage = unit.TYPE_Image;
            TypeNum = unit.TYPE_Num;
            Template = unit.Template;
            Leak_DetectorImage = unit.Leak_Detector_image;
            // The tooltip puts each field on its own line and shows the raw check and notice
            // codes, not their icons.
            ToolTip = "Address: " + unit.NO + "\nModel Name : " + unit.MODELNAME + "\nSerial Number : " + unit.SERIALNUMBER
                + "\nCheck Code : " + unit.CHECK_CODE + "\nNotice Code : " + unit.NOTICE_CODE;
            // Exist is true only when IsValid equals true.
            Exist = unit.IsValid == true;
        }

        /// <summary>能力（-1 = なし）</summary>
        public double HP { get { return Get<double>(); } set { Set(value); } }
        /// <summary>設定温度（-1 = なし）</summary>
        public double TempSetting { get { return Get<double>(); } set { Set(value); } }
        /// <summary>運転モードのアイコン</summary>
        public string ModeIcon { get { return Get<string>(); } set { Set(value); } }
        /// <summary>注意コードのアイコン</summary>
        public string NoticeIcon { get { return Get<string>(); } set { Set(value); } }
        /// <summary>チェックコードのアイコン</summary>
        public string CheckIcon { get { return Get<string>(); } set { Set(value); } }
        /// <summary>外気処理のアイコン</summary>
        public string SpIcon { get { return Get<string>(); } set { Set(value); } }
        /// <summary>機種の画像</summary>
        public string TypeImage { get { return Get<string>(); } set { Set(value); } }
        /// <summary>機種の表示</summary>
        public string TypeNum { get { return Get<string>(); } set { Set(value); } }
        /// <summary>ボタンのテンプレート（リソースキー）</summary>
        public string Template { get { return Get<string>(); } set { Set(value); } }
        /// <summary>冷媒漏洩検知器の画像</summary>
        public string Leak_DetectorImage { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// Multi-line text built in the constructor.
        /// </summary>
        public string ToolTip { get { return Get<string>(); } set { Set(value); } }
        /// <summary>室内機が存在するか</summary>
        public bool Exist { get { return Get<bool>(); } set { Set(value); } }
    }
}

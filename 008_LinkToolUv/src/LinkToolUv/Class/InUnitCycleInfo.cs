/*
 * Holds one indoor unit's images, sensor names and sensor values for the cycle diagram. The unit
 * constructor uses reflection: for each public string property it looks for a matching
 * InDoorUnitClass property, first C_ plus the same name and then C_InUnit_ plus the name, and
 * copies its value. Properties with no match stay null. The two Visibility properties are not
 * strings, so the loop skips them, and they are set afterwards from IsValid.
 */
using System.Reflection;
using System.Windows;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// 冷凍サイクル図（タブ2・タブ3）に表示する室内機1台分の画像・センサ名・センサ値です。
    /// 各プロパティは DataFrames.InDoorUnitClass の C_xxx（機器情報は C_InUnit_xxx）に対応します。
    /// 運転モードで変わる画像（TAB2_xxx、PMVD/PMVS）は画面が設定します。
    /// </summary>
    public class InUnitCycleInfo : UnitInfoBase
    {
        /// <summary>
        /// Leaves every string null and both Visibility properties at Visibility.Visible, the
        /// enum's zero value.
        /// </summary>
        public InUnitCycleInfo()
        {
        }

        public InUnitCycleInfo(InDoorUnitClass unit)
        {
            // Any public string property, inherited ones included, is filled when a matching
            // source exists, so adding a property here is enough to have it copied.
            foreach (PropertyInfo property in typeof(InUnitCycleInfo).GetProperties())
            {
                // Example: TA_Num is read from C_TA_Num if that exists, otherwise from
                // C_InUnit_TA_Num; when both exist the C_ form wins.
                PropertyInfo source = typeof(InDoorUnitClass).GetProperty("C_" + property.Name) ?? typeof(InDoorUnitClass).GetProperty("C_InUnit_" + property.Name);
                // The source's type is not checked, so the source value must be a string or null,
                // or SetValue throws.
                if (property.PropertyType == typeof(string) && source != null)
                {
                    property.SetValue(this, source.GetValue(unit));
                }
            }
            // Collapsed takes an invalid unit's number out of the layout entirely.
            INUNITNUM = (unit.IsValid == true) ? Visibility.Visible : Visibility.Collapsed;
            // Hidden keeps the detail area's space in the layout while not showing it.
            IN_UNIT_DETAIL = Visibility.Hidden;
        }

        /// <summary>室内機番号の表示</summary>
        public Visibility INUNITNUM { get { return Get<Visibility>(); } set { Set(value); } }
        /// <summary>室内機の詳細（冷媒センサ）の表示</summary>
        public Visibility IN_UNIT_DETAIL { get { return Get<Visibility>(); } set { Set(value); } }

        /// <summary>
        /// Names from here down must match an InDoorUnitClass member after the C_ or C_InUnit_
        /// prefix; a renamed or misspelled one is just left null, with no error.
        /// </summary>
        public string BASE_Image { get { return Get<string>(); } set { Set(value); } }
        public string EXCHANGER_FanIn_Image { get { return Get<string>(); } set { Set(value); } }
        public string PMVD_Image { get { return Get<string>(); } set { Set(value); } }
        public string PMVS_Image { get { return Get<string>(); } set { Set(value); } }
        public string Refrigerantsensor_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_BASE_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_FSUnit_Base_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_FSUnit_Left_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_FSUnit_Right_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_InUnit_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PIPE_L_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PIPE_T_Image { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// Properties ending in _Name and _Num pair a sensor's label with its value; each is copied
        /// from its own source member.
        /// </summary>
        public string CHECKCODE_Name { get { return Get<string>(); } set { Set(value); } }
        public string CHECKCODE_Num { get { return Get<string>(); } set { Set(value); } }
        public string KIND_Name { get { return Get<string>(); } set { Set(value); } }
        public string KIND_Num { get { return Get<string>(); } set { Set(value); } }
        public string MODE_Name { get { return Get<string>(); } set { Set(value); } }
        public string MODE_Num { get { return Get<string>(); } set { Set(value); } }
        public string PMV_Name { get { return Get<string>(); } set { Set(value); } }
        public string PMV_Num { get { return Get<string>(); } set { Set(value); } }
        public string REQ_Name { get { return Get<string>(); } set { Set(value); } }
        public string REQ_Num { get { return Get<string>(); } set { Set(value); } }
        public string TA_Name { get { return Get<string>(); } set { Set(value); } }
        public string TA_Num { get { return Get<string>(); } set { Set(value); } }
        public string TC1_Name { get { return Get<string>(); } set { Set(value); } }
        public string TC1_Num { get { return Get<string>(); } set { Set(value); } }
        public string TC2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TC2_Num { get { return Get<string>(); } set { Set(value); } }
        public string TCJ_Name { get { return Get<string>(); } set { Set(value); } }
        public string TCJ_Num { get { return Get<string>(); } set { Set(value); } }
        public string TF_Name { get { return Get<string>(); } set { Set(value); } }
        public string TF_Num { get { return Get<string>(); } set { Set(value); } }
        public string TOA_Name { get { return Get<string>(); } set { Set(value); } }
        public string TOA_Num { get { return Get<string>(); } set { Set(value); } }
        public string TSA_Name { get { return Get<string>(); } set { Set(value); } }
        public string TSA_Num { get { return Get<string>(); } set { Set(value); } }
        public string TYPE_Name { get { return Get<string>(); } set { Set(value); } }
        public string TYPE_Num { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// FAN_Num and HP_Num have no _Name partner here.
        /// </summary>
        public string FAN_Num { get { return Get<string>(); } set { Set(value); } }
        public string HP_Num { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// Two sensor labels, each copied from its own source member like the rest.
        /// </summary>
        public string Refrigerantsensor_Name1 { get { return Get<string>(); } set { Set(value); } }
        public string Refrigerantsensor_Name2 { get { return Get<string>(); } set { Set(value); } }
    }
}

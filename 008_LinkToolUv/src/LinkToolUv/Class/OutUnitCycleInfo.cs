/*
 * Holds one outdoor unit's images, sensor names and sensor values for the cycle diagram. The unit
 * constructor walks this class's public properties, turns each name into a source name with
 * SourceName, and copies the value of the matching OutDoorUnitClass property when both are
 * strings; properties with no match stay null. It then sets No and the two Visibility properties
 * from the unit, overwriting anything the loop set. SourceName's renaming rules decide which
 * property lists below line up with which source members, so adding or renaming a property here
 * means tracing its name through SourceName.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// 冷凍サイクル図（タブ2・タブ3）に表示する室外機1台分の画像・センサ名・センサ値です。
    /// 各プロパティは DataFrames.OutDoorUnitClass の C_xxx に対応します。
    /// </summary>
    public class OutUnitCycleInfo : UnitInfoBase
    {
        /// <summary>
        /// Leaves every string null and the Visibility properties at Visibility.Visible; being
        /// protected, it is reachable only from derived classes.
        /// </summary>
        protected OutUnitCycleInfo()
        {
        }

        public OutUnitCycleInfo(OutDoorUnitClass unit)
        {
            // Inherited public string properties are also run through SourceName and filled when a
            // source matches.
            foreach (PropertyInfo property in typeof(OutUnitCycleInfo).GetProperties())
            {
                // GetProperty matches the exact, case-sensitive name and returns null when there
                // is none.
                PropertyInfo source = typeof(OutDoorUnitClass).GetProperty(SourceName(property.Name));
                // The source's type is not checked, so the source value must be a string or null,
                // or SetValue throws; Visibility properties fail the type test and are skipped.
                if (property.PropertyType == typeof(string) && source != null)
                {
                    property.SetValue(this, source.GetValue(unit));
                }
            }
            // No is assigned after the loop, so unit.NO wins over any value the loop copied from a
            // C_No member.
            No = unit.NO;
            // One chained assignment gives both properties the same value: Visible for a valid
            // unit, Collapsed otherwise.
            OUTUNITNUM = COMBOITEM = (unit.IsValid == true) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// DataFrames 側の名前: OUTUNIT_HP → C_OutUnit_SYSHP, OUTUNIT_xxx → C_OutUnit_xxx, TAB2_PMVn → C_TAB2_OUT_PMVn, TAB2_EXCHANGERn → C_TAB2_EXCHANGER_n
        /// </summary>
        private static string SourceName(string name)
        {
            // The replacements run in order and are case-sensitive. OUTUNIT_HP_Name becomes
            // OutUnit_SYSHP_Name and the next step no longer matches it; if OUTUNIT_ were replaced
            // first it would become OutUnit_HP_Name and the SYSHP rule would never apply.
            // OUTUNIT_CHECKCODE_Num becomes OutUnit_CHECKCODE_Num, TAB2_EXCHANGER1_Image becomes
            // TAB2_EXCHANGER_1_Image, and names such as OUTUNITNUM, with no underscore after
            // OUTUNIT, are unchanged.
            name = name.Replace("OUTUNIT_HP", "OutUnit_SYSHP").Replace("OUTUNIT_", "OutUnit_").Replace("TAB2_EXCHANGER", "TAB2_EXCHANGER_");
            // The pattern is anchored at the start and needs a digit after PMV: TAB2_PMV2_2_Name
            // becomes C_TAB2_OUT_PMV2_2_Name, while TAB2_PMVD_PMVS_Image and PMV1_Name get only
            // the C_ prefix.
            return "C_" + Regex.Replace(name, "^TAB2_PMV([0-9])", "TAB2_OUT_PMV$1");
        }

        /// <summary>室外機番号</summary>
        public string No { get { return Get<string>(); } set { Set(value); } }
        /// <summary>室外機番号の表示</summary>
        public Visibility OUTUNITNUM { get { return Get<Visibility>(); } set { Set(value); } }
        /// <summary>タブ3の室外機選択コンボボックスの項目の表示</summary>
        public Visibility COMBOITEM { get { return Get<Visibility>(); } set { Set(value); } }

        /// <summary>
        /// Names from here down must match an OutDoorUnitClass member once SourceName is applied;
        /// one that matches nothing is left null, with no error.
        /// </summary>
        public string BASE_Image { get { return Get<string>(); } set { Set(value); } }
        public string CMP1_1_Image { get { return Get<string>(); } set { Set(value); } }
        public string CMP1_2_Image { get { return Get<string>(); } set { Set(value); } }
        public string CMP2_2_Image { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// No rule touches these names, since they lack the TAB2_ prefix: EXCHANGER2_1_Image is
        /// read from C_EXCHANGER2_1_Image.
        /// </summary>
        public string EXCHANGER2_1_Image { get { return Get<string>(); } set { Set(value); } }
        public string EXCHANGER2_2_Image { get { return Get<string>(); } set { Set(value); } }
        public string EXCHANGER3_1_Image { get { return Get<string>(); } set { Set(value); } }
        public string EXCHANGER3_2_Image { get { return Get<string>(); } set { Set(value); } }
        public string EXCHANGER3_3_Image { get { return Get<string>(); } set { Set(value); } }
        public string EXCHANGER4_1_Image { get { return Get<string>(); } set { Set(value); } }
        public string EXCHANGER4_2_Image { get { return Get<string>(); } set { Set(value); } }
        public string EXCHANGER4_3_Image { get { return Get<string>(); } set { Set(value); } }
        public string EXCHANGER_FanOut1_Image { get { return Get<string>(); } set { Set(value); } }
        public string EXCHANGER_FanOut2_Image { get { return Get<string>(); } set { Set(value); } }
        public string EXCHANGER_SD_Line_Image { get { return Get<string>(); } set { Set(value); } }
        public string FOURWAY_Image { get { return Get<string>(); } set { Set(value); } }
        public string FOURWAY2_Image { get { return Get<string>(); } set { Set(value); } }
        public string FOURWAY3_Image { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// TAB2_ names other than exchangers and numbered PMVs only get the prefix, e.g.
        /// C_TAB2_CMP1_1_Image.
        /// </summary>
        public string TAB2_BASE_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_CMP1_1_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_CMP1_2_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_CMP2_2_Image { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// Read from C_TAB2_EXCHANGER_1_Image through C_TAB2_EXCHANGER_3_Image, with the underscore
        /// inserted after EXCHANGER.
        /// </summary>
        public string TAB2_EXCHANGER1_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_EXCHANGER2_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_EXCHANGER3_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_FOURWAY_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_FOURWAY2_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_FOURWAY3_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PIPE_L_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PIPE_T_Image { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PIPE_TOP_Image { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// No digit follows PMV, so the source is C_TAB2_PMVD_PMVS_Image.
        /// </summary>
        public string TAB2_PMVD_PMVS_Image { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// These end in _No rather than _Name or _Num and are read from C_TAB2_CMP1_1_No and the
        /// like.
        /// </summary>
        public string TAB2_CMP1_1_No { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_CMP1_2_No { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_CMP2_2_No { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// Properties ending in _Name and _Num pair a label with its value, each read from C_ plus
        /// the same name.
        /// </summary>
        public string CMP1_1_Name { get { return Get<string>(); } set { Set(value); } }
        public string CMP1_1_Num { get { return Get<string>(); } set { Set(value); } }
        public string CMP1_2_Name { get { return Get<string>(); } set { Set(value); } }
        public string CMP1_2_Num { get { return Get<string>(); } set { Set(value); } }
        public string CMP2_2_Name { get { return Get<string>(); } set { Set(value); } }
        public string CMP2_2_Num { get { return Get<string>(); } set { Set(value); } }
        public string FOURWAY_Name { get { return Get<string>(); } set { Set(value); } }
        public string FOURWAY_Num { get { return Get<string>(); } set { Set(value); } }
        public string FOURWAY2_Name { get { return Get<string>(); } set { Set(value); } }
        public string FOURWAY2_Num { get { return Get<string>(); } set { Set(value); } }
        public string FOURWAY3_Name { get { return Get<string>(); } set { Set(value); } }
        public string FOURWAY3_Num { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// HP_Name and the numbered HP entries contain no OUTUNIT_HP, so they read from C_HP_Name,
        /// C_HP1_Name and so on, not from the SYSHP members.
        /// </summary>
        public string HP_Name { get { return Get<string>(); } set { Set(value); } }
        public string HP_Num { get { return Get<string>(); } set { Set(value); } }
        public string HP1_Name { get { return Get<string>(); } set { Set(value); } }
        public string HP1_Num { get { return Get<string>(); } set { Set(value); } }
        public string HP2_Name { get { return Get<string>(); } set { Set(value); } }
        public string HP2_Num { get { return Get<string>(); } set { Set(value); } }
        public string HP4_Name { get { return Get<string>(); } set { Set(value); } }
        public string HP4_Num { get { return Get<string>(); } set { Set(value); } }
        public string HP5_Name { get { return Get<string>(); } set { Set(value); } }
        public string HP5_Num { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// Read from C_OutUnit_CHECKCODE_Name and C_OutUnit_CHECKCODE_Num.
        /// </summary>
        public string OUTUNIT_CHECKCODE_Name { get { return Get<string>(); } set { Set(value); } }
        public string OUTUNIT_CHECKCODE_Num { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// The only pair that goes through the first rule: the sources are C_OutUnit_SYSHP_Name and
        /// C_OutUnit_SYSHP_Num.
        /// </summary>
        public string OUTUNIT_HP_Name { get { return Get<string>(); } set { Set(value); } }
        public string OUTUNIT_HP_Num { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// Read from C_OutUnit_NORTICECODE_Name and C_OutUnit_NORTICECODE_Num, spelled exactly as
        /// here.
        /// </summary>
        public string OUTUNIT_NORTICECODE_Name { get { return Get<string>(); } set { Set(value); } }
        public string OUTUNIT_NORTICECODE_Num { get { return Get<string>(); } set { Set(value); } }
        public string PD_Name { get { return Get<string>(); } set { Set(value); } }
        public string PD_Num { get { return Get<string>(); } set { Set(value); } }
        public string PL_Name { get { return Get<string>(); } set { Set(value); } }
        public string PL_Num { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// Without the TAB2_ prefix the PMV regex does not apply, so these read from C_PMV1_Name
        /// and the like, apart from the TAB2_PMV properties further down.
        /// </summary>
        public string PMV1_Name { get { return Get<string>(); } set { Set(value); } }
        public string PMV1_Num { get { return Get<string>(); } set { Set(value); } }
        public string PMV2_Name { get { return Get<string>(); } set { Set(value); } }
        public string PMV2_Num { get { return Get<string>(); } set { Set(value); } }
        public string PMV3_Name { get { return Get<string>(); } set { Set(value); } }
        public string PMV3_Num { get { return Get<string>(); } set { Set(value); } }
        public string PMV4_Name { get { return Get<string>(); } set { Set(value); } }
        public string PMV4_Num { get { return Get<string>(); } set { Set(value); } }
        public string PMV5_Name { get { return Get<string>(); } set { Set(value); } }
        public string PMV5_Num { get { return Get<string>(); } set { Set(value); } }
        public string PMV5_2_Name { get { return Get<string>(); } set { Set(value); } }
        public string PMV5_2_Num { get { return Get<string>(); } set { Set(value); } }
        public string PMV6_Name { get { return Get<string>(); } set { Set(value); } }
        public string PMV6_Num { get { return Get<string>(); } set { Set(value); } }
        public string PS_Name { get { return Get<string>(); } set { Set(value); } }
        public string PS_Num { get { return Get<string>(); } set { Set(value); } }
        public string SV2_Name { get { return Get<string>(); } set { Set(value); } }
        public string SV2_Num { get { return Get<string>(); } set { Set(value); } }
        public string SV3D_Name { get { return Get<string>(); } set { Set(value); } }
        public string SV3D_Num { get { return Get<string>(); } set { Set(value); } }
        public string SV3F_Name { get { return Get<string>(); } set { Set(value); } }
        public string SV3F_Num { get { return Get<string>(); } set { Set(value); } }
        public string SV41_1_Name { get { return Get<string>(); } set { Set(value); } }
        public string SV41_1_Num { get { return Get<string>(); } set { Set(value); } }
        public string SV41_2_Name { get { return Get<string>(); } set { Set(value); } }
        public string SV41_2_Num { get { return Get<string>(); } set { Set(value); } }
        public string SV42_2_Name { get { return Get<string>(); } set { Set(value); } }
        public string SV42_2_Num { get { return Get<string>(); } set { Set(value); } }
        public string SV5B_Name { get { return Get<string>(); } set { Set(value); } }
        public string SV5B_Num { get { return Get<string>(); } set { Set(value); } }
        public string SV6_Name { get { return Get<string>(); } set { Set(value); } }
        public string SV6_Num { get { return Get<string>(); } set { Set(value); } }
        public string SV7_Name { get { return Get<string>(); } set { Set(value); } }
        public string SV7_Num { get { return Get<string>(); } set { Set(value); } }
        public string TD1_Name { get { return Get<string>(); } set { Set(value); } }
        public string TD1_Num { get { return Get<string>(); } set { Set(value); } }
        public string TD2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TD2_Num { get { return Get<string>(); } set { Set(value); } }
        public string TE1_Name { get { return Get<string>(); } set { Set(value); } }
        public string TE1_Num { get { return Get<string>(); } set { Set(value); } }
        public string TE2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TE2_Num { get { return Get<string>(); } set { Set(value); } }
        public string TE3_Name { get { return Get<string>(); } set { Set(value); } }
        public string TE3_Num { get { return Get<string>(); } set { Set(value); } }
        public string TG1_Name { get { return Get<string>(); } set { Set(value); } }
        public string TG1_Num { get { return Get<string>(); } set { Set(value); } }
        public string TG2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TG2_Num { get { return Get<string>(); } set { Set(value); } }
        public string TG3_Name { get { return Get<string>(); } set { Set(value); } }
        public string TG3_Num { get { return Get<string>(); } set { Set(value); } }
        public string TK1_1_Name { get { return Get<string>(); } set { Set(value); } }
        public string TK1_1_Num { get { return Get<string>(); } set { Set(value); } }
        public string TK1_2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TK1_2_Num { get { return Get<string>(); } set { Set(value); } }
        public string TK2_2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TK2_2_Num { get { return Get<string>(); } set { Set(value); } }
        public string TL1_Name { get { return Get<string>(); } set { Set(value); } }
        public string TL1_Num { get { return Get<string>(); } set { Set(value); } }
        public string TL2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TL2_Num { get { return Get<string>(); } set { Set(value); } }
        public string TL2_2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TL2_2_Num { get { return Get<string>(); } set { Set(value); } }
        public string TL3_Name { get { return Get<string>(); } set { Set(value); } }
        public string TL3_Num { get { return Get<string>(); } set { Set(value); } }
        public string TO_Name { get { return Get<string>(); } set { Set(value); } }
        public string TO_Num { get { return Get<string>(); } set { Set(value); } }
        public string TS1_Name { get { return Get<string>(); } set { Set(value); } }
        public string TS1_Num { get { return Get<string>(); } set { Set(value); } }
        public string TS2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TS2_Num { get { return Get<string>(); } set { Set(value); } }
        public string TS3_Name { get { return Get<string>(); } set { Set(value); } }
        public string TS3_Num { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// TAB2_OUT_ names do not match TAB2_PMV, so they only get the prefix, e.g.
        /// C_TAB2_OUT_FAN1_1_Name.
        /// </summary>
        public string TAB2_OUT_FAN1_1_Name { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_OUT_FAN1_1_Num { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_OUT_TD1_1_Name { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_OUT_TD1_1_Num { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_OUT_TD1_2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_OUT_TD1_2_Num { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// These go through the regex: TAB2_PMV1_Name is read from C_TAB2_OUT_PMV1_Name.
        /// </summary>
        public string TAB2_PMV1_Name { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV1_Num { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV2_Num { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// Only the first digit is captured, and the rest of the name is kept: the source is
        /// C_TAB2_OUT_PMV2_2_Name.
        /// </summary>
        public string TAB2_PMV2_2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV2_2_Num { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV3_Name { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV3_Num { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV4_Name { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV4_Num { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV5_Name { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV5_Num { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV5_2_Name { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV5_2_Num { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV6_Name { get { return Get<string>(); } set { Set(value); } }
        public string TAB2_PMV6_Num { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// The two names differ, so the label and value come from C_FAN_Name and C_FAN1_Num.
        /// </summary>
        public string FAN_Name { get { return Get<string>(); } set { Set(value); } }
        public string FAN1_Num { get { return Get<string>(); } set { Set(value); } }
    }
}

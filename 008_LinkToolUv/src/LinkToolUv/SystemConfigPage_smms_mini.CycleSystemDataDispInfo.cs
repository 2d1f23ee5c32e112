/*
 * Holds the display values for a system diagram on the configuration page: pairs of Name and Num
 * strings for labelled parts, string image values, and one Visibility value. Every setter shown
 * here follows the same steps. It compares the new value with its backing field and returns if
 * they are equal; otherwise it stores the value and passes the property's own name to
 * OutUnitButtonDataChanged. Each property owns its own field, so properties can be assigned in any
 * order and no update touches another. Alongside the nested class, the page part declares a
 * private delegate type over CmnInfo and a five-step FanSpeed enum.
 */
using Communication;
using Newtonsoft.Json.Linq;
using ScriptProcess;
using ServiceTool.WebActivation;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_mini.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_mini : Page, ISystemConfigPage
    {

        public partial class CycleSystemDataDispInfo:System.ComponentModel.INotifyPropertyChanged
        {

            /// <summary>
            /// TL2_2_Name and TL2_2_Num form a pair, as most properties below do: a Name string and
            /// a Num string for the same prefix, set and notified independently, so updating one
            /// never raises a notification for the other.
            /// </summary>
            public string TL2_2_Name
            {
                // The getter does no conversion or defaulting; if the field has no initializer and
                // nothing was ever assigned, the result is null.
                get { return _Tl2_2_Name; }
                set
                {
                    // String == compares contents ordinally and case-sensitively and treats two
                    // nulls as equal. Assigning "12" when the field already holds "12" returns
                    // here with no notification. Assigning "abc" over "ABC", or null over "12",
                    // falls through and notifies.
                    if (_Tl2_2_Name == value) return;
                    // The field is written before the notifier call, so code that reacts to the
                    // notification and reads TL2_2_Name back sees the new value rather than the
                    // old one.
                    _Tl2_2_Name = value;
                    // The literal is not derived from the field name, which uses different casing
                    // (_Tl2_2_Name), so renaming the property means editing this string by hand;
                    // otherwise listeners keyed on the property name would miss the update.
                    this.OutUnitButtonDataChanged("TL2_2_Name");
                }
            }
            /// <summary>
            /// Values are stored as strings, not numbers, so any number shown here must be
            /// formatted before assignment. This setter does no range or parse check, and an empty
            /// string is stored and notified like any other change.
            /// </summary>
            public string TL2_2_Num
            {
                get { return _Tl2_2_Num; }
                set
                {
                    if (_Tl2_2_Num == value) return;
                    // The notifier receives only a name, so listeners must read TL2_2_Num back to
                    // learn the new value; the previous value is gone once this assignment runs.
                    _Tl2_2_Num = value;
                    this.OutUnitButtonDataChanged("TL2_2_Num");
                }
            }

            /// <summary>
            /// PMV1, PMV2 and PMV3 repeat the pattern three times with separate fields and separate
            /// names; copying a block to add another means changing the property name, the field
            /// and the literal together.
            /// </summary>
            public string PMV1_Name
            {
                get { return _Pmv1_Name; }
                set
                {
                    if (_Pmv1_Name == value) return;
                    _Pmv1_Name = value;
                    this.OutUnitButtonDataChanged("PMV1_Name");
                }
            }
            public string PMV1_Num
            {
                get { return _Pmv1_Num; }
                set
                {
                    if (_Pmv1_Num == value) return;
                    _Pmv1_Num = value;
                    this.OutUnitButtonDataChanged("PMV1_Num");
                }
            }
            public string PMV2_Name
            {
                get { return _Pmv2_Name; }
                set
                {
                    if (_Pmv2_Name == value) return;
                    _Pmv2_Name = value;
                    this.OutUnitButtonDataChanged("PMV2_Name");
                }
            }
            public string PMV2_Num
            {
                get { return _Pmv2_Num; }
                set
                {
                    if (_Pmv2_Num == value) return;
                    _Pmv2_Num = value;
                    this.OutUnitButtonDataChanged("PMV2_Num");
                }
            }
            public string PMV3_Name
            {
                get { return _Pmv3_Name; }
                set
                {
                    if (_Pmv3_Name == value) return;
                    _Pmv3_Name = value;
                    this.OutUnitButtonDataChanged("PMV3_Name");
                }
            }
            public string PMV3_Num
            {
                get { return _Pmv3_Num; }
                set
                {
                    if (_Pmv3_Num == value) return;
                    _Pmv3_Num = value;
                    this.OutUnitButtonDataChanged("PMV3_Num");
                }
            }
            /// <summary>
            /// Unlike the other pairs, the name property is spelled FAN_Name while its number
            /// property below is FAN1_Num; each notifies under its own literal, so bindings must
            /// use these exact spellings.
            /// </summary>
            public string FAN_Name
            {
                get { return _Fan_Name; }
                set
                {
                    if (_Fan_Name == value) return;
                    _Fan_Name = value;
                    this.OutUnitButtonDataChanged("FAN_Name");
                }
            }
            public string FAN1_Num
            {
                get { return _Fan1_Num; }
                set
                {
                    if (_Fan1_Num == value) return;
                    _Fan1_Num = value;
                    this.OutUnitButtonDataChanged("FAN1_Num");
                }
            }
            /// <summary>
            /// TE1 to TE3 and TG1 to TG3 give six Name/Num pairs. Each setter guards, stores and
            /// notifies for its own property only, so refreshing all twelve values of these groups
            /// produces up to twelve separate notifications, one per value that actually changed.
            /// </summary>
            public string TE1_Name
            {
                get { return _Te1_Name; }
                set
                {
                    if (_Te1_Name == value) return;
                    _Te1_Name = value;
                    this.OutUnitButtonDataChanged("TE1_Name");
                }
            }
            public string TE1_Num
            {
                get { return _Te1_Num; }
                set
                {
                    if (_Te1_Num == value) return;
                    _Te1_Num = value;
                    this.OutUnitButtonDataChanged("TE1_Num");
                }
            }
            public string TE2_Name
            {
                get { return _Te2_Name; }
                set
                {
                    if (_Te2_Name == value) return;
                    _Te2_Name = value;
                    this.OutUnitButtonDataChanged("TE2_Name");
                }
            }
            public string TE2_Num
            {
                get { return _Te2_Num; }
                set
                {
                    if (_Te2_Num == value) return;
                    _Te2_Num = value;
                    this.OutUnitButtonDataChanged("TE2_Num");
                }
            }
            public string TE3_Name
            {
                get { return _Te3_Name; }
                set
                {
                    if (_Te3_Name == value) return;
                    _Te3_Name = value;
                    this.OutUnitButtonDataChanged("TE3_Name");
                }
            }
            public string TE3_Num
            {
                get { return _Te3_Num; }
                set
                {
                    if (_Te3_Num == value) return;
                    _Te3_Num = value;
                    this.OutUnitButtonDataChanged("TE3_Num");
                }
            }
            public string TG1_Name
            {
                get { return _Tg1_Name; }
                set
                {
                    if (_Tg1_Name == value) return;
                    _Tg1_Name = value;
                    this.OutUnitButtonDataChanged("TG1_Name");
                }
            }
            public string TG1_Num
            {
                get { return _Tg1_Num; }
                set
                {
                    if (_Tg1_Num == value) return;
                    _Tg1_Num = value;
                    this.OutUnitButtonDataChanged("TG1_Num");
                }
            }
            public string TG2_Name
            {
                get { return _Tg2_Name; }
                set
                {
                    if (_Tg2_Name == value) return;
                    _Tg2_Name = value;
                    this.OutUnitButtonDataChanged("TG2_Name");
                }
            }
            public string TG2_Num
            {
                get { return _Tg2_Num; }
                set
                {
                    if (_Tg2_Num == value) return;
                    _Tg2_Num = value;
                    this.OutUnitButtonDataChanged("TG2_Num");
                }
            }
            public string TG3_Name
            {
                get { return _Tg3_Name; }
                set
                {
                    if (_Tg3_Name == value) return;
                    _Tg3_Name = value;
                    this.OutUnitButtonDataChanged("TG3_Name");
                }
            }
            public string TG3_Num
            {
                get { return _Tg3_Num; }
                set
                {
                    if (_Tg3_Num == value) return;
                    _Tg3_Num = value;
                    this.OutUnitButtonDataChanged("TG3_Num");
                }
            }
            public string TS1_Name
            {
                get { return _Ts1_Name; }
                set
                {
                    if (_Ts1_Name == value) return;
                    _Ts1_Name = value;
                    this.OutUnitButtonDataChanged("TS1_Name");
                }
            }
            public string TS1_Num
            {
                get { return _Ts1_Num; }
                set
                {
                    if (_Ts1_Num == value) return;
                    _Ts1_Num = value;
                    this.OutUnitButtonDataChanged("TS1_Num");
                }
            }            
            /// <summary>
            /// FOURWAY_Name and FOURWAY_Num keep upper-case backing fields such as _FOURWAY_Name,
            /// unlike most other pairs, but they follow the same guard, store and notify sequence.
            /// </summary>
            public string FOURWAY_Name
            {
                get { return _FOURWAY_Name; }
                set
                {
                    if (_FOURWAY_Name == value) return;
                    _FOURWAY_Name = value;
                    this.OutUnitButtonDataChanged("FOURWAY_Name");
                }
            }
            public string FOURWAY_Num
            {
                get { return _FOURWAY_Num; }
                set
                {
                    if (_FOURWAY_Num == value) return;
                    _FOURWAY_Num = value;
                    this.OutUnitButtonDataChanged("FOURWAY_Num");
                }
            }
            public string PS_Name
            {
                get { return _Ps_Name; }
                set
                {
                    if (_Ps_Name == value) return;
                    _Ps_Name = value;
                    this.OutUnitButtonDataChanged("PS_Name");
                }
            }
            public string PS_Num
            {
                get { return _Ps_Num; }
                set
                {
                    if (_Ps_Num == value) return;
                    _Ps_Num = value;
                    this.OutUnitButtonDataChanged("PS_Num");
                }
            }            
            public string PD_Name
            {
                get { return _Pd_Name; }
                set
                {
                    if (_Pd_Name == value) return;
                    _Pd_Name = value;
                    this.OutUnitButtonDataChanged("PD_Name");
                }
            }
            public string PD_Num
            {
                get { return _Pd_Num; }
                set
                {
                    if (_Pd_Num == value) return;
                    _Pd_Num = value;
                    this.OutUnitButtonDataChanged("PD_Num");
                }
            }
            public string SV2_Name
            {
                get { return _Sv2_Name; }
                set
                {
                    if (_Sv2_Name == value) return;
                    _Sv2_Name = value;
                    this.OutUnitButtonDataChanged("SV2_Name");
                }
            }
            public string SV2_Num
            {
                get { return _Sv2_Num; }
                set
                {
                    if (_Sv2_Num == value) return;
                    _Sv2_Num = value;
                    this.OutUnitButtonDataChanged("SV2_Num");
                }
            }
            public string SV6_Name
            {
                get { return _Sv6_Name; }
                set
                {
                    if (_Sv6_Name == value) return;
                    _Sv6_Name = value;
                    this.OutUnitButtonDataChanged("SV6_Name");
                }
            }
            public string SV6_Num
            {
                get { return _Sv6_Num; }
                set
                {
                    if (_Sv6_Num == value) return;
                    _Sv6_Num = value;
                    this.OutUnitButtonDataChanged("SV6_Num");
                }
            }
            /// <summary>
            /// The HP1, HP2, TD1 and TD2 pairs follow the numbered pattern; assigning the same
            /// strings again costs only the comparison and raises nothing.
            /// </summary>
            public string HP1_Name
            {
                get { return _Hp1_Name; }
                set
                {
                    if (_Hp1_Name == value) return;
                    _Hp1_Name = value;
                    this.OutUnitButtonDataChanged("HP1_Name");
                }
            }
            public string HP1_Num
            {
                get { return _Hp1_Num; }
                set
                {
                    if (_Hp1_Num == value) return;
                    _Hp1_Num = value;
                    this.OutUnitButtonDataChanged("HP1_Num");
                }
            }
            public string HP2_Name
            {
                get { return _Hp2_Name; }
                set
                {
                    if (_Hp2_Name == value) return;
                    _Hp2_Name = value;
                    this.OutUnitButtonDataChanged("HP2_Name");
                }
            }
            public string HP2_Num
            {
                get { return _Hp2_Num; }
                set
                {
                    if (_Hp2_Num == value) return;
                    _Hp2_Num = value;
                    this.OutUnitButtonDataChanged("HP2_Num");
                }
            }
            public string TD1_Name
            {
                get { return _Td1_Name; }
                set
                {
                    if (_Td1_Name == value) return;
                    _Td1_Name = value;
                    this.OutUnitButtonDataChanged("TD1_Name");
                }
            }
            public string TD1_Num
            {
                get { return _Td1_Num; }
                set
                {
                    if (_Td1_Num == value) return;
                    _Td1_Num = value;
                    this.OutUnitButtonDataChanged("TD1_Num");
                }
            }
            public string TD2_Name
            {
                get { return _Td2_Name; }
                set
                {
                    if (_Td2_Name == value) return;
                    _Td2_Name = value;
                    this.OutUnitButtonDataChanged("TD2_Name");
                }
            }
            public string TD2_Num
            {
                get { return _Td2_Num; }
                set
                {
                    if (_Td2_Num == value) return;
                    _Td2_Num = value;
                    this.OutUnitButtonDataChanged("TD2_Num");
                }
            }

            /// <summary>
            /// SV41_1, SV41_2 and SV42_2, like the CMP and TK pairs further down, carry a second
            /// numeric suffix after an underscore. That suffix is part of the literal passed to the
            /// notifier, so SV41_1_Name and SV41_2_Name notify under different keys.
            /// </summary>
            public string SV41_1_Name
            {
                get { return _Sv41_1_Name; }
                set
                {
                    if (_Sv41_1_Name == value) return;
                    _Sv41_1_Name = value;
                    this.OutUnitButtonDataChanged("SV41_1_Name");
                }
            }
            public string SV41_1_Num
            {
                get { return _Sv41_1_Num; }
                set
                {
                    if (_Sv41_1_Num == value) return;
                    _Sv41_1_Num = value;
                    this.OutUnitButtonDataChanged("SV41_1_Num");
                }
            }
            public string SV41_2_Name
            {
                get { return _Sv41_2_Name; }
                set
                {
                    if (_Sv41_2_Name == value) return;
                    _Sv41_2_Name = value;
                    this.OutUnitButtonDataChanged("SV41_2_Name");
                }
            }
            public string SV41_2_Num
            {
                get { return _Sv41_2_Num; }
                set
                {
                    if (_Sv41_2_Num == value) return;
                    _Sv41_2_Num = value;
                    this.OutUnitButtonDataChanged("SV41_2_Num");
                }
            }
            public string SV42_2_Name
            {
                get { return _Sv42_2_Name; }
                set
                {
                    if (_Sv42_2_Name == value) return;
                    _Sv42_2_Name = value;
                    this.OutUnitButtonDataChanged("SV42_2_Name");
                }
            }
            public string SV42_2_Num
            {
                get { return _Sv42_2_Num; }
                set
                {
                    if (_Sv42_2_Num == value) return;
                    _Sv42_2_Num = value;
                    this.OutUnitButtonDataChanged("SV42_2_Num");
                }
            }
            /// <summary>
            /// CMP1_1, CMP1_2 and CMP2_2 each have Name and Num strings here and a matching Image
            /// property further down. The three properties of one prefix are not linked, so setting
            /// a new image never touches the name or number text.
            /// </summary>
            public string CMP1_1_Name
            {
                get { return _Cmp1_1_Name; }
                set
                {
                    if (_Cmp1_1_Name == value) return;
                    _Cmp1_1_Name = value;
                    this.OutUnitButtonDataChanged("CMP1_1_Name");
                }
            }
            public string CMP1_1_Num
            {
                get { return _Cmp1_1_Num; }
                set
                {
                    if (_Cmp1_1_Num == value) return;
                    _Cmp1_1_Num = value;
                    this.OutUnitButtonDataChanged("CMP1_1_Num");
                }
            }
            public string CMP1_2_Name
            {
                get { return _Cmp1_2_Name; }
                set
                {
                    if (_Cmp1_2_Name == value) return;
                    _Cmp1_2_Name = value;
                    this.OutUnitButtonDataChanged("CMP1_2_Name");
                }
            }
            public string CMP1_2_Num
            {
                get { return _Cmp1_2_Num; }
                set
                {
                    if (_Cmp1_2_Num == value) return;
                    _Cmp1_2_Num = value;
                    this.OutUnitButtonDataChanged("CMP1_2_Num");
                }
            }
            public string CMP2_2_Name
            {
                get { return _Cmp2_2_Name; }
                set
                {
                    if (_Cmp2_2_Name == value) return;
                    _Cmp2_2_Name = value;
                    this.OutUnitButtonDataChanged("CMP2_2_Name");
                }
            }
            public string CMP2_2_Num
            {
                get { return _Cmp2_2_Num; }
                set
                {
                    if (_Cmp2_2_Num == value) return;
                    _Cmp2_2_Num = value;
                    this.OutUnitButtonDataChanged("CMP2_2_Num");
                }
            }
            /// <summary>
            /// The TK pairs close the run of Name/Num properties; from EXCHANGER_FanOut1_Image on,
            /// the string properties hold image values and have no Num partner.
            /// </summary>
            public string TK1_1_Name
            {
                get { return _Tk1_1_Name; }
                set
                {
                    if (_Tk1_1_Name == value) return;
                    _Tk1_1_Name = value;
                    this.OutUnitButtonDataChanged("TK1_1_Name");
                }
            }
            public string TK1_1_Num
            {
                get { return _Tk1_1_Num; }
                set
                {
                    if (_Tk1_1_Num == value) return;
                    _Tk1_1_Num = value;
                    this.OutUnitButtonDataChanged("TK1_1_Num");
                }
            }

            public string TK1_2_Name
            {
                get { return _Tk1_2_Name; }
                set
                {
                    if (_Tk1_2_Name == value) return;
                    _Tk1_2_Name = value;
                    this.OutUnitButtonDataChanged("TK1_2_Name");
                }
            }
            public string TK1_2_Num
            {
                get { return _Tk1_2_Num; }
                set
                {
                    if (_Tk1_2_Num == value) return;
                    _Tk1_2_Num = value;
                    this.OutUnitButtonDataChanged("TK1_2_Num");
                }
            }
            public string TK2_2_Name
            {
                get { return _Tk2_2_Name; }
                set
                {
                    if (_Tk2_2_Name == value) return;
                    _Tk2_2_Name = value;
                    this.OutUnitButtonDataChanged("TK2_2_Name");
                }
            }
            public string TK2_2_Num
            {
                get { return _Tk2_2_Num; }
                set
                {
                    if (_Tk2_2_Num == value) return;
                    _Tk2_2_Num = value;
                    this.OutUnitButtonDataChanged("TK2_2_Num");
                }
            }
            /// <summary>
            /// The Image properties use the same guard as the text ones. Assigning an identical
            /// string again, for example on every cycle of a repeated update, produces no
            /// notification; only a change in the stored string does.
            /// </summary>
            public string EXCHANGER_FanOut1_Image
            {
                get { return _EXCHANGER_FanOut1_Image; }
                set
                {
                    if (_EXCHANGER_FanOut1_Image == value) return;
                    _EXCHANGER_FanOut1_Image = value;
                    this.OutUnitButtonDataChanged("EXCHANGER_FanOut1_Image");
                }
            }
            public string EXCHANGER_FanOut2_Image
            {
                get { return _EXCHANGER_FanOut2_Image; }
                set
                {
                    if (_EXCHANGER_FanOut2_Image == value) return;
                    _EXCHANGER_FanOut2_Image = value;
                    this.OutUnitButtonDataChanged("EXCHANGER_FanOut2_Image");
                }
            }
            public string EXCHANGER2_1_Image
            {
                get { return _Exchanger2_1_Image; }
                set
                {
                    if (_Exchanger2_1_Image == value) return;
                    _Exchanger2_1_Image = value;
                    this.OutUnitButtonDataChanged("EXCHANGER2_1_Image");
                }
            }
            public string EXCHANGER2_2_Image
            {
                get { return _Exchanger2_2_Image; }
                set
                {
                    if (_Exchanger2_2_Image == value) return;
                    _Exchanger2_2_Image = value;
                    this.OutUnitButtonDataChanged("EXCHANGER2_2_Image");
                }
            }
            public string EXCHANGER4_1_Image
            {
                get { return _Exchanger4_1_Image; }
                set
                {
                    if (_Exchanger4_1_Image == value) return;
                    _Exchanger4_1_Image = value;
                    this.OutUnitButtonDataChanged("EXCHANGER4_1_Image");
                }
            }
            public string EXCHANGER4_2_Image
            {
                get { return _Exchanger4_2_Image; }
                set
                {
                    if (_Exchanger4_2_Image == value) return;
                    _Exchanger4_2_Image = value;
                    this.OutUnitButtonDataChanged("EXCHANGER4_2_Image");
                }
            }
            public string EXCHANGER4_3_Image
            {
                get { return _Exchanger4_3_Image; }
                set
                {
                    if (_Exchanger4_3_Image == value) return;
                    _Exchanger4_3_Image = value;
                    this.OutUnitButtonDataChanged("EXCHANGER4_3_Image");
                }
            }
            /// <summary>
            /// CMP1_1_Image shares its prefix with CMP1_1_Name and CMP1_1_Num but notifies under
            /// its own name, so a listener watching the text properties gets nothing when only the
            /// image changes.
            /// </summary>
            public string CMP1_1_Image
            {
                get { return _Cmp1_1_Image; }
                set
                {
                    if (_Cmp1_1_Image == value) return;
                    _Cmp1_1_Image = value;
                    this.OutUnitButtonDataChanged("CMP1_1_Image");
                }
            }
            public string CMP1_2_Image
            {
                get { return _Cmp1_2_Image; }
                set
                {
                    if (_Cmp1_2_Image == value) return;
                    _Cmp1_2_Image = value;
                    this.OutUnitButtonDataChanged("CMP1_2_Image");
                }
            }
            public string CMP2_2_Image
            {
                get { return _Cmp2_2_Image; }
                set
                {
                    if (_Cmp2_2_Image == value) return;
                    _Cmp2_2_Image = value;
                    this.OutUnitButtonDataChanged("CMP2_2_Image");
                }
            }
            public string EXCHANGER_SD_Line_Image
            {
                get { return _Exchanger_SD_Line_Image; }
                set
                {
                    if (_Exchanger_SD_Line_Image == value) return;
                    _Exchanger_SD_Line_Image = value;
                    this.OutUnitButtonDataChanged("EXCHANGER_SD_Line_Image");
                }
            }
            /// <summary>
            /// FOURWAY_Image matches FOURWAY_Name and FOURWAY_Num in prefix only; it keeps its own
            /// field, _Fourway_Image, whose casing differs from those two.
            /// </summary>
            public string FOURWAY_Image
            {
                get { return _Fourway_Image; }
                set
                {
                    if (_Fourway_Image == value) return;
                    _Fourway_Image = value;
                    this.OutUnitButtonDataChanged("FOURWAY_Image");
                }
            }

            /// <summary>
            /// OUTUNITNUM is the only non-string property shown in this class; it holds a
            /// System.Windows.Visibility value, so callers assign Visible, Hidden or Collapsed
            /// rather than text.
            /// </summary>
            public System.Windows.Visibility OUTUNITNUM
            {
                get { return _Outunitnum; }
                set
                {
                    // Here == compares enum values, so assigning Collapsed twice in a row notifies
                    // only once. Changing Hidden to Collapsed still counts as a change and
                    // notifies, even though neither value shows the element.
                    if (_Outunitnum == value) return;
                    _Outunitnum = value;
                    this.OutUnitButtonDataChanged("OUTUNITNUM");
                }
            }
            

        }

        /// <summary>
        /// Declares a private delegate type for methods that take one CmnInfo argument and return
        /// nothing; any method with that signature can be wrapped in it.
        /// </summary>
        private delegate void DelegateFunc(CmnInfo m_cmnInfo);


        /// <summary>
        /// The enum has no explicit values, so its members take 0 to 4 in declared order: Stop = 0,
        /// UltraLow = 1, Low = 2, Mid = 3, High = 4. Comparisons such as speed &gt; FanSpeed.Low
        /// follow this order, and casting the int 3 gives Mid. default(FanSpeed) is Stop, while
        /// casting 7 yields an undefined value with no error. Reordering the members therefore
        /// changes every stored or compared number.
        /// </summary>
        enum FanSpeed { Stop, UltraLow, Low, Mid, High };

    }

}

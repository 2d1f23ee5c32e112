/*
 * Holds, as a nested class of the partial page class SystemConfigPage_smms_inf, a display-data
 * object whose properties carry the text shown for each part. Most properties hold a name, a
 * number or an image string, and one holds a WPF Visibility value. Every setter runs the same
 * three steps: compare the new value with the stored field, return at once if they are equal,
 * otherwise store it and call OutUnitButtonDataChanged with the property's own name. No property
 * reads or writes another, so they can be set in any order. The page class also declares a private
 * fan speed enum and a delegate type.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using CommLog;
using Communication;
using ServiceTool;

namespace LinkToolUv {
	/// <summary>
	/// SystemConfigPage_smms_inf.xaml の相互作用ロジック
	/// </summary>
	public partial class SystemConfigPage_smms_inf : Page, ISystemConfigPage {
		#region インナークラス
		// 症状表示情報
		public partial class CycleSystemDataDispInfo : INotifyPropertyChanged {
			/// <summary>
			/// The template for every property below: the getter returns the backing field
			/// unchanged, and the setter writes only when the value really differs, so repeating an
			/// assignment costs nothing and triggers no further call.
			/// </summary>
			public string PMV2_Num {
				get { return _Pmv2_Num; }
				set {
					// String == in C# compares text, not references. Assigning "3" when "3" is
					// already stored returns here with no call. Two nulls are also equal, but null
					// and "" are not, so switching between them does store and call.
					if (_Pmv2_Num == value) { return; }

					_Pmv2_Num = value;
					// The literal repeats the property name and the compiler does not check it. If
					// the property is renamed without this string, the name passed on no longer
					// matches the property.
					OutUnitButtonDataChanged("PMV2_Num");
				}
			}
			/// <summary>
			/// Name and number are separate properties with separate fields. Setting PMV3_Name
			/// leaves PMV3_Num as it was, so a caller refreshing one part must set both.
			/// </summary>
			public string PMV3_Name {
				get { return _Pmv3_Name; }
				set {
					if (_Pmv3_Name == value) { return; }

					_Pmv3_Name = value;
					OutUnitButtonDataChanged("PMV3_Name");
				}
			}
			public string PMV3_Num {
				get { return _Pmv3_Num; }
				set {
					if (_Pmv3_Num == value) { return; }

					_Pmv3_Num = value;
					OutUnitButtonDataChanged("PMV3_Num");
				}
			}


			/// <summary>
			/// FAN_Name is paired with FAN1_Num, and they use the same compare-store-call pattern
			/// as the PMV group.
			/// </summary>
			public string FAN_Name {
				get { return _Fan_Name; }
				set {
					if (_Fan_Name == value) { return; }

					_Fan_Name = value;
					OutUnitButtonDataChanged("FAN_Name");
				}
			}
			public string FAN1_Num {
				get { return _Fan1_Num; }
				set {
					if (_Fan1_Num == value) { return; }

					_Fan1_Num = value;
					OutUnitButtonDataChanged("FAN1_Num");
				}
			}
			/// <summary>
			/// TE1 through TE3 each have their own name and number pair. Every one of the six
			/// setters compares only its own field, so updating TE2 never raises a call for TE1 or
			/// TE3.
			/// </summary>
			public string TE1_Name {
				get { return _Te1_Name; }
				set {
					if (_Te1_Name == value) { return; }

					_Te1_Name = value;
					OutUnitButtonDataChanged("TE1_Name");
				}
			}
			public string TE1_Num {
				get { return _Te1_Num; }
				set {
					if (_Te1_Num == value) { return; }

					_Te1_Num = value;
					OutUnitButtonDataChanged("TE1_Num");
				}
			}

			public string TE2_Name {
				get { return _Te2_Name; }
				set {
					if (_Te2_Name == value) { return; }

					_Te2_Name = value;
					OutUnitButtonDataChanged("TE2_Name");
				}
			}
			public string TE2_Num {
				get { return _Te2_Num; }
				set {
					if (_Te2_Num == value) { return; }

					_Te2_Num = value;
					OutUnitButtonDataChanged("TE2_Num");
				}
			}
			public string TE3_Name {
				get { return _Te3_Name; }
				set {
					if (_Te3_Name == value) { return; }

					_Te3_Name = value;
					OutUnitButtonDataChanged("TE3_Name");
				}
			}
			public string TE3_Num {
				get { return _Te3_Num; }
				set {
					if (_Te3_Num == value) { return; }

					_Te3_Num = value;
					OutUnitButtonDataChanged("TE3_Num");
				}
			}

			/// <summary>
			/// The TG1 to TG3 group repeats the TE pattern. An assignment that leaves the text
			/// unchanged, such as re-reading an identical value, is filtered out by the equality
			/// check.
			/// </summary>
			public string TG1_Name {
				get { return _Tg1_Name; }
				set {
					if (_Tg1_Name == value) { return; }

					_Tg1_Name = value;
					OutUnitButtonDataChanged("TG1_Name");
				}
			}
			public string TG1_Num {
				get { return _Tg1_Num; }
				set {
					if (_Tg1_Num == value) { return; }

					_Tg1_Num = value;
					OutUnitButtonDataChanged("TG1_Num");
				}
			}

			public string TG2_Name {
				get { return _Tg2_Name; }
				set {
					if (_Tg2_Name == value) { return; }

					_Tg2_Name = value;
					OutUnitButtonDataChanged("TG2_Name");
				}
			}
			public string TG2_Num {
				get { return _Tg2_Num; }
				set {
					if (_Tg2_Num == value) { return; }

					_Tg2_Num = value;
					OutUnitButtonDataChanged("TG2_Num");
				}
			}
			public string TG3_Name {
				get { return _Tg3_Name; }
				set {
					if (_Tg3_Name == value) { return; }

					_Tg3_Name = value;
					OutUnitButtonDataChanged("TG3_Name");
				}
			}
			public string TG3_Num {
				get { return _Tg3_Num; }
				set {
					if (_Tg3_Num == value) { return; }

					_Tg3_Num = value;
					OutUnitButtonDataChanged("TG3_Num");
				}
			}

			/// <summary>
			/// TS1 has its own name and number pair, with no link to the TE or TG groups.
			/// </summary>
			public string TS1_Name {
				get { return _Ts1_Name; }
				set {
					if (_Ts1_Name == value) { return; }

					_Ts1_Name = value;
					OutUnitButtonDataChanged("TS1_Name");
				}
			}
			public string TS1_Num {
				get { return _Ts1_Num; }
				set {
					if (_Ts1_Num == value) { return; }

					_Ts1_Num = value;
					OutUnitButtonDataChanged("TS1_Num");
				}
			}
			/// <summary>
			/// FOURWAY_Name and FOURWAY_Num use the upper-case backing fields _FOURWAY_Name and
			/// _FOURWAY_Num. C# names are case-sensitive, so these differ from the _Fourway_Image
			/// field used further down.
			/// </summary>
			public string FOURWAY_Name {
				get { return _FOURWAY_Name; }
				set {
					if (_FOURWAY_Name == value) { return; }

					_FOURWAY_Name = value;
					OutUnitButtonDataChanged("FOURWAY_Name");
				}
			}
			public string FOURWAY_Num {
				get { return _FOURWAY_Num; }
				set {
					if (_FOURWAY_Num == value) { return; }

					_FOURWAY_Num = value;
					OutUnitButtonDataChanged("FOURWAY_Num");
				}
			}
			/// <summary>
			/// PS and PD follow the same pair layout. Each value is stored as a string, so any
			/// numeric formatting is fixed by whoever assigns it and is compared as text here. For
			/// example, "1.0" and "1.00" count as different values.
			/// </summary>
			public string PS_Name {
				get { return _Ps_Name; }
				set {
					if (_Ps_Name == value) { return; }

					_Ps_Name = value;
					OutUnitButtonDataChanged("PS_Name");
				}
			}
			public string PS_Num {
				get { return _Ps_Num; }
				set {
					if (_Ps_Num == value) { return; }

					_Ps_Num = value;
					OutUnitButtonDataChanged("PS_Num");
				}
			}
			public string PD_Name {
				get { return _Pd_Name; }
				set {
					if (_Pd_Name == value) { return; }

					_Pd_Name = value;
					OutUnitButtonDataChanged("PD_Name");
				}
			}
			public string PD_Num {
				get { return _Pd_Num; }
				set {
					if (_Pd_Num == value) { return; }

					_Pd_Num = value;
					OutUnitButtonDataChanged("PD_Num");
				}
			}
			/// <summary>
			/// SV3D, SV3F and SV5B each hold a name and number pair. The letter suffix is part of
			/// the property name, and the same exact text is handed to OutUnitButtonDataChanged.
			/// </summary>
			public string SV3D_Name {
				get { return _Sv3d_Name; }
				set {
					if (_Sv3d_Name == value) { return; }

					_Sv3d_Name = value;
					OutUnitButtonDataChanged("SV3D_Name");
				}
			}
			public string SV3D_Num {
				get { return _Sv3d_Num; }
				set {
					if (_Sv3d_Num == value) { return; }

					_Sv3d_Num = value;
					OutUnitButtonDataChanged("SV3D_Num");
				}
			}
			public string SV3F_Name {
				get { return _Sv3f_Name; }
				set {
					if (_Sv3f_Name == value) { return; }

					_Sv3f_Name = value;
					OutUnitButtonDataChanged("SV3F_Name");
				}
			}
			public string SV3F_Num {
				get { return _Sv3f_Num; }
				set {
					if (_Sv3f_Num == value) { return; }

					_Sv3f_Num = value;
					OutUnitButtonDataChanged("SV3F_Num");
				}
			}
			public string SV5B_Name {
				get { return _Sv5b_Name; }
				set {
					if (_Sv5b_Name == value) { return; }

					_Sv5b_Name = value;
					OutUnitButtonDataChanged("SV5B_Name");
				}
			}
			public string SV5B_Num {
				get { return _Sv5b_Num; }
				set {
					if (_Sv5b_Num == value) { return; }

					_Sv5b_Num = value;
					OutUnitButtonDataChanged("SV5B_Num");
				}
			}
			/// <summary>
			/// HP1 and HP2 repeat the pair pattern. Each setter fires at most once per actual
			/// change of its own field.
			/// </summary>
			public string HP1_Name {
				get { return _Hp1_Name; }
				set {
					if (_Hp1_Name == value) { return; }

					_Hp1_Name = value;
					OutUnitButtonDataChanged("HP1_Name");
				}
			}
			public string HP1_Num {
				get { return _Hp1_Num; }
				set {
					if (_Hp1_Num == value) { return; }

					_Hp1_Num = value;
					OutUnitButtonDataChanged("HP1_Num");
				}
			}
			public string HP2_Name {
				get { return _Hp2_Name; }
				set {
					if (_Hp2_Name == value) { return; }

					_Hp2_Name = value;
					OutUnitButtonDataChanged("HP2_Name");
				}
			}
			public string HP2_Num {
				get { return _Hp2_Num; }
				set {
					if (_Hp2_Num == value) { return; }

					_Hp2_Num = value;
					OutUnitButtonDataChanged("HP2_Num");
				}
			}
			/// <summary>
			/// TD1 and TD2 name and number pairs. They behave the same as the pairs above.
			/// </summary>
			public string TD1_Name {
				get { return _Td1_Name; }
				set {
					if (_Td1_Name == value) { return; }

					_Td1_Name = value;
					OutUnitButtonDataChanged("TD1_Name");
				}
			}
			public string TD1_Num {
				get { return _Td1_Num; }
				set {
					if (_Td1_Num == value) { return; }

					_Td1_Num = value;
					OutUnitButtonDataChanged("TD1_Num");
				}
			}
			public string TD2_Name {
				get { return _Td2_Name; }
				set {
					if (_Td2_Name == value) { return; }

					_Td2_Name = value;
					OutUnitButtonDataChanged("TD2_Name");
				}
			}
			public string TD2_Num {
				get { return _Td2_Num; }
				set {
					if (_Td2_Num == value) { return; }

					_Td2_Num = value;
					OutUnitButtonDataChanged("TD2_Num");
				}
			}

			/// <summary>
			/// SV41_1, SV41_2 and SV42_2 are three independent pairs. The numeric parts of their
			/// names are not computed or parsed anywhere here, only passed on as fixed strings.
			/// </summary>
			public string SV41_1_Name {
				get { return _Sv41_1_Name; }
				set {
					if (_Sv41_1_Name == value) { return; }

					_Sv41_1_Name = value;
					OutUnitButtonDataChanged("SV41_1_Name");
				}
			}
			public string SV41_1_Num {
				get { return _Sv41_1_Num; }
				set {
					if (_Sv41_1_Num == value) { return; }

					_Sv41_1_Num = value;
					OutUnitButtonDataChanged("SV41_1_Num");
				}
			}
			public string SV41_2_Name {
				get { return _Sv41_2_Name; }
				set {
					if (_Sv41_2_Name == value) { return; }

					_Sv41_2_Name = value;
					OutUnitButtonDataChanged("SV41_2_Name");
				}
			}
			public string SV41_2_Num {
				get { return _Sv41_2_Num; }
				set {
					if (_Sv41_2_Num == value) { return; }

					_Sv41_2_Num = value;
					OutUnitButtonDataChanged("SV41_2_Num");
				}
			}
			public string SV42_2_Name {
				get { return _Sv42_2_Name; }
				set {
					if (_Sv42_2_Name == value) { return; }

					_Sv42_2_Name = value;
					OutUnitButtonDataChanged("SV42_2_Name");
				}
			}
			public string SV42_2_Num {
				get { return _Sv42_2_Num; }
				set {
					if (_Sv42_2_Num == value) { return; }

					_Sv42_2_Num = value;
					OutUnitButtonDataChanged("SV42_2_Num");
				}
			}

			/// <summary>
			/// CMP1_1, CMP1_2 and CMP2_2 each have Name and Num properties here, plus matching
			/// _Image properties declared further down. The three pieces of each compressor entry
			/// are stored and changed separately.
			/// </summary>
			public string CMP1_1_Name {
				get { return _Cmp1_1_Name; }
				set {
					if (_Cmp1_1_Name == value) { return; }

					_Cmp1_1_Name = value;
					OutUnitButtonDataChanged("CMP1_1_Name");
				}
			}
			public string CMP1_1_Num {
				get { return _Cmp1_1_Num; }
				set {
					if (_Cmp1_1_Num == value) { return; }

					_Cmp1_1_Num = value;
					OutUnitButtonDataChanged("CMP1_1_Num");
				}
			}
			public string CMP1_2_Name {
				get { return _Cmp1_2_Name; }
				set {
					if (_Cmp1_2_Name == value) { return; }

					_Cmp1_2_Name = value;
					OutUnitButtonDataChanged("CMP1_2_Name");
				}
			}
			public string CMP1_2_Num {
				get { return _Cmp1_2_Num; }
				set {
					if (_Cmp1_2_Num == value) { return; }

					_Cmp1_2_Num = value;
					OutUnitButtonDataChanged("CMP1_2_Num");
				}
			}
			public string CMP2_2_Name {
				get { return _Cmp2_2_Name; }
				set {
					if (_Cmp2_2_Name == value) { return; }

					_Cmp2_2_Name = value;
					OutUnitButtonDataChanged("CMP2_2_Name");
				}
			}
			public string CMP2_2_Num {
				get { return _Cmp2_2_Num; }
				set {
					if (_Cmp2_2_Num == value) { return; }

					_Cmp2_2_Num = value;
					OutUnitButtonDataChanged("CMP2_2_Num");
				}
			}

			/// <summary>
			/// TK1_1, TK1_2 and TK2_2 pairs follow the same layout as the CMP group, minus the
			/// image property.
			/// </summary>
			public string TK1_1_Name {
				get { return _Tk1_1_Name; }
				set {
					if (_Tk1_1_Name == value) { return; }

					_Tk1_1_Name = value;
					OutUnitButtonDataChanged("TK1_1_Name");
				}
			}
			public string TK1_1_Num {
				get { return _Tk1_1_Num; }
				set {
					if (_Tk1_1_Num == value) { return; }

					_Tk1_1_Num = value;
					OutUnitButtonDataChanged("TK1_1_Num");
				}
			}
			public string TK1_2_Name {
				get { return _Tk1_2_Name; }
				set {
					if (_Tk1_2_Name == value) { return; }

					_Tk1_2_Name = value;
					OutUnitButtonDataChanged("TK1_2_Name");
				}
			}
			public string TK1_2_Num {
				get { return _Tk1_2_Num; }
				set {
					if (_Tk1_2_Num == value) { return; }

					_Tk1_2_Num = value;
					OutUnitButtonDataChanged("TK1_2_Num");
				}
			}
			public string TK2_2_Name {
				get { return _Tk2_2_Name; }
				set {
					if (_Tk2_2_Name == value) { return; }

					_Tk2_2_Name = value;
					OutUnitButtonDataChanged("TK2_2_Name");
				}
			}
			public string TK2_2_Num {
				get { return _Tk2_2_Num; }
				set {
					if (_Tk2_2_Num == value) { return; }

					_Tk2_2_Num = value;
					OutUnitButtonDataChanged("TK2_2_Num");
				}
			}
			/// <summary>
			/// Image properties hold plain strings. The setter compares the text only: it does not
			/// load, resolve or check the image. Setting the same string twice does nothing, even
			/// if the file behind it has changed.
			/// </summary>
			public string EXCHANGER_FanOut1_Image {
				get { return _EXCHANGER_FanOut1_Image; }
				set {
					if (_EXCHANGER_FanOut1_Image == value) { return; }

					_EXCHANGER_FanOut1_Image = value;
					OutUnitButtonDataChanged("EXCHANGER_FanOut1_Image");
				}
			}
			public string EXCHANGER_FanOut2_Image {
				get { return _EXCHANGER_FanOut2_Image; }
				set {
					if (_EXCHANGER_FanOut2_Image == value) { return; }

					_EXCHANGER_FanOut2_Image = value;
					OutUnitButtonDataChanged("EXCHANGER_FanOut2_Image");
				}
			}
			/// <summary>
			/// EXCHANGER2_1/2_2 and EXCHANGER4_1 to 4_3 are five independent image strings.
			/// Updating one does not clear or touch the others.
			/// </summary>
			public string EXCHANGER2_1_Image {
				get { return _Exchanger2_1_Image; }
				set {
					if (_Exchanger2_1_Image == value) { return; }

					_Exchanger2_1_Image = value;
					OutUnitButtonDataChanged("EXCHANGER2_1_Image");
				}
			}
			public string EXCHANGER2_2_Image {
				get { return _Exchanger2_2_Image; }
				set {
					if (_Exchanger2_2_Image == value) { return; }

					_Exchanger2_2_Image = value;
					OutUnitButtonDataChanged("EXCHANGER2_2_Image");
				}
			}
			public string EXCHANGER4_1_Image {
				get { return _Exchanger4_1_Image; }
				set {
					if (_Exchanger4_1_Image == value) { return; }

					_Exchanger4_1_Image = value;
					OutUnitButtonDataChanged("EXCHANGER4_1_Image");
				}
			}
			public string EXCHANGER4_2_Image {
				get { return _Exchanger4_2_Image; }
				set {
					if (_Exchanger4_2_Image == value) { return; }

					_Exchanger4_2_Image = value;
					OutUnitButtonDataChanged("EXCHANGER4_2_Image");
				}
			}
			public string EXCHANGER4_3_Image {
				get { return _Exchanger4_3_Image; }
				set {
					if (_Exchanger4_3_Image == value) { return; }

					_Exchanger4_3_Image = value;
					OutUnitButtonDataChanged("EXCHANGER4_3_Image");
				}
			}
			/// <summary>
			/// CMP1_1_Image, CMP1_2_Image and CMP2_2_Image are kept apart from the CMP name and
			/// number strings. A caller changing a compressor's display may need to set up to three
			/// properties.
			/// </summary>
			public string CMP1_1_Image {
				get { return _Cmp1_1_Image; }
				set {
					if (_Cmp1_1_Image == value) { return; }

					_Cmp1_1_Image = value;
					OutUnitButtonDataChanged("CMP1_1_Image");
				}
			}
			public string CMP1_2_Image {
				get { return _Cmp1_2_Image; }
				set {
					if (_Cmp1_2_Image == value) { return; }

					_Cmp1_2_Image = value;
					OutUnitButtonDataChanged("CMP1_2_Image");
				}
			}
			public string CMP2_2_Image {
				get { return _Cmp2_2_Image; }
				set {
					if (_Cmp2_2_Image == value) { return; }

					_Cmp2_2_Image = value;
					OutUnitButtonDataChanged("CMP2_2_Image");
				}
			}
			/// <summary>
			/// Backed by _Fourway_Image, which is a different field from _FOURWAY_Name and
			/// _FOURWAY_Num because of the differing case.
			/// </summary>
			public string FOURWAY_Image {
				get { return _Fourway_Image; }
				set {
					if (_Fourway_Image == value) { return; }

					_Fourway_Image = value;
					OutUnitButtonDataChanged("FOURWAY_Image");
				}
			}

			/// <summary>
			/// The only non-string property. Visibility is an enum, so == compares the enum values,
			/// and only a real switch (for example Visible to Collapsed) stores and calls
			/// OutUnitButtonDataChanged.
			/// </summary>
			public System.Windows.Visibility OUTUNITNUM {
				get { return _Outunitnum; }
				set {
					if (_Outunitnum == value) { return; }

					_Outunitnum = value;
					OutUnitButtonDataChanged("OUTUNITNUM");
				}
			}
		}
		#endregion //インナークラス
		
		// FAN速度区分
		private enum FanSpeed {
			/// <summary>
			/// The values run from 0 to 4 in order of rising speed, so comparisons such as speed
			/// &gt;= FanSpeed.Low hold for Low, Mid and High. Casting an int outside 0 to 4 to this
			/// enum yields an unnamed value rather than failing.
			/// </summary>
			Stop = 0,       // 停止
			UltraLow = 1,   // 極弱
			Low = 2,        // 弱
			Mid = 3,        // 中
			High = 4        // 強
		}
		#region デリゲート

		// フル操作画面でのボタン情報表示・手動操作コントロールの使用可否切り替え変更
		private delegate void DelegateFunc(CmnInfo m_cmnInfo);
		#endregion
	}
}

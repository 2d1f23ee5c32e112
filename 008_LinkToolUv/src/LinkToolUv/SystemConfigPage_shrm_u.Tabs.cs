/*
 * Drives the tab area of the system configuration page. It swaps the cycle tab's labels between
 * live numbers and column headings, steps through indoor units with a slider, and exposes which
 * tab is selected. It also builds a blank status set of five outdoor and 128 indoor units and
 * keeps the indoor and outdoor selections valid when the third tab opens. The handlers share
 * f_CycleSW, SelectedInUnitId, SelectedOutUnitId, InUnitExist and the auto-change state
 * (AutoChangeButton, autostart, f_auto). Grid_Loaded reads entries 0 to 4 of
 * BindOutUnitCycleInfoList, so that list must already hold at least five items.
 */
using DataFrames;
using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace LinkToolUv
{
	public partial class SystemConfigPage_shrm_u : Page, ISystemConfigPage, IComponentConnector
	{
		/// <summary>
		/// Each click alternates the cycle tab between two views. If f_CycleSW is true, every
		/// visible label takes the content of its matching *_Num label. If it is false, the labels
		/// show headings from the *_Name labels or fixed text. The flag is flipped only at the end,
		/// so the branch taken depends on the state before the click.
		/// </summary>
		private void Cycle_SW_Click(object sender, RoutedEventArgs e)
		{
			// Heading for capacity columns, "HP" by default. In region "NA" it becomes "Ton" or
			// "kBtu" depending on the capacity unit, so region NA with Ton shows "Ton".
			string text = "HP";
			if (m_cmnInfo.Region == "NA")
			{
				if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
				{
					text = "Ton";
				}
				else
				{
					text = "kBtu";
				}
			}
			if (f_CycleSW)
			{
				// Five outdoor columns and 128 indoor rows, the same counts that
				// createEmptyUnitStatusClass creates.
				for (int i = 0; i < 5; i++)
				{
					Tab2_Out_Fan1_1[i].Content = Tab2_Out_Fan1_1_Num[i].Content;
					Tab2_Out_TL1[i].Content = Tab2_Out_TL1_Num[i].Content;
					Tab2_Out_TL2[i].Content = Tab2_Out_TL2_Num[i].Content;
					Tab2_Out_TL2_2[i].Content = Tab2_Out_TL2_2_Num[i].Content;
					Tab2_Out_TL3[i].Content = Tab2_Out_TL3_Num[i].Content;
					Tab2_Out_TE1[i].Content = Tab2_Out_TE1_Num[i].Content;
					Tab2_Out_TE2[i].Content = Tab2_Out_TE2_Num[i].Content;
					Tab2_Out_TE3[i].Content = Tab2_Out_TE3_Num[i].Content;
					Tab2_Out_TG1[i].Content = Tab2_Out_TG1_Num[i].Content;
					Tab2_Out_TG2[i].Content = Tab2_Out_TG2_Num[i].Content;
					Tab2_Out_TG3[i].Content = Tab2_Out_TG3_Num[i].Content;
					Tab2_Out_HP[i].Content = Tab2_Out_HP_Num[i].Content;
					Tab2_Out_PMV1[i].Content = Tab2_Out_PMV1_Num[i].Content;
					Tab2_Out_PMV2[i].Content = Tab2_Out_PMV2_Num[i].Content;
					Tab2_Out_PMV2_2[i].Content = Tab2_Out_PMV2_2_Num[i].Content;
					Tab2_Out_PMV3[i].Content = Tab2_Out_PMV3_Num[i].Content;
					Tab2_Out_PMV4[i].Content = Tab2_Out_PMV4_Num[i].Content;
					Tab2_Out_PMV5[i].Content = Tab2_Out_PMV5_Num[i].Content;
					Tab2_Out_PMV5_2[i].Content = Tab2_Out_PMV5_2_Num[i].Content;
					Tab2_Out_PMV6[i].Content = Tab2_Out_PMV6_Num[i].Content;
					Tab2_Out_PD[i].Content = Tab2_Out_PD_Num[i].Content;
					Tab2_Out_4WV[i].Content = Tab2_Out_4WV_Num[i].Content;
					Tab2_Out_4WV2[i].Content = Tab2_Out_4WV2_Num[i].Content;
					Tab2_Out_4WV3[i].Content = Tab2_Out_4WV3_Num[i].Content;
					Tab2_Out_TS1[i].Content = Tab2_Out_TS1_Num[i].Content;
					Tab2_Out_TS2[i].Content = Tab2_Out_TS2_Num[i].Content;
					Tab2_Out_TS3[i].Content = Tab2_Out_TS3_Num[i].Content;
					Tab2_Out_PS[i].Content = Tab2_Out_PS_Num[i].Content;
					Tab2_Out_SV3D[i].Content = Tab2_Out_SV3D_Num[i].Content;
					Tab2_Out_SV2[i].Content = Tab2_Out_SV2_Num[i].Content;
					Tab2_Out_SV7[i].Content = Tab2_Out_SV7_Num[i].Content;
					Tab2_Out_TD1_1[i].Content = Tab2_Out_TD1_1_Num[i].Content;
					Tab2_Out_TD1_2[i].Content = Tab2_Out_TD1_2_Num[i].Content;
					Tab2_Out_TD2[i].Content = Tab2_Out_TD2_Num[i].Content;
					Tab2_Out_SV41_1[i].Content = Tab2_Out_SV41_1_Num[i].Content;
					Tab2_Out_SV41_2[i].Content = Tab2_Out_SV41_2_Num[i].Content;
					Tab2_Out_SV42_2[i].Content = Tab2_Out_SV42_2_Num[i].Content;
					Tab2_Out_TK1_1[i].Content = Tab2_Out_TK1_1_Num[i].Content;
					Tab2_Out_TK1_2[i].Content = Tab2_Out_TK1_2_Num[i].Content;
					Tab2_Out_TK2_2[i].Content = Tab2_Out_TK2_2_Num[i].Content;
					Tab2_Out_SV3F[i].Content = Tab2_Out_SV3F_Num[i].Content;
					Tab2_Out_SV5B[i].Content = Tab2_Out_SV5B_Num[i].Content;
					Tab2_Out_To[i].Content = Tab2_Out_To_Num[i].Content;
				}
				for (int j = 0; j < 128; j++)
				{
					Tab2_In_No[j].Content = Tab2_In_No_Num[j].Content;
					Tab2_In_KindInfo[j].Content = Tab2_In_KindInfo_Num[j].Content;
					Tab2_In_TypeInfo[j].Content = Tab2_In_TypeInfo_Num[j].Content;
					Tab2_In_PMV[j].Content = Tab2_In_PMV_Num[j].Content;
					Tab2_In_TC1[j].Content = Tab2_In_TC1_Num[j].Content;
					Tab2_In_TC2[j].Content = Tab2_In_TC2_Num[j].Content;
					Tab2_In_TCJ[j].Content = Tab2_In_TCJ_Num[j].Content;
					Tab2_In_TA[j].Content = Tab2_In_TA_Num[j].Content;
					Tab2_In_TF[j].Content = Tab2_In_TF_Num[j].Content;
					Tab2_In_HP[j].Content = Tab2_In_HP_Num[j].Content;
					Tab2_In_Fan[j].Content = Tab2_In_Fan_Num[j].Content;
					// Operation and request values share one label, joined by a space, so "3" and
					// "5" display as "3 5".
					Tab2_In_OpeReq[j].Content = Tab2_In_Ope_Num[j].Content + " " + Tab2_In_Req_Num[j].Content;
				}
			}
			else
			{
				for (int k = 0; k < 5; k++)
				{
					Tab2_Out_Fan1_1[k].Content = Tab2_Out_Fan1_1_Name[k].Content;
					Tab2_Out_TL1[k].Content = Tab2_Out_TL1_Name[k].Content;
					Tab2_Out_TL2[k].Content = Tab2_Out_TL2_Name[k].Content;
					Tab2_Out_TL2_2[k].Content = Tab2_Out_TL2_2_Name[k].Content;
					Tab2_Out_TL3[k].Content = Tab2_Out_TL3_Name[k].Content;
					Tab2_Out_TE1[k].Content = Tab2_Out_TE1_Name[k].Content;
					Tab2_Out_TE2[k].Content = Tab2_Out_TE2_Name[k].Content;
					Tab2_Out_TE3[k].Content = Tab2_Out_TE3_Name[k].Content;
					Tab2_Out_TG1[k].Content = Tab2_Out_TG1_Name[k].Content;
					Tab2_Out_TG2[k].Content = Tab2_Out_TG2_Name[k].Content;
					Tab2_Out_TG3[k].Content = Tab2_Out_TG3_Name[k].Content;
					// The capacity heading comes from the region and unit choice above rather than
					// from a Name label.
					Tab2_Out_HP[k].Content = text;
					Tab2_Out_PMV1[k].Content = Tab2_Out_PMV1_Name[k].Content;
					Tab2_Out_PMV2[k].Content = Tab2_Out_PMV2_Name[k].Content;
					Tab2_Out_PMV2_2[k].Content = Tab2_Out_PMV2_2_Name[k].Content;
					Tab2_Out_PMV3[k].Content = Tab2_Out_PMV3_Name[k].Content;
					Tab2_Out_PMV4[k].Content = Tab2_Out_PMV4_Name[k].Content;
					Tab2_Out_PMV5[k].Content = Tab2_Out_PMV5_Name[k].Content;
					Tab2_Out_PMV5_2[k].Content = Tab2_Out_PMV5_2_Name[k].Content;
					Tab2_Out_PMV6[k].Content = Tab2_Out_PMV6_Name[k].Content;
					Tab2_Out_PD[k].Content = Tab2_Out_PD_Name[k].Content;
					Tab2_Out_4WV[k].Content = Tab2_Out_4WV_Name[k].Content;
					Tab2_Out_4WV2[k].Content = Tab2_Out_4WV2_Name[k].Content;
					Tab2_Out_4WV3[k].Content = Tab2_Out_4WV3_Name[k].Content;
					Tab2_Out_TS1[k].Content = Tab2_Out_TS1_Name[k].Content;
					Tab2_Out_TS2[k].Content = Tab2_Out_TS2_Name[k].Content;
					Tab2_Out_TS3[k].Content = Tab2_Out_TS3_Name[k].Content;
					Tab2_Out_PS[k].Content = Tab2_Out_PS_Name[k].Content;
					Tab2_Out_SV3D[k].Content = Tab2_Out_SV3D_Name[k].Content;
					Tab2_Out_SV2[k].Content = Tab2_Out_SV2_Name[k].Content;
					Tab2_Out_SV7[k].Content = Tab2_Out_SV7_Name[k].Content;
					Tab2_Out_TD1_1[k].Content = Tab2_Out_TD1_1_Name[k].Content;
					Tab2_Out_TD1_2[k].Content = Tab2_Out_TD1_2_Name[k].Content;
					Tab2_Out_TD2[k].Content = Tab2_Out_TD2_Name[k].Content;
					Tab2_Out_SV41_1[k].Content = Tab2_Out_SV41_1_Name[k].Content;
					Tab2_Out_SV41_2[k].Content = Tab2_Out_SV41_2_Name[k].Content;
					Tab2_Out_SV42_2[k].Content = Tab2_Out_SV42_2_Name[k].Content;
					Tab2_Out_TK1_1[k].Content = Tab2_Out_TK1_1_Name[k].Content;
					Tab2_Out_TK1_2[k].Content = Tab2_Out_TK1_2_Name[k].Content;
					Tab2_Out_TK2_2[k].Content = Tab2_Out_TK2_2_Name[k].Content;
					Tab2_Out_SV3F[k].Content = Tab2_Out_SV3F_Name[k].Content;
					Tab2_Out_SV5B[k].Content = Tab2_Out_SV5B_Name[k].Content;
					// The To heading is fixed text and is not read from a Name label.
					Tab2_Out_To[k].Content = "TO";
				}
				for (int l = 0; l < 128; l++)
				{
					// The unit number column shows the number in both views, so rows stay
					// identifiable.
					Tab2_In_No[l].Content = Tab2_In_No_Num[l].Content;
					// Kind and type headings follow the language setting; the other indoor
					// headings are the same in every language.
					Tab2_In_KindInfo[l].Content = ((!m_cmnInfo.IsJapanese) ? "Kind Info" : "種別情報");
					Tab2_In_TypeInfo[l].Content = ((!m_cmnInfo.IsJapanese) ? "Type Info" : "形態情報");
					Tab2_In_PMV[l].Content = "PMV";
					Tab2_In_TC1[l].Content = "TC1";
					Tab2_In_TC2[l].Content = "TC2";
					Tab2_In_TCJ[l].Content = "TCJ";
					Tab2_In_TA[l].Content = "TA";
					Tab2_In_TF[l].Content = "TF";
					Tab2_In_HP[l].Content = text;
					Tab2_In_Fan[l].Content = "FAN";
					Tab2_In_OpeReq[l].Content = "Ope./Req. Cap.";
				}
			}
			// Flipping here makes the next click take the other branch.
			f_CycleSW = !f_CycleSW;
		}

		/// <summary>
		/// Shared handler for the down and up buttons. Any other sender changes nothing on the
		/// slider but still refreshes the selected unit and resets auto-change. WPF keeps the
		/// slider value within its Minimum and Maximum, so stepping past either end has no effect.
		/// </summary>
		private void InUnitBottunUpDown(object sender, RoutedEventArgs e)
		{
			if (sender == InUnitDown)
			{
				InUnitSlider.Value -= 1.0;
			}
			else if (sender == InUnitUp)
			{
				InUnitSlider.Value += 1.0;
			}
			if (InUnitExist.Count > 0)
			{
				// InUnitExist holds zero-based unit indexes in slider order, so adding 1 gives the
				// unit id. Example: with InUnitExist [0, 3, 7] and the slider at 2,
				// SelectedInUnitId becomes 8.
				SelectedInUnitId = InUnitExist[(int)InUnitSlider.Value] + 1;
			}
			// A manual step cancels auto-change: the button text is rebound to resource UI02_0870,
			// autostart restarts from now and f_auto is cleared.
			if (AutoChangeButton != null)
			{
				Binding binding = new Binding();
				binding.Source = ResourceService.Current;
				binding.Mode = BindingMode.OneWay;
				binding.Path = new PropertyPath("Resources.UI02_0870");
				AutoChangeButton.SetBinding(ContentControl.ContentProperty, binding);
				autostart = DateTime.Now;
				f_auto = false;
			}
		}

		/// <summary>
		/// These three properties read and set IsSelected on one tab item each, so other code can
		/// switch tabs without touching the controls. In a TabControl, selecting one item deselects
		/// its siblings.
		/// </summary>
		public bool SystemConfigTab
		{
			get
			{
				return Tab_SysConDi_Co.IsSelected;
			}
			set
			{
				Tab_SysConDi_Co.IsSelected = value;
			}
		}

		public bool SycleSystemTab
		{
			get
			{
				return Tab_SysConDi_RefCy.IsSelected;
			}
			set
			{
				Tab_SysConDi_RefCy.IsSelected = value;
			}
		}

		public bool DataSystemTab
		{
			get
			{
				return Tab_CyRefDi_Sys.IsSelected;
			}
			set
			{
				Tab_CyRefDi_Sys.IsSelected = value;
			}
		}

		/// <summary>
		/// Builds a status set with outdoor units numbered 1 to 5 and indoor units 1 to 128. For
		/// each stored unit, a button wrapper and a cycle wrapper are appended to the given lists,
		/// so list index i belongs to unit i + 1. The lists are not cleared, so a second call with
		/// the same lists appends another full set.
		/// </summary>
		private static UnitStatusClass createEmptyUnitStatusClass(ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList, ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList, ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList, ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList)
		{
			UnitStatusClass unitStatusClass = new UnitStatusClass();
			for (int i = 1; i <= 5; i++)
			{
				OutDoorUnitClass outDoorUnitClass = new OutDoorUnitClass();
				outDoorUnitClass.No = i;
				unitStatusClass.OutDoorData_set(outDoorUnitClass);
				// Each wrapper is built from the object read back by its number, so it wraps what
				// the status set holds for that number.
				bindOutUnitButtonInfoList.Add(new OutUnitButtonInfo(unitStatusClass.OutDoorData_get(outDoorUnitClass.No.Value)));
				bindOutUnitCycleInfoList.Add(new OutUnitCycleInfo(unitStatusClass.OutDoorData_get(outDoorUnitClass.No.Value)));
			}
			for (int j = 1; j <= 128; j++)
			{
				InDoorUnitClass inDoorUnitClass = new InDoorUnitClass();
				inDoorUnitClass.No = j;
				unitStatusClass.InDoorData_set(inDoorUnitClass);
				bindInUnitButtonInfoList.Add(new InUnitButtonInfo(unitStatusClass.InDoorData_get(inDoorUnitClass.No.Value)));
				bindInUnitCycleInfoList.Add(new InUnitCycleInfo(unitStatusClass.InDoorData_get(inDoorUnitClass.No.Value)));
			}
			return unitStatusClass;
		}

		/// <summary>
		/// Runs on every tab change. FanTimer is always stopped first and restarted only when the
		/// third tab (index 2) becomes selected. Leaving for any other tab cancels auto-change.
		/// Tab_Select_0 records the new index last.
		/// </summary>
		private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			TabControl tabControl = (TabControl)sender;
			FanTimer.Stop();
			if (tabControl.SelectedIndex == 2)
			{
				FanTimer.Start();
				// A unit counts as valid only when IsValid is true. If no unit is selected (id 0)
				// or the current one is invalid, the first valid indoor unit from 1 to 128 is
				// chosen and its details are refreshed. If none is valid, the old id stays.
				if (SelectedInUnitId == 0 || UnitDataSet[SelectedId].InDoorData_get(SelectedInUnitId).IsValid != true)
				{
					for (int i = 0; i < 128; i++)
					{
						if (UnitDataSet[SelectedId].InDoorData_get(i + 1).IsValid == true)
						{
							SelectedInUnitId = i + 1;
							InUnitDetailUpdate();
							break;
						}
					}
				}
				// Moves the slider to the position of the selected unit. InUnitExist holds
				// zero-based indexes, so id 4 matches entry 3; with [0, 3] the slider goes to 1.
				// If the unit is not in the list, the slider stays where it was.
				for (int j = 0; j < InUnitExist.Count; j++)
				{
					if (InUnitExist[j] == SelectedInUnitId - 1)
					{
						InUnitSlider.Value = j;
						break;
					}
				}
				// Same fallback for outdoor units 1 to 5. The combo index is the unit id minus
				// one, so unit 2 selects item 1. If no outdoor unit is valid, the combo is left
				// unchanged.
				if (SelectedOutUnitId == 0 || UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId).IsValid != true)
				{
					for (int k = 0; k < 5; k++)
					{
						if (UnitDataSet[SelectedId].OutDoorData_get(k + 1).IsValid == true)
						{
							SelectedOutUnitId = k + 1;
							OutUnitDetailUpdate();
							OutUnit_Select_Combo.SelectedIndex = SelectedOutUnitId - 1;
							break;
						}
					}
				}
				else
				{
					OutUnit_Select_Combo.SelectedIndex = SelectedOutUnitId - 1;
				}
			}
			else if (AutoChangeButton != null)
			{
				Binding binding = new Binding();
				binding.Source = ResourceService.Current;
				binding.Mode = BindingMode.OneWay;
				binding.Path = new PropertyPath("Resources.UI02_0870");
				AutoChangeButton.SetBinding(ContentControl.ContentProperty, binding);
				autostart = DateTime.Now;
				f_auto = false;
			}
			Tab_Select_0 = tabControl.SelectedIndex;
		}

		/// <summary>
		/// Binds the visibility of each of the five combo items to COMBOITEM on the matching
		/// outdoor cycle entry, so item n follows outdoor unit n + 1. It then redraws the third tab
		/// and attaches the combo selection handler.
		/// </summary>
		private void Grid_Loaded(object sender, RoutedEventArgs e)
		{
			ComboItem1.SetBinding(UIElement.VisibilityProperty, new Binding
			{
				Source = BindOutUnitCycleInfoList[0],
				Path = new PropertyPath("COMBOITEM"),
				Mode = BindingMode.OneWay
			});
			ComboItem2.SetBinding(UIElement.VisibilityProperty, new Binding
			{
				Source = BindOutUnitCycleInfoList[1],
				Path = new PropertyPath("COMBOITEM"),
				Mode = BindingMode.OneWay
			});
			ComboItem3.SetBinding(UIElement.VisibilityProperty, new Binding
			{
				Source = BindOutUnitCycleInfoList[2],
				Path = new PropertyPath("COMBOITEM"),
				Mode = BindingMode.OneWay
			});
			ComboItem4.SetBinding(UIElement.VisibilityProperty, new Binding
			{
				Source = BindOutUnitCycleInfoList[3],
				Path = new PropertyPath("COMBOITEM"),
				Mode = BindingMode.OneWay
			});
			ComboItem5.SetBinding(UIElement.VisibilityProperty, new Binding
			{
				Source = BindOutUnitCycleInfoList[4],
				Path = new PropertyPath("COMBOITEM"),
				Mode = BindingMode.OneWay
			});
			Tab3_Disp();
			// Removing a handler that is not attached does nothing, so this pair leaves exactly
			// one subscription however many times Loaded fires.
			OutUnit_Select_Combo.SelectionChanged -= OutUnit_Select_Combo_SelectionChanged; // タブ3を開くたびに呼ばれるので二重登録しない
			OutUnit_Select_Combo.SelectionChanged += OutUnit_Select_Combo_SelectionChanged;
		}
	}
}

/*
 * Part of a WPF page class that drives the tab area of a unit system view, for up to 5 outdoor
 * units and 128 indoor units. A toggle switches the detail grid between live values and column
 * headings. Slider buttons and tab changes keep the selected indoor and outdoor unit on a valid
 * entry, and tab changes start or stop FanTimer. Outside that tab or on slider moves, the
 * auto-change button is reset. Helpers build an empty unit set with matching bound info lists, and
 * bind combo item visibility once the grid loads.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using DataFrames;

namespace LinkToolUv
{
	public partial class SystemConfigPage_smms_u : Page, ISystemConfigPage
	{
		/// <summary>
		/// Stops at the first button whose IsChecked is exactly true. IsChecked is a nullable bool,
		/// so an indeterminate (null) button counts as unchecked. An empty list returns false.
		/// </summary>
		private bool Tab2_In_ButtonSelectedCheck()
		{
			bool Tab2_In_Button_IsSelected = false;

			for (int num = 0; num < this.Tab2_In_Button.Count; num++)
			{
				if (this.Tab2_In_Button[num].IsChecked == true)
				{
					Tab2_In_Button_IsSelected = true;
					break;
				}
			}

			return Tab2_In_Button_IsSelected;
		}

		/// <summary>
		/// Same rule as the loop above, applied to InUnits: a null IsChecked does not count, and an
		/// empty list gives false.
		/// </summary>
		private bool InUnitSelectedCheck()
		{
			return InUnits.Exists(button => button.IsChecked == true);
		}

		/// <summary>
		/// Each click renders one of two modes and then flips f_CycleSW. When the flag is true,
		/// every display label takes the content of its matching _Num label. When it is false, the
		/// labels show headings: outdoor ones from their _Name labels, indoor ones from fixed or
		/// localized text.
		/// </summary>
		private void Cycle_SW_Click(object sender, RoutedEventArgs e)
		{
			// The heading for the indoor capacity column is only used in heading mode. Outside the
			// NA region it stays "HP". In NA it follows capacityWeightUnit, for example Ton gives
			// "Ton" and any other unit gives "kBtu".
			string hp = "HP";
			if (this.m_cmnInfo.Region == "NA")
			{
				if (this.m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
				{
					hp = "Ton";
				}
				else
				{
					hp = "kBtu";
				}
			}
			if (this.f_CycleSW)
			{
				// Outdoor units are indexed 0 to 4, so every Tab2_Out_* array must hold at least 5
				// labels.
				for (int oi = 0; oi < 5; oi++)
				{
					this.Tab2_Out_Fan1_1[oi].Content = this.Tab2_Out_Fan1_1_Num[oi].Content;
					this.Tab2_Out_TL1[oi].Content = this.Tab2_Out_TL1_Num[oi].Content;
					this.Tab2_Out_TL2[oi].Content = this.Tab2_Out_TL2_Num[oi].Content;
					this.Tab2_Out_TL2_2[oi].Content = this.Tab2_Out_TL2_2_Num[oi].Content;
					this.Tab2_Out_TL3[oi].Content = this.Tab2_Out_TL3_Num[oi].Content;
					this.Tab2_Out_TE1[oi].Content = this.Tab2_Out_TE1_Num[oi].Content;
					this.Tab2_Out_TE2[oi].Content = this.Tab2_Out_TE2_Num[oi].Content;
					this.Tab2_Out_TE3[oi].Content = this.Tab2_Out_TE3_Num[oi].Content;
					this.Tab2_Out_TG1[oi].Content = this.Tab2_Out_TG1_Num[oi].Content;
					this.Tab2_Out_TG2[oi].Content = this.Tab2_Out_TG2_Num[oi].Content;
					this.Tab2_Out_TG3[oi].Content = this.Tab2_Out_TG3_Num[oi].Content;
					this.Tab2_Out_HP[oi].Content = this.Tab2_Out_HP_Num[oi].Content;
					this.Tab2_Out_PMV1[oi].Content = this.Tab2_Out_PMV1_Num[oi].Content;
					this.Tab2_Out_PMV2[oi].Content = this.Tab2_Out_PMV2_Num[oi].Content;
					this.Tab2_Out_PMV3[oi].Content = this.Tab2_Out_PMV3_Num[oi].Content;
					this.Tab2_Out_PMV4[oi].Content = this.Tab2_Out_PMV4_Num[oi].Content;
					this.Tab2_Out_PD[oi].Content = this.Tab2_Out_PD_Num[oi].Content;
					this.Tab2_Out_4WV[oi].Content = this.Tab2_Out_4WV_Num[oi].Content;
					this.Tab2_Out_TS1[oi].Content = this.Tab2_Out_TS1_Num[oi].Content;
					this.Tab2_Out_TS3[oi].Content = this.Tab2_Out_TS3_Num[oi].Content;
					this.Tab2_Out_PS[oi].Content = this.Tab2_Out_PS_Num[oi].Content;
					this.Tab2_Out_SV3D[oi].Content = this.Tab2_Out_SV3D_Num[oi].Content;
					this.Tab2_Out_TD1_1[oi].Content = this.Tab2_Out_TD1_1_Num[oi].Content;
					this.Tab2_Out_TD1_2[oi].Content = this.Tab2_Out_TD1_2_Num[oi].Content;
					this.Tab2_Out_TD2[oi].Content = this.Tab2_Out_TD2_Num[oi].Content;
					this.Tab2_Out_SV41_1[oi].Content = this.Tab2_Out_SV41_1_Num[oi].Content;
					this.Tab2_Out_SV41_2[oi].Content = this.Tab2_Out_SV41_2_Num[oi].Content;
					this.Tab2_Out_SV42_2[oi].Content = this.Tab2_Out_SV42_2_Num[oi].Content;
					this.Tab2_Out_TK1_1[oi].Content = this.Tab2_Out_TK1_1_Num[oi].Content;
					this.Tab2_Out_TK1_2[oi].Content = this.Tab2_Out_TK1_2_Num[oi].Content;
					this.Tab2_Out_TK2_2[oi].Content = this.Tab2_Out_TK2_2_Num[oi].Content;
					this.Tab2_Out_SV3F[oi].Content = this.Tab2_Out_SV3F_Num[oi].Content;
					this.Tab2_Out_SV5B[oi].Content = this.Tab2_Out_SV5B_Num[oi].Content;

					// In value mode the To column copies its _Num label. In heading mode it gets
					// the fixed text "TO" rather than a _Name label.
					this.Tab2_Out_To[oi].Content = this.Tab2_Out_To_Num[oi].Content;
				}

				// Indoor units are indexed 0 to 127, so each Tab2_In_* array needs 128 entries.
				for (int i = 0; i < 128; i++)
				{
					this.Tab2_In_No[i].Content = this.Tab2_In_No_Num[i].Content;
					this.Tab2_In_KindInfo[i].Content = this.Tab2_In_KindInfo_Num[i].Content;
					this.Tab2_In_TypeInfo[i].Content = this.Tab2_In_TypeInfo_Num[i].Content;
					this.Tab2_In_PMV[i].Content = this.Tab2_In_PMV_Num[i].Content;
					this.Tab2_In_TC1[i].Content = this.Tab2_In_TC1_Num[i].Content;
					this.Tab2_In_TC2[i].Content = this.Tab2_In_TC2_Num[i].Content;
					this.Tab2_In_TCJ[i].Content = this.Tab2_In_TCJ_Num[i].Content;
					this.Tab2_In_TA[i].Content = this.Tab2_In_TA_Num[i].Content;
					this.Tab2_In_TF[i].Content = this.Tab2_In_TF_Num[i].Content;
					this.Tab2_In_HP[i].Content = this.Tab2_In_HP_Num[i].Content;
					this.Tab2_In_Fan[i].Content = this.Tab2_In_Fan_Num[i].Content;
					// The Ope and Req values share one cell, separated by a space. A null Content
					// yields null from ?. and concatenates as empty text, so Ope "3" with a null
					// Req gives "3 ".
					this.Tab2_In_OpeReq[i].Content = this.Tab2_In_Ope_Num[i].Content?.ToString() + " " + this.Tab2_In_Req_Num[i].Content?.ToString();
				}
			}
			else
			{
				for (int oi = 0; oi < 5; oi++)
				{
					this.Tab2_Out_Fan1_1[oi].Content = this.Tab2_Out_Fan1_1_Name[oi].Content;
					this.Tab2_Out_TL1[oi].Content = this.Tab2_Out_TL1_Name[oi].Content;
					this.Tab2_Out_TL2[oi].Content = this.Tab2_Out_TL2_Name[oi].Content;
					this.Tab2_Out_TL2_2[oi].Content = this.Tab2_Out_TL2_2_Name[oi].Content;
					this.Tab2_Out_TL3[oi].Content = this.Tab2_Out_TL3_Name[oi].Content;
					this.Tab2_Out_TE1[oi].Content = this.Tab2_Out_TE1_Name[oi].Content;
					this.Tab2_Out_TE2[oi].Content = this.Tab2_Out_TE2_Name[oi].Content;
					this.Tab2_Out_TE3[oi].Content = this.Tab2_Out_TE3_Name[oi].Content;
					this.Tab2_Out_TG1[oi].Content = this.Tab2_Out_TG1_Name[oi].Content;
					this.Tab2_Out_TG2[oi].Content = this.Tab2_Out_TG2_Name[oi].Content;
					this.Tab2_Out_TG3[oi].Content = this.Tab2_Out_TG3_Name[oi].Content;
					this.Tab2_Out_HP[oi].Content = this.Tab2_Out_HP_Name[oi].Content;
					this.Tab2_Out_PMV1[oi].Content = this.Tab2_Out_PMV1_Name[oi].Content;
					this.Tab2_Out_PMV2[oi].Content = this.Tab2_Out_PMV2_Name[oi].Content;
					this.Tab2_Out_PMV3[oi].Content = this.Tab2_Out_PMV3_Name[oi].Content;
					this.Tab2_Out_PMV4[oi].Content = this.Tab2_Out_PMV4_Name[oi].Content;
					this.Tab2_Out_PD[oi].Content = this.Tab2_Out_PD_Name[oi].Content;
					this.Tab2_Out_4WV[oi].Content = this.Tab2_Out_4WV_Name[oi].Content;
					this.Tab2_Out_TS1[oi].Content = this.Tab2_Out_TS1_Name[oi].Content;
					this.Tab2_Out_TS3[oi].Content = this.Tab2_Out_TS3_Name[oi].Content;
					this.Tab2_Out_PS[oi].Content = this.Tab2_Out_PS_Name[oi].Content;
					this.Tab2_Out_SV3D[oi].Content = this.Tab2_Out_SV3D_Name[oi].Content;
					this.Tab2_Out_TD1_1[oi].Content = this.Tab2_Out_TD1_1_Name[oi].Content;
					this.Tab2_Out_TD1_2[oi].Content = this.Tab2_Out_TD1_2_Name[oi].Content;
					this.Tab2_Out_TD2[oi].Content = this.Tab2_Out_TD2_Name[oi].Content;
					this.Tab2_Out_SV41_1[oi].Content = this.Tab2_Out_SV41_1_Name[oi].Content;
					this.Tab2_Out_SV41_2[oi].Content = this.Tab2_Out_SV41_2_Name[oi].Content;
					this.Tab2_Out_SV42_2[oi].Content = this.Tab2_Out_SV42_2_Name[oi].Content;
					this.Tab2_Out_TK1_1[oi].Content = this.Tab2_Out_TK1_1_Name[oi].Content;
					this.Tab2_Out_TK1_2[oi].Content = this.Tab2_Out_TK1_2_Name[oi].Content;
					this.Tab2_Out_TK2_2[oi].Content = this.Tab2_Out_TK2_2_Name[oi].Content;
					this.Tab2_Out_SV3F[oi].Content = this.Tab2_Out_SV3F_Name[oi].Content;
					this.Tab2_Out_SV5B[oi].Content = this.Tab2_Out_SV5B_Name[oi].Content;

					this.Tab2_Out_To[oi].Content = "TO";
				}

				for (int i = 0; i < 128; i++)
				{
					// The number column shows the unit number in both modes, so rows stay
					// identifiable while headings are shown.
					this.Tab2_In_No[i].Content = this.Tab2_In_No_Num[i].Content;
					// Heading text switches between Japanese and English with
					// m_cmnInfo.IsJapanese.
					this.Tab2_In_KindInfo[i].Content = (this.m_cmnInfo.IsJapanese ? "種別情報" : "Kind Info");
					this.Tab2_In_TypeInfo[i].Content = (this.m_cmnInfo.IsJapanese ? "形態情報" : "Type Info");
					this.Tab2_In_PMV[i].Content = "PMV";
					this.Tab2_In_TC1[i].Content = "TC1";
					this.Tab2_In_TC2[i].Content = "TC2";
					this.Tab2_In_TCJ[i].Content = "TCJ";
					this.Tab2_In_TA[i].Content = "TA";
					this.Tab2_In_TF[i].Content = "TF";
					this.Tab2_In_HP[i].Content = hp;
					this.Tab2_In_Fan[i].Content = "FAN";
					this.Tab2_In_OpeReq[i].Content = "Ope./Req. Cap.";
				}
			}

			// The flip happens after rendering, so the flag always names the mode the next click
			// will draw.
			this.f_CycleSW = !this.f_CycleSW;
		}

		/// <summary>
		/// The down and up buttons move the slider by one, and WPF clamps the value to the slider's
		/// own Minimum and Maximum. The slider value is then used as a position in InUnitExist,
		/// whose entries are zero-based unit indices. For example, InUnitExist [0, 3, 7] with the
		/// slider at 2 gives SelectedInUnitId 8. The index relies on the slider range matching the
		/// InUnitExist count.
		/// </summary>
		private void InUnitBottunUpDown(object sender, RoutedEventArgs e)
		{

			if (sender == this.InUnitDown)
			{
				this.InUnitSlider.Value -= 1;
			}
			else if (sender == this.InUnitUp)
			{
				this.InUnitSlider.Value += 1;
			}
			if (this.InUnitExist.Count > 0)
			{
				this.SelectedInUnitId = this.InUnitExist[(int)this.InUnitSlider.Value] + 1;
			}

			// Rebinds the button text to the UI02_0870 resource, restamps autostart with the
			// current time and clears f_auto. The same steps run when a tab other than index 2 is
			// chosen.
			if (this.AutoChangeButton != null)
			{
				Binding myBinding = new Binding();
				myBinding.Source = ResourceService.Current;
				myBinding.Mode = BindingMode.OneWay;
				myBinding.Path = new PropertyPath("Resources.UI02_0870");
				AutoChangeButton.SetBinding(ContentProperty, myBinding);
				autostart = DateTime.Now;
				f_auto = false;
			}
		}

		/// <summary>
		/// Setting true selects the tab item; the getter reports its current selection.
		/// </summary>
		public bool SystemConfigTab
		{
			get
			{
				return this.Tab_SysConDi_Co.IsSelected;
			}
			set
			{
				this.Tab_SysConDi_Co.IsSelected = value;
			}
		}

		public bool SycleSystemTab
		{
			get
			{
				return this.Tab_SysConDi_RefCy.IsSelected;
			}
			set
			{
				this.Tab_SysConDi_RefCy.IsSelected = value;
			}
		}

		public bool DataSystemTab
		{
			get
			{
				return this.Tab_CyRefDi_Sys.IsSelected;
			}
			set
			{
				this.Tab_CyRefDi_Sys.IsSelected = value;
			}
		}

		/// <summary>
		/// Creates outdoor entries numbered 1 to 5 and indoor entries numbered 1 to 128. Each
		/// stored entry, read back through its getter, is wrapped once in a button info and once in
		/// a cycle info. The lists are appended to, not cleared, so position k holds unit k+1 only
		/// if they start empty.
		/// </summary>
		private static UnitStatusClass createEmptyUnitStatusClass(ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList, ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList, ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList, ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList)
		{
			UnitStatusClass emptyUnit = new UnitStatusClass();
			for (int unitNo = 1; unitNo <= 5; unitNo++)
			{
				OutDoorUnitClass outUnitData = new OutDoorUnitClass();
				outUnitData.No = unitNo;
				emptyUnit.OutDoorData_set(outUnitData);
				bindOutUnitButtonInfoList.Add(new OutUnitButtonInfo(emptyUnit.OutDoorData_get(outUnitData.No.Value)));
				bindOutUnitCycleInfoList.Add(new OutUnitCycleInfo(emptyUnit.OutDoorData_get(outUnitData.No.Value)));
			}
			for (int unitNo = 1; unitNo <= 128; unitNo++)
			{
				InDoorUnitClass inUnitData = new InDoorUnitClass();
				inUnitData.No = unitNo;
				emptyUnit.InDoorData_set(inUnitData);
				bindInUnitButtonInfoList.Add(new InUnitButtonInfo(emptyUnit.InDoorData_get(inUnitData.No.Value)));
				bindInUnitCycleInfoList.Add(new InUnitCycleInfo(emptyUnit.InDoorData_get(inUnitData.No.Value)));
			}
			return emptyUnit;
		}

		/// <summary>
		/// FanTimer is stopped on every change and restarted only for tab index 2. On that tab, an
		/// unset (0) or invalid selected unit is replaced by the lowest-numbered valid one, and the
		/// detail view is refreshed. If no unit is valid, the old id is kept. The index is stored
		/// in Tab_Select_0 last, whatever tab was chosen.
		/// </summary>
		private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			TabControl tabControl = (TabControl)sender;

			this.FanTimer.Stop();

			if (tabControl.SelectedIndex == 2)
			{
				this.FanTimer.Start();
				// The id 0 test comes first, so the short-circuit never asks for unit 0.
				if (this.SelectedInUnitId == 0 || UnitDataSet[this.SelectedId].InDoorData_get(this.SelectedInUnitId).IsValid != true)
				{
					for (int num = 0; num < 128; num++)
					{
						if (UnitDataSet[this.SelectedId].InDoorData_get(num + 1).IsValid == true)
						{
							this.SelectedInUnitId = num + 1;
							this.InUnitDetailUpdate();
							break;
						}
					}
				}

				// Reverse of the slider lookup: find the id's zero-based index in InUnitExist and
				// move the slider there. Id 8 with [0, 3, 7] sets the slider to 2; if the id is
				// absent, the slider is unchanged.
				for (int i = 0; i < this.InUnitExist.Count; i++)
				{
					if (this.InUnitExist[i] == this.SelectedInUnitId - 1)
					{
						this.InUnitSlider.Value = i;
						break;
					}
				}

				if (this.SelectedOutUnitId == 0 || UnitDataSet[this.SelectedId].OutDoorData_get(this.SelectedOutUnitId).IsValid != true)
				{
					for (int num = 0; num < 5; num++)
					{
						if (UnitDataSet[this.SelectedId].OutDoorData_get(num + 1).IsValid == true)
						{
							this.SelectedOutUnitId = num + 1;
							this.OutUnitDetailUpdate();
							// Combo positions are zero-based, so unit 1 is item 0.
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
			else
			{
				if (this.AutoChangeButton != null)
				{
					Binding myBinding = new Binding();
					myBinding.Source = ResourceService.Current;
					myBinding.Mode = BindingMode.OneWay;
					myBinding.Path = new PropertyPath("Resources.UI02_0870");
					AutoChangeButton.SetBinding(ContentProperty, myBinding);
					autostart = DateTime.Now;
					f_auto = false;
				}
			}

			this.Tab_Select_0 = tabControl.SelectedIndex;


		}

		/// <summary>
		/// Binds the Visibility of ComboItem1 to ComboItem5 to COMBOITEM on the first five outdoor
		/// cycle infos, so the list must already hold five entries. The combo's SelectionChanged
		/// handler is attached only after Tab3_Disp runs. Any selection change made during that
		/// setup therefore does not reach the handler.
		/// </summary>
		private void Grid_Loaded(object sender, RoutedEventArgs e)
		{

			Binding myBinding_combo1 = new Binding();
			myBinding_combo1.Source = BindOutUnitCycleInfoList[0];
			myBinding_combo1.Path = new PropertyPath("COMBOITEM");
			myBinding_combo1.Mode = BindingMode.OneWay;
			ComboItem1.SetBinding(VisibilityProperty, myBinding_combo1);


			Binding myBinding_combo2 = new Binding();
			myBinding_combo2.Source = BindOutUnitCycleInfoList[1];
			myBinding_combo2.Path = new PropertyPath("COMBOITEM");
			myBinding_combo2.Mode = BindingMode.OneWay;
			ComboItem2.SetBinding(VisibilityProperty, myBinding_combo2);

			Binding myBinding_combo3 = new Binding();
			myBinding_combo3.Source = BindOutUnitCycleInfoList[2];
			myBinding_combo3.Path = new PropertyPath("COMBOITEM");
			myBinding_combo3.Mode = BindingMode.OneWay;
			ComboItem3.SetBinding(VisibilityProperty, myBinding_combo3);

			Binding myBinding_combo4 = new Binding();
			myBinding_combo4.Source = BindOutUnitCycleInfoList[3];
			myBinding_combo4.Path = new PropertyPath("COMBOITEM");
			myBinding_combo4.Mode = BindingMode.OneWay;
			ComboItem4.SetBinding(VisibilityProperty, myBinding_combo4);

			Binding myBinding_combo5 = new Binding();
			myBinding_combo5.Source = BindOutUnitCycleInfoList[4];
			myBinding_combo5.Path = new PropertyPath("COMBOITEM");
			myBinding_combo5.Mode = BindingMode.OneWay;
			ComboItem5.SetBinding(VisibilityProperty, myBinding_combo5);

			this.Tab3_Disp();

			this.OutUnit_Select_Combo.SelectionChanged += this.OutUnit_Select_Combo_SelectionChanged;
		}

		/// <summary>
		/// 能力の単位（北米: Ton / kBtu）を詳細情報の項目名に反映
		/// </summary>
		private void CapaWeight_Change()
		{
			// The unit text is the enum member name, for example Ton gives "Ton". ConvertAll
			// builds new lists in which any "HP", "Ton" or "kBtu" entry becomes that name, and all
			// other entries stay as they were. The new lists replace ViewKind_O and ViewKind_I.
			string unit = m_cmnInfo.capacityWeightUnit.ToString();
			ViewKind_O = ViewKind_O.ConvertAll(kind => (kind == "HP" || kind == "Ton" || kind == "kBtu") ? unit : kind);
			ViewKind_I = ViewKind_I.ConvertAll(kind => (kind == "HP" || kind == "Ton" || kind == "kBtu") ? unit : kind);
		}
	}
}

/*
 * Code-behind for a configuration page that drives a tabbed view of up to 5 outdoor units and 128
 * indoor units. A shared flag switches the labels between live values and item names. The Up/Down
 * buttons and tab changes keep the selected indoor and outdoor unit ids in step with the slider
 * and combo box. Several paths restore the auto-change button and clear its auto state. The
 * outdoor combo box selection picks which outdoor unit's data is copied into one display object.
 * createEmptyUnitStatusClass builds the placeholder collections that Grid_Loaded and
 * UpdateSystemDataDispInfo index into, so it has to run before them.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DataFrames;

namespace LinkToolUv
{
	/// <summary>
	/// SystemConfigPage_smms_inf.xaml に対するインタラクション ロジック
	/// </summary>
	public partial class SystemConfigPage_smms_inf : Page, ISystemConfigPage
	{
		// Tab2:吐出温度Check
		private bool Tab2_In_ButtonSelectedCheck()
		{
			// Returns true as soon as any Tab2_In_Button entry has IsChecked == true. IsChecked is
			// a nullable bool, so both null (indeterminate) and false count as unchecked, and an
			// empty collection gives false.
			bool temp = false;
			for( int i = 0 ; i < Tab2_In_Button.Count ; i++) {
				var v = Tab2_In_Button[i].IsChecked;
				if( v == true ) {
					temp = true;
					break;
				}
			}
			return temp;
		}

		private bool InUnitSelectedCheck()
		{
			// Same test as Tab2_In_ButtonSelectedCheck, written with List<T>.Exists over InUnits.
			// It stops at the first button whose IsChecked is exactly true.
			return InUnits.Exists(button => button.IsChecked == true);
		}
		// Tab2:外調表示切替ボタンイベント
		private void Cycle_SW_Click( object sender, RoutedEventArgs e)
		{
			// 表示名称切り替え用フラグ変更
			if( f_CycleSW == true) {
				// 名-->数
				for ( int i = 0; i < 5; i++) {
					// With f_CycleSW true, each display label takes the Content of its matching
					// _Num label. The loop touches indexes 0 to 4, so every Tab2_Out_* collection
					// and its _Num partner must hold at least 5 entries.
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
					Tab2_Out_PMV3[i].Content = Tab2_Out_PMV3_Num[i].Content;
					Tab2_Out_PMV4[i].Content = Tab2_Out_PMV4_Num[i].Content;
					Tab2_Out_PD[i].Content = Tab2_Out_PD_Num[i].Content;
					Tab2_Out_4WV[i].Content = Tab2_Out_4WV_Num[i].Content;
					Tab2_Out_TS1[i].Content = Tab2_Out_TS1_Num[i].Content;
					Tab2_Out_TS3[i].Content = Tab2_Out_TS3_Num[i].Content;
					Tab2_Out_PS[i].Content = Tab2_Out_PS_Num[i].Content;
					Tab2_Out_SV3D[i].Content = Tab2_Out_SV3D_Num[i].Content;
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
					// TO is the only outdoor row that has a _Num source here. In the name branch
					// it gets a fixed literal instead of a _Name label.
					Tab2_Out_To[i].Content = Tab2_Out_To_Num[i].Content;
				}
				// Same value copy for the indoor rows, indexes 0 to 127. Every Tab2_In_*
				// collection and its _Num partner needs at least 128 entries.
				for ( int i = 0; i < 128; i++) {
					Tab2_In_No[i].Content = Tab2_In_No_Num[i].Content;
					Tab2_In_KindInfo[i].Content = Tab2_In_KindInfo_Num[i].Content;
					Tab2_In_TypeInfo[i].Content = Tab2_In_TypeInfo_Num[i].Content;
					Tab2_In_PMV[i].Content = Tab2_In_PMV_Num[i].Content;
					Tab2_In_TC1[i].Content = Tab2_In_TC1_Num[i].Content;
					Tab2_In_TC2[i].Content = Tab2_In_TC2_Num[i].Content;
					Tab2_In_TCJ[i].Content = Tab2_In_TCJ_Num[i].Content;
					Tab2_In_TA[i].Content = Tab2_In_TA_Num[i].Content;
					Tab2_In_TF[i].Content = Tab2_In_TF_Num[i].Content;
					Tab2_In_HP[i].Content = Tab2_In_HP_Num[i].Content;
					Tab2_In_Fan[i].Content = Tab2_In_Fan_Num[i].Content;
					// Two numeric labels are merged into one cell, separated by a space. A null
					// Content becomes null through ?. and then concatenates as empty. For example,
					// Ope "1" with Req "50" gives "1 50", and Ope null with Req "50" gives " 50".
					Tab2_In_OpeReq[i].Content = Tab2_In_Ope_Num[i].Content?.ToString() + " " + Tab2_In_Req_Num[i].Content?.ToString();
				}
			} else {
				// 数-->名
				for ( int i = 0; i < 5; i++) {
					Tab2_Out_Fan1_1[i].Content = Tab2_Out_Fan1_1_Name[i].Content;
					Tab2_Out_TL1[i].Content = Tab2_Out_TL1_Name[i].Content;
					Tab2_Out_TL2[i].Content = Tab2_Out_TL2_Name[i].Content;
					Tab2_Out_TL2_2[i].Content = Tab2_Out_TL2_2_Name[i].Content;
					Tab2_Out_TL3[i].Content = Tab2_Out_TL3_Name[i].Content;
					Tab2_Out_TE1[i].Content = Tab2_Out_TE1_Name[i].Content;
					Tab2_Out_TE2[i].Content = Tab2_Out_TE2_Name[i].Content;
					Tab2_Out_TE3[i].Content = Tab2_Out_TE3_Name[i].Content;
					Tab2_Out_TG1[i].Content = Tab2_Out_TG1_Name[i].Content;
					Tab2_Out_TG2[i].Content = Tab2_Out_TG2_Name[i].Content;
					Tab2_Out_TG3[i].Content = Tab2_Out_TG3_Name[i].Content;
					Tab2_Out_HP[i].Content = Tab2_Out_HP_Name[i].Content;
					Tab2_Out_PMV1[i].Content = Tab2_Out_PMV1_Name[i].Content;
					Tab2_Out_PMV2[i].Content = Tab2_Out_PMV2_Name[i].Content;
					Tab2_Out_PMV3[i].Content = Tab2_Out_PMV3_Name[i].Content;
					Tab2_Out_PMV4[i].Content = Tab2_Out_PMV4_Name[i].Content;
					Tab2_Out_PD[i].Content = Tab2_Out_PD_Name[i].Content;
					Tab2_Out_4WV[i].Content = Tab2_Out_4WV_Name[i].Content;
					Tab2_Out_TS1[i].Content = Tab2_Out_TS1_Name[i].Content;
					Tab2_Out_TS3[i].Content = Tab2_Out_TS3_Name[i].Content;
					Tab2_Out_PS[i].Content = Tab2_Out_PS_Name[i].Content;
					Tab2_Out_SV3D[i].Content = Tab2_Out_SV3D_Name[i].Content;
					Tab2_Out_TD1_1[i].Content = Tab2_Out_TD1_1_Name[i].Content;
					Tab2_Out_TD1_2[i].Content = Tab2_Out_TD1_2_Name[i].Content;
					Tab2_Out_TD2[i].Content = Tab2_Out_TD2_Name[i].Content;
					Tab2_Out_SV41_1[i].Content = Tab2_Out_SV41_1_Name[i].Content;
					Tab2_Out_SV41_2[i].Content = Tab2_Out_SV41_2_Name[i].Content;
					Tab2_Out_SV42_2[i].Content = Tab2_Out_SV42_2_Name[i].Content;
					Tab2_Out_TK1_1[i].Content = Tab2_Out_TK1_1_Name[i].Content;
					Tab2_Out_TK1_2[i].Content = Tab2_Out_TK1_2_Name[i].Content;
					Tab2_Out_TK2_2[i].Content = Tab2_Out_TK2_2_Name[i].Content;
					Tab2_Out_SV3F[i].Content = Tab2_Out_SV3F_Name[i].Content;
					Tab2_Out_SV5B[i].Content = Tab2_Out_SV5B_Name[i].Content;
					// Unlike the other outdoor rows, which copy a _Name label, TO shows a
					// hard-coded caption.
					Tab2_Out_To[i].Content = "TO";
				}
				// Name mode for the indoor rows. Most captions are fixed literals rather than
				// copies of _Name labels.
				for ( int i = 0; i < 128; i++) {
					// The unit number comes from the _Num label in both modes, so the No column
					// looks the same whichever way the switch is set.
					Tab2_In_No[i].Content = Tab2_In_No_Num[i].Content;
					// These two captions are the only ones that follow m_cmnInfo.IsJapanese. The
					// remaining indoor captions are the same in either language.
					Tab2_In_KindInfo[i].Content = ( m_cmnInfo.IsJapanese == true ? "種別情報" : "Kind Info" );
					Tab2_In_TypeInfo[i].Content = ( m_cmnInfo.IsJapanese == true ? "形態情報" : "Type Info" );
					Tab2_In_PMV[i].Content = "PMV";
					Tab2_In_TC1[i].Content = "TC1";
					Tab2_In_TC2[i].Content = "TC2";
					Tab2_In_TCJ[i].Content = "TCJ";
					Tab2_In_TA[i].Content = "TA";
					Tab2_In_TF[i].Content = "TF";
					Tab2_In_HP[i].Content = "HP";
					Tab2_In_Fan[i].Content = "FAN";
					Tab2_In_OpeReq[i].Content = "Ope./Req. Cap.";
				}
			}
			// The flag flips only after the labels are rewritten. Each click therefore alternates
			// between the value view and the name view, and the next click takes the other branch.
			f_CycleSW = !f_CycleSW;
		}
		// Up/Downボタンイベント
		private void InUnitBottunUpDown(object sender, RoutedEventArgs e)
		{
			// UP/DOWNボタンイベント
			if (sender == InUnitDown)
			{
				// A WPF Slider clamps Value to its Minimum and Maximum, so pressing Down at the
				// lower end or Up at the upper end leaves the position unchanged.
				InUnitSlider.Value--;
			}
			else if (sender == InUnitUp)
			{
				InUnitSlider.Value++;
			}
			// 室内ユニットが有る場合は室内ユニット詳細情報に表示 
			if (InUnitExist.Count > 0)
			{
				// InUnitExist holds zero-based positions of existing indoor units, and the slider
				// position indexes into that list. Adding 1 turns the result into the one-based
				// unit id. For example, with InUnitExist = [0, 3, 7] and the slider at 1, the id
				// becomes 3 + 1 = 4. The slider range has to stay within InUnitExist.Count or the
				// indexer throws.
				SelectedInUnitId = InUnitExist[(int)InUnitSlider.Value] + 1;
			}
			// 自動切替ボタンを再登録。
			if (AutoChangeButton != null)
			{
				// Any manual Up/Down move rebinds the button content to resource UI02_0870. It
				// also restamps autostart with the current time and sets f_auto false. The same
				// block appears in TabControl_SelectionChanged for tabs other than index 2.
				var bind = new System.Windows.Data.Binding();
				bind.Source = ResourceService.Current;
				bind.Mode = System.Windows.Data.BindingMode.OneWay;
				bind.Path = new PropertyPath("Resources.UI02_0870");
				this.AutoChangeButton.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bind);
				autostart = DateTime.Now;
				f_auto = false;
			}
		}
		#region ISystemConfigPage member

		public bool SystemConfigTab
		{
			// Each of the three interface properties maps straight to IsSelected of one tab item.
			// Setting one to true makes the TabControl select that tab and raise its
			// SelectionChanged.
			get { return this.Tab_SysConDi_Co.IsSelected; }
			set { this.Tab_SysConDi_Co.IsSelected = value; }
		}
		public bool SycleSystemTab
		{
			get { return this.Tab_SysConDi_RefCy.IsSelected; }
			set { this.Tab_SysConDi_RefCy.IsSelected = value; }
		}
		public bool DataSystemTab
		{
			get { return this.Tab_CyRefDi_Sys.IsSelected; }
			set { this.Tab_CyRefDi_Sys.IsSelected = value; }
		}
		#endregion ISystemConfigPage member

		private static UnitStatusClass createEmptyUnitStatusClass(System.Collections.ObjectModel.ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList,
		                                                          System.Collections.ObjectModel.ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList,
		                                                          System.Collections.ObjectModel.ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList,
		                                                          System.Collections.ObjectModel.ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList)
		{
			// Creates a UnitStatusClass with one blank outdoor entry per number 1 to 5 and one
			// blank indoor entry per number 1 to 128. It also appends a button-info and a
			// cycle-info wrapper for each entry to the four collections passed in. The collections
			// are appended to, not cleared, so they end up with exactly 5 and 128 new items only
			// if they start empty.
			UnitStatusClass u = new UnitStatusClass();
			for (int i = 1; i <= 5; i++)
			{
				OutDoorUnitClass outS = new OutDoorUnitClass();
				outS.No = i;
				u.OutDoorData_set(outS);
				// Each entry is stored first and then read back by its No, so both wrappers wrap
				// what UnitStatusClass returns for that number, not the local outS object.
				bindOutUnitButtonInfoList.Add(new OutUnitButtonInfo(u.OutDoorData_get(outS.No.Value)));
				bindOutUnitCycleInfoList.Add(new OutUnitCycleInfo(u.OutDoorData_get(outS.No.Value)));
			}
			// Indoor numbering runs 1 to 128, matching the one-based ids that InDoorData_get takes
			// elsewhere on this page.
			for (int i = 1; i <= 128; i++)
			{
				InDoorUnitClass inS = new InDoorUnitClass();
				inS.No = i;
				u.InDoorData_set(inS);
				bindInUnitButtonInfoList.Add(new InUnitButtonInfo(u.InDoorData_get(inS.No.Value)));
				bindInUnitCycleInfoList.Add(new InUnitCycleInfo(u.InDoorData_get(inS.No.Value)));
			}
			return u;
		}
		// tabControl - overwrite
		private void TabControl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			TabControl tab = (TabControl)sender;
			// The timer is stopped on every tab change and restarted only when the tab at index 2
			// is selected, so it never runs while another tab is showing.
			FanTimer.Stop();
			if (tab.SelectedIndex == 2)
			{
				FanTimer.Start();

				// 室内ユニットの詳細情報が選択されていない時（空の時）に、室内ユニットの詳細情報を表示するように、IDを設定。
				if (SelectedInUnitId == 0 || UnitDataSet[SelectedId].InDoorData_get(SelectedInUnitId).IsValid != true)
				{
					// Runs when the indoor id is 0 or points at an entry that is not valid. It
					// picks the lowest valid unit number and refreshes the detail view. If no unit
					// 1 to 128 is valid, SelectedInUnitId stays as it was and InUnitDetailUpdate
					// is not called.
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
				// 室内ユニットが有る場合は室内ユニット詳細情報に表示 
				for (int i = 0; i < InUnitExist.Count; i++)
				{
					// Moves the slider to the position whose stored zero-based index equals the
					// one-based id minus one. This is the inverse of the Up/Down mapping. If the
					// id is not in InUnitExist, the slider stays where it is.
					if (InUnitExist[i] == SelectedInUnitId - 1)
					{
						InUnitSlider.Value = i;
						break;
					}
				}
				// 外調ユニットの詳細情報が選択されていない時（空の時）に、外調ユニットの詳細情報を表示するように、IDを設定。
				if (SelectedOutUnitId == 0 || UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId).IsValid != true)
				{
					// Same fallback for outdoor units 1 to 5. When a valid unit is found, the
					// combo index is set to id - 1, and the else branch below does the same for an
					// already valid id. Setting SelectedIndex raises the combo's SelectionChanged,
					// which reaches OutUnit_Select_Combo_SelectionChanged once Grid_Loaded has
					// subscribed it.
					for (int i = 0; i < 5 ; i++)
					{
						if (UnitDataSet[SelectedId].OutDoorData_get(i + 1).IsValid == true)
						{
							SelectedOutUnitId = i + 1;
							OutUnitDetailUpdate();
							// 外調選択ボックスのIndexも変わるので変更を反映する
							OutUnit_Select_Combo.SelectedIndex = SelectedOutUnitId - 1;
							break;
						}
					}
				}
				else
				{
					// 外調ユニットの情報が選択されている場合、選択ボックスのIndexを反映する。
					OutUnit_Select_Combo.SelectedIndex = SelectedOutUnitId - 1;
				}
			}
			else {
				// ボタンが残ってるので消す。
				if (AutoChangeButton != null)
				{
					// When leaving tab index 2, this restores the button text and auto-change
					// state in the same way as InUnitBottunUpDown does.
					var bind = new System.Windows.Data.Binding();
					bind.Source = ResourceService.Current;
					bind.Mode = System.Windows.Data.BindingMode.OneWay;
					bind.Path = new PropertyPath("Resources.UI02_0870");
					this.AutoChangeButton.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bind);
					autostart = DateTime.Now;
					f_auto = false;
				}
			}
			// The new tab index is recorded after all handling, whichever branch ran.
			Tab_Select_0 = tab.SelectedIndex;
		}
		//  外調表示UIの初期化処理
		private void Grid_Loaded(object sender, RoutedEventArgs e)
		{
			// Binds the Visibility of combo items 1 to 5 one-way to COMBOITEM on the cycle-info
			// entries 0 to 4. BindOutUnitCycleInfoList must already hold at least 5 entries when
			// the grid loads, as it does after createEmptyUnitStatusClass.
			var bind = new System.Windows.Data.Binding();
			bind.Source = BindOutUnitCycleInfoList[0];
			bind.Path = new PropertyPath("COMBOITEM");
			bind.Mode = System.Windows.Data.BindingMode.OneWay;
			this.ComboItem1.SetBinding(UIElement.VisibilityProperty, bind);

			var bind2 = new System.Windows.Data.Binding();
			bind2.Source = BindOutUnitCycleInfoList[1];
			bind2.Path = new PropertyPath("COMBOITEM");
			bind2.Mode = System.Windows.Data.BindingMode.OneWay;
			this.ComboItem2.SetBinding(UIElement.VisibilityProperty, bind2);

			var bind3 = new System.Windows.Data.Binding();
			bind3.Source = BindOutUnitCycleInfoList[2];
			bind3.Path = new PropertyPath("COMBOITEM");
			bind3.Mode = System.Windows.Data.BindingMode.OneWay;
			this.ComboItem3.SetBinding(UIElement.VisibilityProperty, bind3);

			var bind4 = new System.Windows.Data.Binding();
			bind4.Source = BindOutUnitCycleInfoList[3];
			bind4.Path = new PropertyPath("COMBOITEM");
			bind4.Mode = System.Windows.Data.BindingMode.OneWay;
			this.ComboItem4.SetBinding(UIElement.VisibilityProperty, bind4);

			var bind5 = new System.Windows.Data.Binding();
			bind5.Source = BindOutUnitCycleInfoList[4];
			bind5.Path = new PropertyPath("COMBOITEM");
			bind5.Mode = System.Windows.Data.BindingMode.OneWay;
			this.ComboItem5.SetBinding(UIElement.VisibilityProperty, bind5);

			// Tab3：初期表示処理
			Tab3_Disp();

			// The handler is attached after Tab3_Disp, so selection changes made during the
			// initial display do not reach OutUnit_Select_Combo_SelectionChanged.
			OutUnit_Select_Combo.SelectionChanged += OutUnit_Select_Combo_SelectionChanged;

		}
		//  外調表示コントロール押下時の更新処理
		//  選択インデックス変更
		private void UpdateSystemDataDispInfo()
		{
			// SelectedIndex is -1 when the combo box has no selection. In that case the first
			// outdoor entry is shown. For example, index -1 becomes 0, which is outdoor unit No 1,
			// while index 2 shows unit No 3.
			int indexNum = OutUnit_Select_Combo.SelectedIndex;
			if( indexNum == -1 ) indexNum = 0;

			// Copies every image, name and value property of the chosen outdoor cycle entry onto
			// the single bindSystemDataDispInfo object, so that one object always reflects exactly
			// one outdoor unit. A property left out of this list would keep the previous unit's
			// value after the selection changes.
			bindSystemDataDispInfo.BASE_Image = BindOutUnitCycleInfoList[indexNum].BASE_Image;
			bindSystemDataDispInfo.OUTUNIT_HP_Name = BindOutUnitCycleInfoList[indexNum].OUTUNIT_HP_Name;
			bindSystemDataDispInfo.OUTUNIT_HP_Num = BindOutUnitCycleInfoList[indexNum].OUTUNIT_HP_Num;
			bindSystemDataDispInfo.OUTUNIT_CHECKCODE_Name = BindOutUnitCycleInfoList[indexNum].OUTUNIT_CHECKCODE_Name;
			bindSystemDataDispInfo.OUTUNIT_CHECKCODE_Num = BindOutUnitCycleInfoList[indexNum].OUTUNIT_CHECKCODE_Num;
			bindSystemDataDispInfo.OUTUNIT_NORTICECODE_Name = BindOutUnitCycleInfoList[indexNum].OUTUNIT_NORTICECODE_Name;
			bindSystemDataDispInfo.OUTUNIT_NORTICECODE_Num = BindOutUnitCycleInfoList[indexNum].OUTUNIT_NORTICECODE_Num;
			bindSystemDataDispInfo.EXCHANGER_FanOut1_Image = BindOutUnitCycleInfoList[indexNum].EXCHANGER_FanOut1_Image;
			bindSystemDataDispInfo.EXCHANGER_FanOut2_Image = BindOutUnitCycleInfoList[indexNum].EXCHANGER_FanOut2_Image;
			bindSystemDataDispInfo.EXCHANGER2_1_Image = BindOutUnitCycleInfoList[indexNum].EXCHANGER2_1_Image;
			bindSystemDataDispInfo.EXCHANGER2_2_Image = BindOutUnitCycleInfoList[indexNum].EXCHANGER2_2_Image;
			bindSystemDataDispInfo.EXCHANGER4_1_Image = BindOutUnitCycleInfoList[indexNum].EXCHANGER4_1_Image;
			bindSystemDataDispInfo.EXCHANGER4_2_Image = BindOutUnitCycleInfoList[indexNum].EXCHANGER4_2_Image;
			bindSystemDataDispInfo.EXCHANGER4_3_Image = BindOutUnitCycleInfoList[indexNum].EXCHANGER4_3_Image;
			bindSystemDataDispInfo.CMP1_1_Image = BindOutUnitCycleInfoList[indexNum].CMP1_1_Image;
			bindSystemDataDispInfo.CMP1_2_Image = BindOutUnitCycleInfoList[indexNum].CMP1_2_Image;
			bindSystemDataDispInfo.CMP2_2_Image = BindOutUnitCycleInfoList[indexNum].CMP2_2_Image;
			bindSystemDataDispInfo.FOURWAY_Image = BindOutUnitCycleInfoList[indexNum].FOURWAY_Image;
			bindSystemDataDispInfo.TO_Name = BindOutUnitCycleInfoList[indexNum].TO_Name;
			bindSystemDataDispInfo.TO_Num = BindOutUnitCycleInfoList[indexNum].TO_Num;
			bindSystemDataDispInfo.TL3_Name = BindOutUnitCycleInfoList[indexNum].TL3_Name;
			bindSystemDataDispInfo.TL3_Num = BindOutUnitCycleInfoList[indexNum].TL3_Num;
			bindSystemDataDispInfo.PMV4_Name = BindOutUnitCycleInfoList[indexNum].PMV4_Name;
			bindSystemDataDispInfo.PMV4_Num = BindOutUnitCycleInfoList[indexNum].PMV4_Num;
			bindSystemDataDispInfo.TS3_Name = BindOutUnitCycleInfoList[indexNum].TS3_Name;
			bindSystemDataDispInfo.TS3_Num = BindOutUnitCycleInfoList[indexNum].TS3_Num;
			bindSystemDataDispInfo.TL1_Name = BindOutUnitCycleInfoList[indexNum].TL1_Name;
			bindSystemDataDispInfo.TL1_Num = BindOutUnitCycleInfoList[indexNum].TL1_Num;
			bindSystemDataDispInfo.TL2_Name = BindOutUnitCycleInfoList[indexNum].TL2_Name;
			bindSystemDataDispInfo.TL2_Num = BindOutUnitCycleInfoList[indexNum].TL2_Num;
			bindSystemDataDispInfo.TL2_2_Name = BindOutUnitCycleInfoList[indexNum].TL2_2_Name;
			bindSystemDataDispInfo.TL2_2_Num = BindOutUnitCycleInfoList[indexNum].TL2_2_Num;
			bindSystemDataDispInfo.PMV1_Name = BindOutUnitCycleInfoList[indexNum].PMV1_Name;
			bindSystemDataDispInfo.PMV1_Num = BindOutUnitCycleInfoList[indexNum].PMV1_Num;
			bindSystemDataDispInfo.PMV2_Name = BindOutUnitCycleInfoList[indexNum].PMV2_Name;
			bindSystemDataDispInfo.PMV2_Num = BindOutUnitCycleInfoList[indexNum].PMV2_Num;
			bindSystemDataDispInfo.PMV3_Name = BindOutUnitCycleInfoList[indexNum].PMV3_Name;
			bindSystemDataDispInfo.PMV3_Num = BindOutUnitCycleInfoList[indexNum].PMV3_Num;
			bindSystemDataDispInfo.FAN_Name = BindOutUnitCycleInfoList[indexNum].FAN_Name;
			bindSystemDataDispInfo.FAN1_Num = BindOutUnitCycleInfoList[indexNum].FAN1_Num;
			bindSystemDataDispInfo.TE1_Name = BindOutUnitCycleInfoList[indexNum].TE1_Name;
			bindSystemDataDispInfo.TE1_Num = BindOutUnitCycleInfoList[indexNum].TE1_Num;
			bindSystemDataDispInfo.TE2_Name = BindOutUnitCycleInfoList[indexNum].TE2_Name;
			bindSystemDataDispInfo.TE2_Num = BindOutUnitCycleInfoList[indexNum].TE2_Num;
			bindSystemDataDispInfo.TE3_Name = BindOutUnitCycleInfoList[indexNum].TE3_Name;
			bindSystemDataDispInfo.TE3_Num = BindOutUnitCycleInfoList[indexNum].TE3_Num;
			bindSystemDataDispInfo.TG1_Name = BindOutUnitCycleInfoList[indexNum].TG1_Name;
			bindSystemDataDispInfo.TG1_Num = BindOutUnitCycleInfoList[indexNum].TG1_Num;
			bindSystemDataDispInfo.TG2_Name = BindOutUnitCycleInfoList[indexNum].TG2_Name;
			bindSystemDataDispInfo.TG2_Num = BindOutUnitCycleInfoList[indexNum].TG2_Num;
			bindSystemDataDispInfo.TG3_Name = BindOutUnitCycleInfoList[indexNum].TG3_Name;
			bindSystemDataDispInfo.TG3_Num = BindOutUnitCycleInfoList[indexNum].TG3_Num;
			bindSystemDataDispInfo.TS1_Name = BindOutUnitCycleInfoList[indexNum].TS1_Name;
			bindSystemDataDispInfo.TS1_Num = BindOutUnitCycleInfoList[indexNum].TS1_Num;
			bindSystemDataDispInfo.FOURWAY_Name = BindOutUnitCycleInfoList[indexNum].FOURWAY_Name;
			bindSystemDataDispInfo.FOURWAY_Num = BindOutUnitCycleInfoList[indexNum].FOURWAY_Num;
			bindSystemDataDispInfo.PS_Name = BindOutUnitCycleInfoList[indexNum].PS_Name;
			bindSystemDataDispInfo.PS_Num = BindOutUnitCycleInfoList[indexNum].PS_Num;
			bindSystemDataDispInfo.PD_Name = BindOutUnitCycleInfoList[indexNum].PD_Name;
			bindSystemDataDispInfo.PD_Num = BindOutUnitCycleInfoList[indexNum].PD_Num;
			bindSystemDataDispInfo.SV3D_Name = BindOutUnitCycleInfoList[indexNum].SV3D_Name;
			bindSystemDataDispInfo.SV3D_Num = BindOutUnitCycleInfoList[indexNum].SV3D_Num;
			bindSystemDataDispInfo.SV3F_Name = BindOutUnitCycleInfoList[indexNum].SV3F_Name;
			bindSystemDataDispInfo.SV3F_Num = BindOutUnitCycleInfoList[indexNum].SV3F_Num;
			bindSystemDataDispInfo.SV5B_Name = BindOutUnitCycleInfoList[indexNum].SV5B_Name;
			bindSystemDataDispInfo.SV5B_Num = BindOutUnitCycleInfoList[indexNum].SV5B_Num;
			bindSystemDataDispInfo.HP1_Name = BindOutUnitCycleInfoList[indexNum].HP1_Name;
			bindSystemDataDispInfo.HP1_Num = BindOutUnitCycleInfoList[indexNum].HP1_Num;
			bindSystemDataDispInfo.HP2_Name = BindOutUnitCycleInfoList[indexNum].HP2_Name;
			bindSystemDataDispInfo.HP2_Num = BindOutUnitCycleInfoList[indexNum].HP2_Num;
			bindSystemDataDispInfo.TD1_Name = BindOutUnitCycleInfoList[indexNum].TD1_Name;
			bindSystemDataDispInfo.TD1_Num = BindOutUnitCycleInfoList[indexNum].TD1_Num;
			bindSystemDataDispInfo.TD2_Name = BindOutUnitCycleInfoList[indexNum].TD2_Name;
			bindSystemDataDispInfo.TD2_Num = BindOutUnitCycleInfoList[indexNum].TD2_Num;
			bindSystemDataDispInfo.SV41_1_Name = BindOutUnitCycleInfoList[indexNum].SV41_1_Name;
			bindSystemDataDispInfo.SV41_1_Num = BindOutUnitCycleInfoList[indexNum].SV41_1_Num;
			bindSystemDataDispInfo.SV41_2_Name = BindOutUnitCycleInfoList[indexNum].SV41_2_Name;
			bindSystemDataDispInfo.SV41_2_Num = BindOutUnitCycleInfoList[indexNum].SV41_2_Num;
			bindSystemDataDispInfo.SV42_2_Name = BindOutUnitCycleInfoList[indexNum].SV42_2_Name;
			bindSystemDataDispInfo.SV42_2_Num = BindOutUnitCycleInfoList[indexNum].SV42_2_Num;
			bindSystemDataDispInfo.CMP1_1_Name = BindOutUnitCycleInfoList[indexNum].CMP1_1_Name;
			bindSystemDataDispInfo.CMP1_1_Num = BindOutUnitCycleInfoList[indexNum].CMP1_1_Num;
			bindSystemDataDispInfo.CMP1_2_Name = BindOutUnitCycleInfoList[indexNum].CMP1_2_Name;
			bindSystemDataDispInfo.CMP1_2_Num = BindOutUnitCycleInfoList[indexNum].CMP1_2_Num;
			bindSystemDataDispInfo.CMP2_2_Name = BindOutUnitCycleInfoList[indexNum].CMP2_2_Name;
			bindSystemDataDispInfo.CMP2_2_Num = BindOutUnitCycleInfoList[indexNum].CMP2_2_Num;
			bindSystemDataDispInfo.TK1_1_Name = BindOutUnitCycleInfoList[indexNum].TK1_1_Name;
			bindSystemDataDispInfo.TK1_1_Num = BindOutUnitCycleInfoList[indexNum].TK1_1_Num;
			bindSystemDataDispInfo.TK1_2_Name = BindOutUnitCycleInfoList[indexNum].TK1_2_Name;
			bindSystemDataDispInfo.TK1_2_Num = BindOutUnitCycleInfoList[indexNum].TK1_2_Num;
			bindSystemDataDispInfo.TK2_2_Name = BindOutUnitCycleInfoList[indexNum].TK2_2_Name;
			bindSystemDataDispInfo.TK2_2_Num = BindOutUnitCycleInfoList[indexNum].TK2_2_Num;
			// The unit number is copied last, together with the data above, so the display
			// object's number matches the rest of its fields once this method returns.
			bindSystemDataDispInfo.OUTUNITNUM = BindOutUnitCycleInfoList[indexNum].OUTUNITNUM;
		}
	}
}

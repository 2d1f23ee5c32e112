/*
 * Drives the tabbed views of the system configuration page. Clicking the cycle switch flips every
 * outdoor and indoor cycle label between live values and item names. The up/down buttons step
 * through existing indoor units by way of a slider. A tab change restarts the fan timer and picks
 * valid units for the detail tab. A static helper builds a status set holding 5 outdoor and 128
 * indoor entries and fills the bound lists that the other methods index by position, where list
 * index i is unit number i+1. The selected outdoor unit's cycle data is copied into the object the
 * system data view binds to.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage.xaml の相互作用ロジック
    /// </summary>
#pragma warning disable CS0108 // メンバーは継承されたメンバーを非表示にします。new キーワードがありません
    public partial class SystemConfigPage_smms_mini : Page, ISystemConfigPage
#pragma warning restore CS0108 // メンバーは継承されたメンバーを非表示にします。new キーワードがありません
    {
        /// <summary>
        /// Returns true as soon as one button in Tab2_In_Button is checked. IsChecked is a nullable
        /// bool, so a null (indeterminate) state counts as unchecked, and an empty list gives
        /// false.
        /// </summary>
        private bool Tab2_In_ButtonSelectedCheck()
        {
            bool omoteura_flag = false;
            for (int i = 0; i < Tab2_In_Button.Count; i++)
            {
                if (Tab2_In_Button[i].IsChecked == true)
                {
                    omoteura_flag = true;
                    break;
                }
            }
            return omoteura_flag;
        }

        /// <summary>
        /// Gives the same any-checked test over InUnits through List.Exists. Null IsChecked counts
        /// as unchecked, and an empty list returns false.
        /// </summary>
        private bool InUnitSelectedCheck()
        {
            return InUnits.Exists(button => button.IsChecked == true);
        }

        /// <summary>
        /// Alternates the cycle tab between values and names on each click. f_CycleSW decides which
        /// branch runs and is inverted at the end, so the next click takes the other branch.
        /// </summary>
        private void Cycle_SW_Click(object sender, RoutedEventArgs e)
        {
            // The capacity label is chosen before branching but used only by the names branch. It
            // is "HP" by default; the NA region shows "Ton" when capacityWeightUnit is Ton and
            // "kBtu" for any other unit.
            string sHp = "HP";
            if (m_cmnInfo.Region == "NA")
            {
                if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                {
                    sHp = "Ton";
                }
                else
                {
                    sHp = "kBtu";
                }
            }
            if (f_CycleSW)
            {
                // Uses fixed counts of 5 outdoor and 128 indoor units, matching the entries
                // createEmptyUnitStatusClass adds. Each label array and BindOutUnitCycleInfoList
                // must hold at least that many items.
                for (int i = 0; i < 5; i++)
                {
                    // Fan and HP have no separate _Num label here. The names branch writes fixed
                    // text into Tab2_Out_Fan1_1_Num and Tab2_Out_HP_Num themselves, so their
                    // values must be restored from the bound cycle info.
                    Tab2_Out_Fan1_1_Num[i].Content = BindOutUnitCycleInfoList[i].FAN1_Num;
                    Tab2_Out_TL1[i].Content = Tab2_Out_TL1_Num[i].Content;
                    Tab2_Out_TE1[i].Content = Tab2_Out_TE1_Num[i].Content;
                    Tab2_Out_HP_Num[i].Content = BindOutUnitCycleInfoList[i].HP_Num;
                    Tab2_Out_PMV1[i].Content = Tab2_Out_PMV1_Num[i].Content;
                    Tab2_Out_PD[i].Content = Tab2_Out_PD_Num[i].Content;
                    Tab2_Out_4WV[i].Content = Tab2_Out_4WV_Num[i].Content;
                    Tab2_Out_TS1[i].Content = Tab2_Out_TS1_Num[i].Content;
                    Tab2_Out_PS[i].Content = Tab2_Out_PS_Num[i].Content;
                    Tab2_Out_TD1_1[i].Content = Tab2_Out_TD1_1_Num[i].Content;
                    Tab2_Out_SV41_1[i].Content = Tab2_Out_SV41_1_Num[i].Content;
                    Tab2_Out_SV2[i].Content = Tab2_Out_SV2_Num[i].Content;
                    Tab2_Out_SV6[i].Content = Tab2_Out_SV6_Num[i].Content;
                    Tab2_Out_To[i].Content = Tab2_Out_To_Num[i].Content;
                }
                for (int i = 0; i < 128; i++)
                {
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
                    // Joins operation and request values with one space. A null Content becomes an
                    // empty string, so "A" with a null request shows "A ".
                    this.Tab2_In_OpeReq[i].Content = this.Tab2_In_Ope_Num[i].Content?.ToString() + " " + this.Tab2_In_Req_Num[i].Content?.ToString();
                    // In value mode both sensor labels are collapsed and the sensor image is shown
                    // instead. The names branch below reverses all three.
                    this.Tab2_In_Refrigerantsensor1[i].Visibility = System.Windows.Visibility.Collapsed;
                    this.Tab2_In_Refrigerantsensor2[i].Visibility = System.Windows.Visibility.Collapsed;
                    this.Tab2_In_Refrigerantsensor_Image[i].Visibility = System.Windows.Visibility.Visible;
                }
            }
            else
            {
                for (int n = 0; n < 5; n++)
                {
                    // The display labels receive either a fixed text, a _Name label's content, or
                    // the capacity label from sHp. TO and Fan are written as literal text.
                    Tab2_Out_Fan1_1_Num[n].Content = "Fan";
                    Tab2_Out_TL1[n].Content = Tab2_Out_TL1_Name[n].Content;
                    Tab2_Out_TE1[n].Content = Tab2_Out_TE1_Name[n].Content;
                    Tab2_Out_HP_Num[n].Content = sHp;
                    Tab2_Out_PMV1[n].Content = Tab2_Out_PMV1_Name[n].Content;
                    Tab2_Out_PD[n].Content = Tab2_Out_PD_Name[n].Content;
                    Tab2_Out_4WV[n].Content = Tab2_Out_4WV_Name[n].Content;
                    Tab2_Out_TS1[n].Content = Tab2_Out_TS1_Name[n].Content;
                    Tab2_Out_PS[n].Content = Tab2_Out_PS_Name[n].Content;
                    Tab2_Out_TD1_1[n].Content = Tab2_Out_TD1_1_Name[n].Content;
                    Tab2_Out_SV41_1[n].Content = Tab2_Out_SV41_1_Name[n].Content;
                    Tab2_Out_SV2[n].Content = Tab2_Out_SV2_Name[n].Content;
                    Tab2_Out_SV6[n].Content = Tab2_Out_SV6_Name[n].Content;
                    Tab2_Out_To[n].Content = "TO";
                }
                for (int n = 0; n < 128; n++)
                {
                    // The number column shows the unit number in both modes, so it is copied the
                    // same way in each branch.
                    Tab2_In_No[n].Content = Tab2_In_No_Num[n].Content;
                    // Kind and type labels pick Japanese or English text from IsJapanese. Every
                    // other name is the same in both languages.
                    Tab2_In_KindInfo[n].Content = m_cmnInfo.IsJapanese ? "種別情報" : "Kind Info";
                    Tab2_In_TypeInfo[n].Content = m_cmnInfo.IsJapanese ? "形態情報" : "Type Info";
                    Tab2_In_PMV[n].Content = "PMV";
                    Tab2_In_TC1[n].Content = "TC1";
                    Tab2_In_TC2[n].Content = "TC2";
                    Tab2_In_TCJ[n].Content = "TCJ";
                    Tab2_In_TA[n].Content = "TA";
                    Tab2_In_TF[n].Content = "TF";
                    Tab2_In_HP[n].Content = sHp;
                    Tab2_In_Fan[n].Content = "FAN";
                    this.Tab2_In_OpeReq[n].Content = "Ope./Req. Cap.";
                    this.Tab2_In_Refrigerantsensor1[n].Visibility = System.Windows.Visibility.Visible;
                    this.Tab2_In_Refrigerantsensor2[n].Visibility = System.Windows.Visibility.Visible;
                    this.Tab2_In_Refrigerantsensor_Image[n].Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            // Flipping last means the branch above ran with the state from before the click. The
            // flag therefore says which mode the next click will show.
            f_CycleSW = !f_CycleSW;
        }


        /// <summary>
        /// Moves InUnitSlider one step for the down or up button. Any other sender leaves the
        /// slider where it is, yet still reselects the unit and resets auto mode.
        /// </summary>
        private void InUnitBottunUpDown(object sender, RoutedEventArgs e)
        {
            if (sender == InUnitDown)
            {
                InUnitSlider.Value--;
            }
            else if (sender == InUnitUp)
            {
                InUnitSlider.Value++;
            }
            // The slider value indexes InUnitExist, which holds zero-based unit numbers, so +1
            // gives the unit id. With InUnitExist {0, 3, 7} and the slider moved to 2,
            // SelectedInUnitId becomes 8. The slider range must keep the index inside the list.
            if (InUnitExist.Count > 0)
            {
                SelectedInUnitId = InUnitExist[(int)InUnitSlider.Value] + 1;
            }
            // Rebinds the auto-change button's content to resource UI02_0870 through
            // ResourceService.Current. It also stamps autostart with the current time and clears
            // f_auto, the same reset that TabControl_SelectionChanged does when another tab is
            // chosen.
            if (AutoChangeButton != null)
            {
                Binding Auto_StartBinding = new Binding();
                Auto_StartBinding.Source = ResourceService.Current;
                Auto_StartBinding.Mode = BindingMode.OneWay;
                Auto_StartBinding.Path = new PropertyPath("Resources.UI02_0870");
                AutoChangeButton.SetBinding(Button.ContentProperty, Auto_StartBinding);

                autostart = DateTime.Now;
                f_auto = false;
            }

        }

        /// <summary>
        /// Reads or sets whether the configuration tab item is selected. Setting true makes the
        /// TabControl switch to it.
        /// </summary>
        public bool SystemConfigTab
        {
            get { return this.Tab_SysConDi_Co.IsSelected; }
            set { this.Tab_SysConDi_Co.IsSelected = value; }
        }
        /// <summary>
        /// Reads or sets whether the refrigerant cycle tab item is selected.
        /// </summary>
        public bool SycleSystemTab
        {
            get { return this.Tab_SysConDi_RefCy.IsSelected; }
            set { this.Tab_SysConDi_RefCy.IsSelected = value; }
        }
        /// <summary>
        /// Reads or sets whether the system data tab item is selected.
        /// </summary>
        public bool DataSystemTab
        {
            get { return this.Tab_CyRefDi_Sys.IsSelected; }
            set { this.Tab_CyRefDi_Sys.IsSelected = value; }
        }

        /// <summary>
        /// Creates unit records numbered 1 to 5 (outdoor) and 1 to 128 (indoor) and stores each
        /// record in a new UnitStatusClass. Each wrapper is built from the record read back by
        /// number, not from the local object. The lists are appended to, not cleared, so they must
        /// start empty for list index i to mean unit i+1.
        /// </summary>
        private static UnitStatusClass createEmptyUnitStatusClass(ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList, ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList, ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList, ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList)
        {
            var unitStatusClass = new UnitStatusClass();

            for (var outIndex = 1; outIndex <= 5; outIndex++)
            {
                var data = new OutDoorUnitClass()
                {
                    No = outIndex
                };
                unitStatusClass.OutDoorData_set(data);
                bindOutUnitButtonInfoList.Add(new OutUnitButtonInfo(unitStatusClass.OutDoorData_get(data.No.Value)));
                bindOutUnitCycleInfoList.Add(new OutUnitCycleInfo(unitStatusClass.OutDoorData_get(data.No.Value)));
            }
            for (var inIndex = 1; inIndex <= 128; inIndex++)
            {
                var data = new InDoorUnitClass()
                {
                    No = inIndex
                };
                unitStatusClass.InDoorData_set(data);
                bindInUnitButtonInfoList.Add(new InUnitButtonInfo(unitStatusClass.InDoorData_get(data.No.Value)));
                bindInUnitCycleInfoList.Add(new InUnitCycleInfo(unitStatusClass.InDoorData_get(data.No.Value)));
            }
            return unitStatusClass;
        }

        /// <summary>
        /// Stops FanTimer on every tab change. It is started again only when the tab at index 2 is
        /// selected, so the timer runs only while that tab is shown.
        /// </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var tc = (TabControl)sender;
            FanTimer.Stop();

            if (tc.SelectedIndex == 2)
            {
                FanTimer.Start();

                // Keeps the current indoor unit if it is set and valid. Otherwise it takes the
                // lowest valid unit from 1 to 128 and refreshes the detail view. If none is valid,
                // SelectedInUnitId is left as it was. IsValid == true treats a null flag as
                // invalid.
                if (SelectedInUnitId == 0 || !(UnitDataSet[SelectedId].InDoorData_get(SelectedInUnitId).IsValid == true))
                {
                    for (var i = 0; i < 128; i++)
                    {
                        if (UnitDataSet[SelectedId].InDoorData_get(i + 1).IsValid == true)
                        {
                            SelectedInUnitId = i + 1;
                            InUnitDetailUpdate();
                            break;
                        }
                    }
                }
                // Moves the slider to the position of the selected unit in InUnitExist, whose
                // entries are zero-based, hence the -1. With SelectedInUnitId 8 and InUnitExist
                // {0, 3, 7}, the slider is set to 2. If the unit is not found, the slider is
                // unchanged.
                for (var i = 0; i < InUnitExist.Count; i++)
                {
                    if (InUnitExist[i] == SelectedInUnitId - 1)
                    {
                        InUnitSlider.Value = i;
                        break;
                    }
                }

                // Chooses the outdoor unit the same way over units 1 to 5. The combo index is the
                // unit id minus one, so combo items must be in unit order. If no outdoor unit is
                // valid, the combo selection is not touched.
                if (SelectedOutUnitId == 0 || !(UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId).IsValid == true))
                {
                    for (var i = 0; i < 5; i++)
                    {
                        if (UnitDataSet[SelectedId].OutDoorData_get(i + 1).IsValid == true)
                        {
                            SelectedOutUnitId = i + 1;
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
            else
            {
                // Leaving the tab at index 2 resets the auto-change button, autostart and f_auto
                // in the same way as the up/down buttons.
                if (AutoChangeButton != null)
                {
                    Binding Auto_StartBinding = new Binding();
                    Auto_StartBinding.Source = ResourceService.Current;
                    Auto_StartBinding.Mode = BindingMode.OneWay;
                    Auto_StartBinding.Path = new PropertyPath("Resources.UI02_0870");
                    AutoChangeButton.SetBinding(Button.ContentProperty, Auto_StartBinding);

                    autostart = DateTime.Now;
                    f_auto = false;
                }
            }

            // Records the newly selected tab index in Tab_Select_0 after all of the handling above
            // has run.
            Tab_Select_0 = tc.SelectedIndex;
        }

        /// <summary>
        /// Binds the visibility of ComboItem1 to ComboItem5 one-way to the COMBOITEM property of
        /// outdoor cycle entries 0 to 4. Each combo entry then appears or hides as that unit's info
        /// changes, which needs BindOutUnitCycleInfoList to hold five entries before load.
        /// </summary>
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            Binding ComboItem0_0Binding = new Binding();
            ComboItem0_0Binding.Source = BindOutUnitCycleInfoList[0];
            ComboItem0_0Binding.Path = new PropertyPath("COMBOITEM");
            ComboItem0_0Binding.Mode = BindingMode.OneWay;
            ComboItem1.SetBinding(UIElement.VisibilityProperty, ComboItem0_0Binding);

            Binding ComboItem1_0Binding = new Binding();
            ComboItem1_0Binding.Source = BindOutUnitCycleInfoList[1];
            ComboItem1_0Binding.Path = new PropertyPath("COMBOITEM");
            ComboItem1_0Binding.Mode = BindingMode.OneWay;
            ComboItem2.SetBinding(UIElement.VisibilityProperty, ComboItem1_0Binding);

            Binding ComboItem2_0Binding = new Binding();
            ComboItem2_0Binding.Source = BindOutUnitCycleInfoList[2];
            ComboItem2_0Binding.Path = new PropertyPath("COMBOITEM");
            ComboItem2_0Binding.Mode = BindingMode.OneWay;
            ComboItem3.SetBinding(UIElement.VisibilityProperty, ComboItem2_0Binding);

            Binding ComboItem3_0Binding = new Binding();
            ComboItem3_0Binding.Source = BindOutUnitCycleInfoList[3];
            ComboItem3_0Binding.Path = new PropertyPath("COMBOITEM");
            ComboItem3_0Binding.Mode = BindingMode.OneWay;
            ComboItem4.SetBinding(UIElement.VisibilityProperty, ComboItem3_0Binding);

            Binding ComboItem4_0Binding = new Binding();
            ComboItem4_0Binding.Source = BindOutUnitCycleInfoList[4];
            ComboItem4_0Binding.Path = new PropertyPath("COMBOITEM");
            ComboItem4_0Binding.Mode = BindingMode.OneWay;
            ComboItem5.SetBinding(UIElement.VisibilityProperty, ComboItem4_0Binding);

            // Tab3_Disp runs before the combo's SelectionChanged handler is attached. Any
            // selection change it causes therefore does not reach
            // OutUnit_Select_Combo_SelectionChanged.
            Tab3_Disp();
            this.OutUnit_Select_Combo.SelectionChanged += OutUnit_Select_Combo_SelectionChanged;
        }
        /// <summary>
        /// Copies the selected outdoor unit's cycle display properties into bindSystemDataDispInfo.
        /// The combo index is used directly as the list index, and -1 (no selection) falls back to
        /// the first unit.
        /// </summary>
        private void UpdateSystemDataDispInfo()
        {
            int index = this.OutUnit_Select_Combo.SelectedIndex;
            if (index == -1)
            {
                index = 0;
            }
            // Each line assigns the current value, so later changes in the cycle info do not show
            // until this method runs again. Images come first, then the unit header fields, then
            // name and value pairs for each sensor and valve.
            this.bindSystemDataDispInfo.BASE_Image = BindOutUnitCycleInfoList[index].BASE_Image;

            this.bindSystemDataDispInfo.OUTUNIT_HP_Name = BindOutUnitCycleInfoList[index].OUTUNIT_HP_Name;
            this.bindSystemDataDispInfo.OUTUNIT_HP_Num = BindOutUnitCycleInfoList[index].OUTUNIT_HP_Num;
            this.bindSystemDataDispInfo.OUTUNIT_CHECKCODE_Name = BindOutUnitCycleInfoList[index].OUTUNIT_CHECKCODE_Name;
            this.bindSystemDataDispInfo.OUTUNIT_CHECKCODE_Num = BindOutUnitCycleInfoList[index].OUTUNIT_CHECKCODE_Num;
            this.bindSystemDataDispInfo.OUTUNIT_NORTICECODE_Name = BindOutUnitCycleInfoList[index].OUTUNIT_NORTICECODE_Name;
            this.bindSystemDataDispInfo.OUTUNIT_NORTICECODE_Num = BindOutUnitCycleInfoList[index].OUTUNIT_NORTICECODE_Num;
            this.bindSystemDataDispInfo.EXCHANGER_FanOut1_Image = BindOutUnitCycleInfoList[index].EXCHANGER_FanOut1_Image;
            this.bindSystemDataDispInfo.EXCHANGER_FanOut2_Image = BindOutUnitCycleInfoList[index].EXCHANGER_FanOut2_Image;
            this.bindSystemDataDispInfo.EXCHANGER2_1_Image = BindOutUnitCycleInfoList[index].EXCHANGER2_1_Image;
            this.bindSystemDataDispInfo.EXCHANGER2_2_Image = BindOutUnitCycleInfoList[index].EXCHANGER2_2_Image;
            this.bindSystemDataDispInfo.EXCHANGER4_1_Image = BindOutUnitCycleInfoList[index].EXCHANGER4_1_Image;
            this.bindSystemDataDispInfo.EXCHANGER4_2_Image = BindOutUnitCycleInfoList[index].EXCHANGER4_2_Image;
            this.bindSystemDataDispInfo.EXCHANGER4_3_Image = BindOutUnitCycleInfoList[index].EXCHANGER4_3_Image;
            this.bindSystemDataDispInfo.CMP1_1_Image = BindOutUnitCycleInfoList[index].CMP1_1_Image;
            this.bindSystemDataDispInfo.CMP1_2_Image = BindOutUnitCycleInfoList[index].CMP1_2_Image;
            this.bindSystemDataDispInfo.CMP2_2_Image = BindOutUnitCycleInfoList[index].CMP2_2_Image;
            this.bindSystemDataDispInfo.FOURWAY_Image = BindOutUnitCycleInfoList[index].FOURWAY_Image;
            this.bindSystemDataDispInfo.EXCHANGER_SD_Line_Image = BindOutUnitCycleInfoList[index].EXCHANGER_SD_Line_Image;

            this.bindSystemDataDispInfo.TO_Name = BindOutUnitCycleInfoList[index].TO_Name;
            this.bindSystemDataDispInfo.TO_Num = BindOutUnitCycleInfoList[index].TO_Num;
            this.bindSystemDataDispInfo.TL3_Name = BindOutUnitCycleInfoList[index].TL3_Name;
            this.bindSystemDataDispInfo.TL3_Num = BindOutUnitCycleInfoList[index].TL3_Num;
            this.bindSystemDataDispInfo.PMV4_Name = BindOutUnitCycleInfoList[index].PMV4_Name;
            this.bindSystemDataDispInfo.PMV4_Num = BindOutUnitCycleInfoList[index].PMV4_Num;
            this.bindSystemDataDispInfo.TS3_Name = BindOutUnitCycleInfoList[index].TS3_Name;
            this.bindSystemDataDispInfo.TS3_Num = BindOutUnitCycleInfoList[index].TS3_Num;
            this.bindSystemDataDispInfo.TL1_Name = BindOutUnitCycleInfoList[index].TL1_Name;
            this.bindSystemDataDispInfo.TL1_Num = BindOutUnitCycleInfoList[index].TL1_Num;
            this.bindSystemDataDispInfo.TL2_Name = BindOutUnitCycleInfoList[index].TL2_Name;
            this.bindSystemDataDispInfo.TL2_Num = BindOutUnitCycleInfoList[index].TL2_Num;
            this.bindSystemDataDispInfo.TL2_2_Name = BindOutUnitCycleInfoList[index].TL2_2_Name;
            this.bindSystemDataDispInfo.TL2_2_Num = BindOutUnitCycleInfoList[index].TL2_2_Num;
            this.bindSystemDataDispInfo.PMV1_Name = BindOutUnitCycleInfoList[index].PMV1_Name;
            this.bindSystemDataDispInfo.PMV1_Num = BindOutUnitCycleInfoList[index].PMV1_Num;
            this.bindSystemDataDispInfo.PMV2_Name = BindOutUnitCycleInfoList[index].PMV2_Name;
            this.bindSystemDataDispInfo.PMV2_Num = BindOutUnitCycleInfoList[index].PMV2_Num;
            this.bindSystemDataDispInfo.PMV3_Name = BindOutUnitCycleInfoList[index].PMV3_Name;
            this.bindSystemDataDispInfo.PMV3_Num = BindOutUnitCycleInfoList[index].PMV3_Num;
            this.bindSystemDataDispInfo.FAN_Name = BindOutUnitCycleInfoList[index].FAN_Name;
            this.bindSystemDataDispInfo.FAN1_Num = BindOutUnitCycleInfoList[index].FAN1_Num;
            this.bindSystemDataDispInfo.TE1_Name = BindOutUnitCycleInfoList[index].TE1_Name;
            this.bindSystemDataDispInfo.TE1_Num = BindOutUnitCycleInfoList[index].TE1_Num;
            this.bindSystemDataDispInfo.TE2_Name = BindOutUnitCycleInfoList[index].TE2_Name;
            this.bindSystemDataDispInfo.TE2_Num = BindOutUnitCycleInfoList[index].TE2_Num;
            this.bindSystemDataDispInfo.TE3_Name = BindOutUnitCycleInfoList[index].TE3_Name;
            this.bindSystemDataDispInfo.TE3_Num = BindOutUnitCycleInfoList[index].TE3_Num;
            this.bindSystemDataDispInfo.TG1_Name = BindOutUnitCycleInfoList[index].TG1_Name;
            this.bindSystemDataDispInfo.TG1_Num = BindOutUnitCycleInfoList[index].TG1_Num;
            this.bindSystemDataDispInfo.TG2_Name = BindOutUnitCycleInfoList[index].TG2_Name;
            this.bindSystemDataDispInfo.TG2_Num = BindOutUnitCycleInfoList[index].TG2_Num;
            this.bindSystemDataDispInfo.TG3_Name = BindOutUnitCycleInfoList[index].TG3_Name;
            this.bindSystemDataDispInfo.TG3_Num = BindOutUnitCycleInfoList[index].TG3_Num;
            this.bindSystemDataDispInfo.TS1_Name = BindOutUnitCycleInfoList[index].TS1_Name;
            this.bindSystemDataDispInfo.TS1_Num = BindOutUnitCycleInfoList[index].TS1_Num;
            this.bindSystemDataDispInfo.FOURWAY_Name = BindOutUnitCycleInfoList[index].FOURWAY_Name;
            this.bindSystemDataDispInfo.FOURWAY_Num = BindOutUnitCycleInfoList[index].FOURWAY_Num;
            this.bindSystemDataDispInfo.PS_Name = BindOutUnitCycleInfoList[index].PS_Name;
            this.bindSystemDataDispInfo.PS_Num = BindOutUnitCycleInfoList[index].PS_Num;
            this.bindSystemDataDispInfo.PD_Name = BindOutUnitCycleInfoList[index].PD_Name;
            this.bindSystemDataDispInfo.PD_Num = BindOutUnitCycleInfoList[index].PD_Num;
            this.bindSystemDataDispInfo.SV2_Name = BindOutUnitCycleInfoList[index].SV2_Name;
            this.bindSystemDataDispInfo.SV2_Num = BindOutUnitCycleInfoList[index].SV2_Num;
            this.bindSystemDataDispInfo.SV6_Name = BindOutUnitCycleInfoList[index].SV6_Name;
            this.bindSystemDataDispInfo.SV6_Num = BindOutUnitCycleInfoList[index].SV6_Num;
            this.bindSystemDataDispInfo.HP1_Name = BindOutUnitCycleInfoList[index].HP1_Name;
            this.bindSystemDataDispInfo.HP1_Num = BindOutUnitCycleInfoList[index].HP1_Num;
            this.bindSystemDataDispInfo.HP2_Name = BindOutUnitCycleInfoList[index].HP2_Name;
            this.bindSystemDataDispInfo.HP2_Num = BindOutUnitCycleInfoList[index].HP2_Num;
            this.bindSystemDataDispInfo.TD1_Name = BindOutUnitCycleInfoList[index].TD1_Name;
            this.bindSystemDataDispInfo.TD1_Num = BindOutUnitCycleInfoList[index].TD1_Num;
            this.bindSystemDataDispInfo.TD2_Name = BindOutUnitCycleInfoList[index].TD2_Name;
            this.bindSystemDataDispInfo.TD2_Num = BindOutUnitCycleInfoList[index].TD2_Num;
            this.bindSystemDataDispInfo.SV41_1_Name = BindOutUnitCycleInfoList[index].SV41_1_Name;
            this.bindSystemDataDispInfo.SV41_1_Num = BindOutUnitCycleInfoList[index].SV41_1_Num;
            this.bindSystemDataDispInfo.SV41_2_Name = BindOutUnitCycleInfoList[index].SV41_2_Name;
            this.bindSystemDataDispInfo.SV41_2_Num = BindOutUnitCycleInfoList[index].SV41_2_Num;
            this.bindSystemDataDispInfo.SV42_2_Name = BindOutUnitCycleInfoList[index].SV42_2_Name;
            this.bindSystemDataDispInfo.SV42_2_Num = BindOutUnitCycleInfoList[index].SV42_2_Num;
            this.bindSystemDataDispInfo.CMP1_1_Name = BindOutUnitCycleInfoList[index].CMP1_1_Name;
            this.bindSystemDataDispInfo.CMP1_1_Num = BindOutUnitCycleInfoList[index].CMP1_1_Num;
            this.bindSystemDataDispInfo.CMP1_2_Name = BindOutUnitCycleInfoList[index].CMP1_2_Name;
            this.bindSystemDataDispInfo.CMP1_2_Num = BindOutUnitCycleInfoList[index].CMP1_2_Num;
            this.bindSystemDataDispInfo.CMP2_2_Name = BindOutUnitCycleInfoList[index].CMP2_2_Name;
            this.bindSystemDataDispInfo.CMP2_2_Num = BindOutUnitCycleInfoList[index].CMP2_2_Num;
            this.bindSystemDataDispInfo.TK1_1_Name = BindOutUnitCycleInfoList[index].TK1_1_Name;
            this.bindSystemDataDispInfo.TK1_1_Num = BindOutUnitCycleInfoList[index].TK1_1_Num;
            this.bindSystemDataDispInfo.TK1_2_Name = BindOutUnitCycleInfoList[index].TK1_2_Name;
            this.bindSystemDataDispInfo.TK1_2_Num = BindOutUnitCycleInfoList[index].TK1_2_Num;
            this.bindSystemDataDispInfo.TK2_2_Name = BindOutUnitCycleInfoList[index].TK2_2_Name;
            this.bindSystemDataDispInfo.TK2_2_Num = BindOutUnitCycleInfoList[index].TK2_2_Num;
            // The unit number shown with the data is copied last, from the same entry as all the
            // other fields.
            this.bindSystemDataDispInfo.OUTUNITNUM = BindOutUnitCycleInfoList[index].OUTUNITNUM;
        }

        /// <summary>
        /// 能力の単位（北米: Ton / kBtu）を詳細情報の項目名に反映
        /// </summary>
        private void CapaWeight_Change()
        {
            // The new label is the enum member's name, so Ton gives "Ton". Any entry that is
            // already "HP", "Ton" or "kBtu" is replaced, which lets repeated calls switch between
            // units freely. ConvertAll builds new lists, and those replace ViewKind_O and
            // ViewKind_I.
            string unit = m_cmnInfo.capacityWeightUnit.ToString();
            ViewKind_O = ViewKind_O.ConvertAll(kind => (kind == "HP" || kind == "Ton" || kind == "kBtu") ? unit : kind);
            ViewKind_I = ViewKind_I.ConvertAll(kind => (kind == "HP" || kind == "Ton" || kind == "kBtu") ? unit : kind);
        }
    }
}

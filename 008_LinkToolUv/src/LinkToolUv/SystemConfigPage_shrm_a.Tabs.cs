/*
 * Code-behind for the tabs of a system configuration page, which show 5 outdoor units and 128
 * indoor units held in UnitDataSet[SelectedId]. A click on the cycle switch flips the tab 2 grid
 * labels between numeric values and item names. Indoor units are stepped through with buttons and
 * a slider whose position indexes InUnitExist. Changing tabs starts FanTimer only on tab index 2,
 * where the first valid indoor and outdoor units are chosen when the current choice is unset or
 * invalid. Both the stepping buttons and leaving tab 2 reset the auto-change button, autostart and
 * f_auto, so the same reset appears twice.
 */
#define Local
#define LocalR

using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections; // IEnumerableのため
using System.Collections.Generic; // IEnumerableのため
using System.Windows.Controls.Primitives; // TabPanelのため
using ServiceTool.WebActivation;
using DataFrames;
using System.Collections.ObjectModel;
using Communication;
using ScriptProcess;
using System.IO;
using System.IO.Compression;
using Microsoft.Win32;
using System.Windows.Data;

namespace LinkToolUv
{
    public partial class SystemConfigPage_shrm_a : Page,ISystemConfigPage
    {
        /// <summary>
        /// Shared click handler that swaps the display mode of every tab 2 label. When f_CycleSW is
        /// true each label takes the content of its matching _Num label, and otherwise it takes the
        /// _Name label or a fixed header text. The flag is flipped at the end, so it always names
        /// the mode the next click will show. For example, the first click with f_CycleSW false
        /// shows names and leaves the flag true.
        /// </summary>
        private void Cycle_SW_Click(object sender, RoutedEventArgs e)
        {
            if (f_CycleSW)
            {
                // Each index is one outdoor unit column, so every Tab2_Out array here and its _Num
                // partner must hold at least 5 labels or the loop throws.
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

                    // The TO row has a number source but no name source, so name mode below writes
                    // the literal "TO" instead.
                    Tab2_Out_To[i].Content = Tab2_Out_To_Num[i].Content;
                }

                // Each index is one indoor unit row, so every Tab2_In array and its _Num partner
                // must hold at least 128 labels.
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
                    // The row joins two numeric labels with a space, so operation 3 and request 5
                    // show as "3 5". A null Content adds nothing to the text.
                    Tab2_In_OpeReq[i].Content = Tab2_In_Ope_Num[i].Content + " " + Tab2_In_Req_Num[i].Content;
                }

            }
            else
            {

                // Name mode copies each outdoor label from its _Name partner, using the same 5
                // columns as number mode.
                for (int i = 0; i < 5; i++)
                {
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
                    Tab2_Out_PMV2_2[i].Content = Tab2_Out_PMV2_2_Name[i].Content;
                    Tab2_Out_PMV3[i].Content = Tab2_Out_PMV3_Name[i].Content;
                    Tab2_Out_PMV4[i].Content = Tab2_Out_PMV4_Name[i].Content;
                    Tab2_Out_PMV5[i].Content = Tab2_Out_PMV5_Name[i].Content;
                    Tab2_Out_PMV5_2[i].Content = Tab2_Out_PMV5_2_Name[i].Content;
                    Tab2_Out_PMV6[i].Content = Tab2_Out_PMV6_Name[i].Content;
                    Tab2_Out_PD[i].Content = Tab2_Out_PD_Name[i].Content;
                    Tab2_Out_4WV[i].Content = Tab2_Out_4WV_Name[i].Content;
                    Tab2_Out_4WV2[i].Content = Tab2_Out_4WV2_Name[i].Content;
                    Tab2_Out_4WV3[i].Content = Tab2_Out_4WV3_Name[i].Content;
                    Tab2_Out_TS1[i].Content = Tab2_Out_TS1_Name[i].Content;
                    Tab2_Out_TS2[i].Content = Tab2_Out_TS2_Name[i].Content;
                    Tab2_Out_TS3[i].Content = Tab2_Out_TS3_Name[i].Content;
                    Tab2_Out_PS[i].Content = Tab2_Out_PS_Name[i].Content;
                    Tab2_Out_SV3D[i].Content = Tab2_Out_SV3D_Name[i].Content;
                    Tab2_Out_SV2[i].Content = Tab2_Out_SV2_Name[i].Content;
                    Tab2_Out_SV7[i].Content = Tab2_Out_SV7_Name[i].Content;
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
                    // This is the fixed header for the TO row, because that row has no _Name
                    // labels.
                    Tab2_Out_To[i].Content = "TO";
                }

                for (int i = 0; i < 128; i++)
                {
                    // The unit number is copied from the _Num label in both modes, so rows stay
                    // identifiable while the other columns show headers.
                    Tab2_In_No[i].Content = Tab2_In_No_Num[i].Content;
                    // Only the kind and type headers follow m_cmnInfo.IsJapanese, and the
                    // remaining indoor headers are the same in both languages.
                    Tab2_In_KindInfo[i].Content = m_cmnInfo.IsJapanese ? "種別情報" : "Kind Info";
                    Tab2_In_TypeInfo[i].Content = m_cmnInfo.IsJapanese ? "形態情報" : "Type Info";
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

            // The flag flips after the labels are filled, so it describes the mode of the next
            // click, not the current display.
            f_CycleSW = !f_CycleSW;
        }

        /// <summary>
        /// Handler shared by the down and up buttons, told apart by comparing sender. A click from
        /// any other sender moves nothing but still reselects the unit and resets auto mode.
        /// </summary>
        private void InUnitBottunUpDown(object sender, RoutedEventArgs e)
        {
            if (sender == InUnitDown)
            {
                // The new value is kept inside the slider's Minimum and Maximum by the slider
                // itself.
                InUnitSlider.Value--;
            }
            else if (sender == InUnitUp)
            {
                InUnitSlider.Value++;
            }

            // InUnitExist holds zero-based indexes of existing indoor units, and the slider
            // position indexes into it. Adding 1 gives a one-based unit number: with InUnitExist
            // {0, 3, 7} and slider 2 the result is 8. When the list is empty the selection is left
            // unchanged.
            if(InUnitExist.Count > 0)
            {
                SelectedInUnitId = InUnitExist[(int)(InUnitSlider.Value)]+1;
            }

            // Manual stepping returns the auto-change button to its resource text UI02_0870,
            // restarts autostart from now and clears f_auto. The null check skips this when the
            // button does not exist.
            if (AutoChangeButton != null)
            {
                // A OneWay binding makes the button content follow the resource property whenever
                // it raises a change, instead of copying the text once.
                Binding myBind4 = new Binding();
                myBind4.Source = ResourceService.Current;
                myBind4.Mode = BindingMode.OneWay;
                myBind4.Path = new PropertyPath("Resources.UI02_0870");
                AutoChangeButton.SetBinding(Button.ContentProperty, myBind4);
                autostart = DateTime.Now;
                f_auto = false;
            }
        }

        /// <summary>
        /// Setting this to true selects its tab, and reading it reports whether that tab is
        /// selected.
        /// </summary>
        public bool SystemConfigTab
        {
            get { return Tab_SysConDi_Co.IsSelected; }
            set { Tab_SysConDi_Co.IsSelected = value; }
        }

        /// <summary>
        /// This does the same for the refrigerant cycle tab item, Tab_SysConDi_RefCy.
        /// </summary>
        public bool SycleSystemTab
        {
            get { return Tab_SysConDi_RefCy.IsSelected; }
            set { Tab_SysConDi_RefCy.IsSelected = value; }
        }

        /// <summary>
        /// This does the same for the tab item Tab_CyRefDi_Sys.
        /// </summary>
        public bool DataSystemTab
        {
            get { return Tab_CyRefDi_Sys.IsSelected; }
            set { Tab_CyRefDi_Sys.IsSelected = value; }
        }

        /// <summary>
        /// 空のUnitステータスクラスを作成する
        /// </summary>
        static UnitStatusClass createEmptyUnitStatusClass
        (
            ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList,
            ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList,
            ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList,
            ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList
        )
        {
            // Creates outdoor units numbered 1 to 5 and indoor units numbered 1 to 128, stores
            // each in the new status object and reads it back by number. Each unit is wrapped in
            // one button info and one cycle info, which are appended to the given collections. The
            // collections are not cleared, so they must come in empty for list index N-1 to match
            // unit number N.
            UnitStatusClass usc_unitData = new UnitStatusClass();
            for(int i=1; i<=5; i++)
            {
                OutDoorUnitClass data = new OutDoorUnitClass();
                data.No = i;
                usc_unitData.OutDoorData_set(data);
                // The wrappers are built from the object read back by number, so they refer to
                // whatever the status object holds for that unit.
                bindOutUnitButtonInfoList.Add(new OutUnitButtonInfo(usc_unitData.OutDoorData_get(data.No.Value)));
                bindOutUnitCycleInfoList.Add(new OutUnitCycleInfo(usc_unitData.OutDoorData_get(data.No.Value)));
            }
            for (int i = 1; i <= 128; i++)
            {
                InDoorUnitClass data = new InDoorUnitClass();
                data.No = i;
                usc_unitData.InDoorData_set(data);
                bindInUnitButtonInfoList.Add(new InUnitButtonInfo(usc_unitData.InDoorData_get(data.No.Value)));
                bindInUnitCycleInfoList.Add(new InUnitCycleInfo(usc_unitData.InDoorData_get(data.No.Value)));
            }
            return usc_unitData;
        }

        /// <summary>
        /// Runs on each tab change and keeps the timer, the selected units and the slider in step
        /// with the newly selected tab.
        /// </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TabControl sdr = (TabControl)sender;
            // Stopping first and restarting only for index 2 means FanTimer runs only while that
            // tab is shown.
            FanTimer.Stop();


            if (sdr.SelectedIndex == 2)
            {
                FanTimer.Start();
                // An unset id (0) or an indoor unit no longer valid is replaced by the
                // lowest-numbered valid unit, and its details are refreshed. If no unit 1 to 128
                // is valid, the selection stays as it was. The 0 test comes first, so no lookup is
                // made with id 0.
                if ((SelectedInUnitId == 0) || (UnitDataSet[SelectedId].InDoorData_get(SelectedInUnitId).IsValid != true))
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

                // The slider is moved to the position of the selected unit in InUnitExist,
                // comparing with id minus 1 because the list is zero-based. Unit 8 found at
                // InUnitExist[2] == 7 sets the slider to 2. If the unit is not listed, the slider
                // keeps its value.
                for (int i = 0; i < InUnitExist.Count; i++)
                {
                    if (InUnitExist[i] == SelectedInUnitId - 1)
                    {
                        InUnitSlider.Value = i;
                        break;
                    }
                }

                // Outdoor units follow the same rule over numbers 1 to 5.
                if ((SelectedOutUnitId == 0) || (UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId).IsValid != true))
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (UnitDataSet[SelectedId].OutDoorData_get(i + 1).IsValid == true)
                        {
                            SelectedOutUnitId = i + 1;
                            OutUnitDetailUpdate();
                            // Combo index is unit number minus 1, so the combo items must stay in
                            // outdoor unit order.
                            OutUnit_Select_Combo.SelectedIndex = SelectedOutUnitId - 1;
                            break;
                        }
                    }
                }
                else
                {
                    // The current outdoor unit is still valid, so only the combo is brought back
                    // in step with it.
                    OutUnit_Select_Combo.SelectedIndex = SelectedOutUnitId - 1;
                }
            }
            else
            {
                // Leaving tab 2 resets the auto-change button, autostart and f_auto, just as
                // manual stepping does.
                if (AutoChangeButton != null)
                {
                    Binding myBind4 = new Binding();
                    myBind4.Source = ResourceService.Current;
                    myBind4.Mode = BindingMode.OneWay;
                    myBind4.Path = new PropertyPath("Resources.UI02_0870");
                    AutoChangeButton.SetBinding(Button.ContentProperty, myBind4);
                    autostart = DateTime.Now;
                    f_auto = false;
                }
            }

            // The index is recorded after all the work above.
            Tab_Select_0 = sdr.SelectedIndex;
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            // ユニット状態Combo
            Binding myBind0 = new Binding();
            // ComboItemN's visibility follows COMBOITEM of the cycle info at index N-1, which is
            // outdoor unit N. Five entries must already exist in BindOutUnitCycleInfoList, as
            // createEmptyUnitStatusClass provides.
            myBind0.Source = BindOutUnitCycleInfoList[0];
            myBind0.Path = new PropertyPath("COMBOITEM");
            myBind0.Mode = BindingMode.OneWay;
            ComboItem1.SetBinding(UIElement.VisibilityProperty, myBind0);
            Binding myBind1 = new Binding();
            myBind1.Source = BindOutUnitCycleInfoList[1];
            myBind1.Path = new PropertyPath("COMBOITEM");
            myBind1.Mode = BindingMode.OneWay;
            ComboItem2.SetBinding(UIElement.VisibilityProperty, myBind1);
            Binding myBind2 = new Binding();
            myBind2.Source = BindOutUnitCycleInfoList[2];
            myBind2.Path = new PropertyPath("COMBOITEM");
            myBind2.Mode = BindingMode.OneWay;
            ComboItem3.SetBinding(UIElement.VisibilityProperty, myBind2);
            Binding myBind3 = new Binding();
            myBind3.Source = BindOutUnitCycleInfoList[3];
            myBind3.Path = new PropertyPath("COMBOITEM");
            myBind3.Mode = BindingMode.OneWay;
            ComboItem4.SetBinding(UIElement.VisibilityProperty, myBind3);
            Binding myBind4 = new Binding();
            myBind4.Source = BindOutUnitCycleInfoList[4];
            myBind4.Path = new PropertyPath("COMBOITEM");
            myBind4.Mode = BindingMode.OneWay;
            ComboItem5.SetBinding(UIElement.VisibilityProperty, myBind4);
            Tab3_Disp();



            OutUnit_Select_Combo.SelectionChanged -= OutUnit_Select_Combo_SelectionChanged; // タブ3を開くたびに呼ばれるので二重登録しない
            OutUnit_Select_Combo.SelectionChanged += OutUnit_Select_Combo_SelectionChanged;
        }
    }
}

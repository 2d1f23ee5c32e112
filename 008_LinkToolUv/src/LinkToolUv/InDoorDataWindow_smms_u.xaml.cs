/*
 * A WPF window lists up to 128 indoor units from the shared system configuration, lets the user
 * tick units, and opens graph windows for them. The constructor builds one row per unit slot and
 * fills it from the UnitDataSet entries of the CmnInfo singleton. Window_Loaded hooks every unit
 * checkbox to InDoorUnitCheckBox_Cheched, which enables the graph-kind options by how many units
 * are ticked and whether they are all hot-water types. The graph-kind handlers untick competing
 * kinds and switch the OK button on or off. OK_Button_Click opens the chosen graph windows through
 * CmnInfo, clears the F_InDoorGraph flags and closes, and closing sets f_InDoorData on the main
 * window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LinkToolUv
{
    public partial class InDoorDataWindow_smms_u : Window, IInDoorDataWindow
    {
        /// <summary>
        /// The constructor sets this to the window's own OK_Button, so code holding the window can
        /// reach the real OK button.
        /// </summary>
        public Button OK_BTN { get; set; } = new Button();
        /// <summary>
        /// Shared application state, read for unit data, region and capacity unit, and written when
        /// graph windows are opened or this window closes.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// These six lists run in parallel: index i is the row for indoor unit number i + 1, and
        /// every handler below pairs them by that index.
        /// </summary>
        public List<StackPanel> InDoorUnitStackPanel = new List<StackPanel>();
        public List<Grid> InDoorUnitGrid = new List<Grid>();
        public List<CheckBox> InDoorUnitCheckBox { get; set; } = new List<CheckBox>();
        public List<Label> InDoorUnitNo { get; set; } = new List<Label>();
        public List<Label> InDoorUnitHP = new List<Label>();
        public List<Label> InDoorUnitTYPE = new List<Label>();
        /// <summary>
        /// Both stay true until OK opens a graph; Graph2 is cleared only by the Control graph and
        /// Graph1 by every other kind. While either is false, the checked handlers do not enable
        /// OK, and OK opens nothing more.
        /// </summary>
        public bool F_InDoorGraph1 { get; set; } = true;
        public bool F_InDoorGraph2 { get; set; } = true;
        /// <summary>
        /// Recomputed on every unit checkbox change; it is true only when at least one unit is
        /// ticked and every ticked unit has a hot-water type.
        /// </summary>
        private bool hwm_enable;
        /// <summary>
        /// Highest count of ticked units for which the comparison and HWM options stay enabled; 21
        /// or more disables every graph kind.
        /// </summary>
        public int CheckNumMax { get; } = 20;

        public InDoorDataWindow_smms_u()
        {
            InitializeComponent();
            // OK_Button is only assigned by InitializeComponent, so this must come after that
            // call.
            OK_BTN = OK_Button;

            // initialize
            InDoorUnitStackPanel.Clear();
            InDoorUnitGrid.Clear();
            InDoorUnitCheckBox.Clear();
            InDoorUnitNo.Clear();
            InDoorUnitHP.Clear();
            InDoorUnitTYPE.Clear();

            var selectedId = m_cmnInfo._SystemConfigPage.SelectedId;

            StackPanel stackPanel_outdoorunit_setting = new StackPanel() { Orientation = Orientation.Vertical };

            // Unit slots run 0 to 127, while InDoorData_get is always called with the 1-based unit
            // number i + 1.
            for (var i = 0; i < 128; i++)
            {
                InDoorUnitStackPanel.Add(new StackPanel() { Orientation = Orientation.Horizontal });
                InDoorUnitGrid.Add(new Grid() { Width = 45, Margin = new Thickness(0, 5, 0, 0) });
                InDoorUnitCheckBox.Add(new CheckBox() { IsChecked = false, HorizontalAlignment = HorizontalAlignment.Center });

                // The checkbox sits in a fixed-width grid so the checkbox column lines up across
                // rows.
                InDoorUnitGrid[i].Children.Add(InDoorUnitCheckBox[i]);

                // Shows the 1-based unit number, for example slot 0 shows 1.
                InDoorUnitNo.Add(new Label()
                {
                    Content = i + 1,
                    Width = 30,
                    HorizontalContentAlignment = HorizontalAlignment.Center,
                    Padding = new Thickness(5, 5, 5, 0)
                });
                InDoorUnitHP.Add(new Label()
                {
                    Width = 80,
                    HorizontalContentAlignment = HorizontalAlignment.Right,
                    Padding = new Thickness(5, 5, 5, 0)
                });
                InDoorUnitTYPE.Add(new Label()
                {
                    Width = 150,
                    HorizontalContentAlignment = HorizontalAlignment.Left,
                    Padding = new Thickness(5, 5, 5, 0)
                });

                InDoorUnitStackPanel[i].Children.Add(InDoorUnitGrid[i]);
                // Each transparent border has only a 1-pixel left edge, so it adds an invisible
                // 1-pixel gap between columns.
                InDoorUnitStackPanel[i].Children.Add(new Border { BorderBrush = Brushes.Transparent, BorderThickness = new Thickness(1, 0, 0, 0) });
                InDoorUnitStackPanel[i].Children.Add(InDoorUnitNo[i]);
                InDoorUnitStackPanel[i].Children.Add(new Border { BorderBrush = Brushes.Transparent, BorderThickness = new Thickness(1, 0, 0, 0) });
                InDoorUnitStackPanel[i].Children.Add(InDoorUnitHP[i]);
                InDoorUnitStackPanel[i].Children.Add(new Border { BorderBrush = Brushes.Transparent, BorderThickness = new Thickness(1, 0, 0, 0) });
                InDoorUnitStackPanel[i].Children.Add(InDoorUnitTYPE[i]);

                // Rows are added for all 128 slots; the rows for invalid units are only collapsed
                // further down, not left out.
                stackPanel_outdoorunit_setting.Children.Add(InDoorUnitStackPanel[i]);

                // The first UnitDataSet entry with a non-empty HP wins: if entry 0 has "" and
                // entry 1 has "2.0", the label shows "2.0". If no entry has one, the label content
                // stays null.
                for (var j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP != null &&
                        m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP != "")
                    {
                        InDoorUnitHP[i].Content = m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP;
                        break;
                    }
                }
                // Type text follows the same first-non-empty rule. A row left with null content
                // later counts as a non-hot-water unit when ticked, because the cast gives null
                // and matches none of the hot-water strings.
                for (var j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).KIND_INFO != null &&
                        m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).KIND_INFO != "")
                    {
                        InDoorUnitTYPE[i].Content = m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).KIND_INFO;
                        break;
                    }
                }

                // The row starts collapsed and becomes visible if any entry marks the unit valid;
                // the loop does not stop early, but further matches leave the same result.
                InDoorUnitStackPanel[i].Visibility = Visibility.Collapsed;
                for (var j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).IsValid == true)
                    {
                        InDoorUnitStackPanel[i].Visibility = Visibility.Visible;
                    }
                }
            }

            // 内機リスト最終行に余裕を持たせる
            stackPanel_outdoorunit_setting.Children.Add(new System.Windows.Shapes.Rectangle() { Height = 5 });

            // The finished column of rows becomes the scroll viewer's content.
            InUnitData_Scroll.Content = stackPanel_outdoorunit_setting;

            // Runs after the rows exist, because DataUpdate writes into the InDoorUnitHP labels by
            // index.
            DataUpdate();
        }

        /// <summary>
        /// Runs whenever the window closes, whether from Cancel or from OK.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // 室内ユニット枠を開く
            if (m_cmnInfo._MainLinkToolUvWindow != null)
            {
                // Tells the main window that this window is no longer open, and is skipped when no
                // main window is registered.
                m_cmnInfo._MainLinkToolUvWindow.f_InDoorData = true;
            }
        }

        /// <summary>
        /// Ticks only slots that some entry marks valid, which are the visible rows; hidden rows
        /// stay unticked, and rows already ticked are left ticked.
        /// </summary>
        private void ALLCheck_Button_Click(object sender, RoutedEventArgs e)
        {
            for (var i = 0; i < InDoorUnitCheckBox.Count; i++)
            {
                for (var j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).IsValid == true)
                    {
                        InDoorUnitCheckBox[i].IsChecked = true;
                    }
                }
            }

            // Recomputes the options even when no checkbox changed state, for example when every
            // valid unit was already ticked, so no Checked event fired.
            InDoorUnitCheckBox_Cheched(null, null);
        }

        /// <summary>
        /// Each box that changes to unticked raises Unchecked, which reruns the option logic; boxes
        /// that were already unticked raise nothing.
        /// </summary>
        private void ALLUnCheck_Button_Click(object sender, RoutedEventArgs e)
        {
            for (var i = 0; i < InDoorUnitCheckBox.Count; i++)
            {
                InDoorUnitCheckBox[i].IsChecked = false;
            }
        }

        /// <summary>
        /// Checked and Unchecked share one handler, which rescans all boxes instead of reading the
        /// sender, so it also accepts the null arguments passed by ALLCheck_Button_Click.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < InDoorUnitCheckBox.Count; i++)
            {
                InDoorUnitCheckBox[i].Checked += new RoutedEventHandler(InDoorUnitCheckBox_Cheched);
                InDoorUnitCheckBox[i].Unchecked += new RoutedEventHandler(InDoorUnitCheckBox_Cheched);
            }
        }

        /// <summary>
        /// Counts ticked units and sorts them into hot-water and other types, then sets the enabled
        /// and ticked state of the five graph-kind options from those results.
        /// </summary>
        private void InDoorUnitCheckBox_Cheched(object sender, RoutedEventArgs e)
        {
            int checkCount = 0;
            bool cwFlag = false, hwmFlag = false;

            for (int i = 0; i < InDoorUnitCheckBox.Count; i++)
            {
                if (InDoorUnitCheckBox[i].IsChecked == true)
                {
                    checkCount++;
                    // One English type name and two other type names count as hot water; any other
                    // content, null included, counts as another type.
                    if ((string)InDoorUnitTYPE[i].Content == "Hot Water" ||
                        (string)InDoorUnitTYPE[i].Content == "温水" ||
                        (string)InDoorUnitTYPE[i].Content == "高温水")
                    {
                        hwmFlag = true;
                    }
                    else
                    {
                        cwFlag = true;
                    }
                }
            }

            // Examples: two hot-water units give true; one hot-water and one other unit give
            // false; no ticked unit leaves both flags false and gives false.
            if (hwmFlag && !cwFlag)
            {
                hwm_enable = true;
            }
            else
            {
                hwm_enable = false;
            }

            // With no unit ticked, every graph kind is disabled and unticked.
            if (checkCount == 0)
            {
                InUnitdata_Cycle_Stack.IsEnabled = false;
                InUnitdata_Cycle_CheckBox.IsChecked = false;
                InUnitdata_Control_Stack.IsEnabled = false;
                InUnitdata_Control_CheckBox.IsChecked = false;
                InUnitdata_Comparison1_Stack.IsEnabled = false;
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_Stack.IsEnabled = false;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;
                InUnitdata_HWM_Stack.IsEnabled = false;
                InUnitdata_HWM_CheckBox.IsChecked = false;
            }
            else if (checkCount == 1)
            {
                // With one unit, Cycle and Control are enabled and keep their tick, while the
                // comparison and HWM ticks are cleared.
                InUnitdata_Cycle_Stack.IsEnabled = true;
                InUnitdata_Control_Stack.IsEnabled = true;
                InUnitdata_Comparison1_Stack.IsEnabled = true;
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_Stack.IsEnabled = true;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;
                // HWM can be chosen for one unit only if that unit is a hot-water type, and its
                // tick is cleared either way.
                if (hwm_enable)
                {
                    InUnitdata_HWM_Stack.IsEnabled = true;
                }
                else
                {
                    InUnitdata_HWM_Stack.IsEnabled = false;
                }
                InUnitdata_HWM_CheckBox.IsChecked = false;
            }
            else if (2 <= checkCount && checkCount <= CheckNumMax)
            {
                // With 2 to 20 units, Cycle and Control are disabled and unticked. The comparison
                // options keep their tick, and HWM keeps its tick only while all ticked units are
                // hot water; for example, three hot-water units leave all three enabled.
                InUnitdata_Cycle_Stack.IsEnabled = false;
                InUnitdata_Cycle_CheckBox.IsChecked = false;
                InUnitdata_Control_Stack.IsEnabled = false;
                InUnitdata_Control_CheckBox.IsChecked = false;
                InUnitdata_Comparison1_Stack.IsEnabled = true;
                InUnitdata_Comparison2_Stack.IsEnabled = true;
                if (hwm_enable)
                {
                    InUnitdata_HWM_Stack.IsEnabled = true;
                }
                else
                {
                    InUnitdata_HWM_Stack.IsEnabled = false;
                    InUnitdata_HWM_CheckBox.IsChecked = false;
                }
            }
            else
            {
                // Above the limit, for example 21 ticked units, every graph kind is disabled and
                // unticked.
                InUnitdata_Cycle_Stack.IsEnabled = false;
                InUnitdata_Cycle_CheckBox.IsChecked = false;
                InUnitdata_Control_Stack.IsEnabled = false;
                InUnitdata_Control_CheckBox.IsChecked = false;
                InUnitdata_Comparison1_Stack.IsEnabled = false;
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_Stack.IsEnabled = false;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;
                InUnitdata_HWM_Stack.IsEnabled = false;
                InUnitdata_HWM_CheckBox.IsChecked = false;
            }
        }

        /// <summary>
        /// Choosing this kind unticks the comparison and HWM options, so they cannot stay ticked
        /// alongside it. OK is enabled only while neither graph flag has been cleared.
        /// </summary>
        private void InUnitdata_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (F_InDoorGraph1 && F_InDoorGraph2)
            {
                OK_Button.IsEnabled = true;
            }
            InUnitdata_Comparison1_CheckBox.IsChecked = false;
            InUnitdata_Comparison2_CheckBox.IsChecked = false;
            InUnitdata_HWM_CheckBox.IsChecked = false;
        }

        private void InUnitdata_Compression_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The sender is matched by reference to find which of the three was ticked; the other
            // two are unticked.
            if (sender == InUnitdata_Comparison1_CheckBox)
            {
                InUnitdata_Comparison2_CheckBox.IsChecked = false;
                InUnitdata_HWM_CheckBox.IsChecked = false;
            }
            if (sender == InUnitdata_Comparison2_CheckBox)
            {
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_HWM_CheckBox.IsChecked = false;
            }
            if (sender == InUnitdata_HWM_CheckBox)
            {
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;
            }
            // Cycle and Control are always unticked here, so after this handler only the box just
            // ticked remains among the five.
            InUnitdata_Cycle_CheckBox.IsChecked = false;
            InUnitdata_Control_CheckBox.IsChecked = false;

            if (F_InDoorGraph1 && F_InDoorGraph2)
            {
                OK_Button.IsEnabled = true;
            }
        }

        /// <summary>
        /// Only disables OK, and only when none of the five kinds is ticked; enabling is left to
        /// the checked handlers.
        /// </summary>
        private void InUnitdata_CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (InUnitdata_Cycle_CheckBox.IsChecked != true &&
                InUnitdata_Control_CheckBox.IsChecked != true &&
                InUnitdata_Comparison1_CheckBox.IsChecked != true &&
                InUnitdata_Comparison2_CheckBox.IsChecked != true &&
                InUnitdata_HWM_CheckBox.IsChecked != true)
            {
                OK_Button.IsEnabled = false;
            }
        }

        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {
            // The sender is cast to Button so it can be disabled once a graph is opened.
            Button button_sender = (Button)sender;

            // When either flag is already false, no graph opens and the window just closes.
            if (F_InDoorGraph1 && F_InDoorGraph2)
            {
                if (InUnitdata_Cycle_CheckBox.IsChecked == true)
                {
                    F_InDoorGraph1 = false;
                    button_sender.IsEnabled = false;
                    // Each ticked kind makes a new graph window, stores it on CmnInfo in place of
                    // any earlier one, and sets the top window as its owner.
                    m_cmnInfo._InDoorCycleDataGraph = new InDoorCycleDataGraph();
                    m_cmnInfo._InDoorCycleDataGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorCycleDataGraph.Show();
                }
                if (InUnitdata_Control_CheckBox.IsChecked == true)
                {
                    F_InDoorGraph2 = false;
                    button_sender.IsEnabled = false;
                    m_cmnInfo._InDoorControlDataGraph = new InDoorControlDataGraph();
                    m_cmnInfo._InDoorControlDataGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorControlDataGraph.Show();
                }
                if (InUnitdata_Comparison1_CheckBox.IsChecked == true)
                {
                    F_InDoorGraph1 = false;
                    button_sender.IsEnabled = false;
                    m_cmnInfo._InDoorCompression1Graph = new InDoorCompression1Graph();
                    m_cmnInfo._InDoorCompression1Graph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorCompression1Graph.Show();
                }
                if (InUnitdata_Comparison2_CheckBox.IsChecked == true)
                {
                    F_InDoorGraph1 = false;
                    button_sender.IsEnabled = false;
                    m_cmnInfo._InDoorCompression2Graph = new InDoorCompression2Graph();
                    m_cmnInfo._InDoorCompression2Graph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorCompression2Graph.Show();
                }
                if (InUnitdata_HWM_CheckBox.IsChecked == true)
                {
                    F_InDoorGraph1 = false;
                    button_sender.IsEnabled = false;
                    m_cmnInfo._InDoorHwmGraph = new InDoorHwmGraph();
                    m_cmnInfo._InDoorHwmGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorHwmGraph.Show();
                }
            }

            // Closes in every case, which raises Window_Closed.
            Close();
        }

        /// <summary>
        /// Does anything only when the region is "NA". It sets the HP column header from the
        /// capacity unit, one resource for Ton and another for any other value, and refills the HP
        /// labels by the same first-non-empty rule as the constructor.
        /// </summary>
        public void DataUpdate()
        {
            if (m_cmnInfo.Region == "NA")
            {
                if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                {
                    HPLabel.Content = LinkToolUv.Properties.Resources.UI04_0024;
                }
                else
                {
                    HPLabel.Content = LinkToolUv.Properties.Resources.UI04_0025;
                }
                // Uses the same fixed 128 slots as the constructor, so InDoorUnitHP must already
                // hold 128 labels before this runs.
                for (var i = 0; i < 128; i++)
                {
                    for (var j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                    {
                        if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP != null &&
                            m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP != "")
                        {
                            InDoorUnitHP[i].Content = m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP;
                            break;
                        }
                    }
                }
            }
        }
    }
}

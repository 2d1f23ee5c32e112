/*
 * Builds a scrollable list of 128 indoor-unit rows from the shared system configuration and lets
 * the user pick units and a graph type, then opens the chosen graph windows. The constructor
 * creates each row (checkbox, unit number, HP label, type label), fills HP and type from the first
 * unit data set that has a value, and shows a row only when some data set marks that unit valid.
 * Once the window has loaded, every unit checkbox change reruns one handler that counts the
 * checked units and enables or disables the graph options. The graph option handlers clear
 * conflicting choices and enable OK, and OK opens windows owned by the top window and stores them
 * in the shared CmnInfo instance. Closing the window sets a flag on the main window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace LinkToolUv
{
    /// <summary>
    /// InDoorDataWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class InDoorDataWindow_shrm_a : Window, IInDoorDataWindow
    {
        /// <summary>
        /// Shared singleton used as the source of the system configuration, the region and unit
        /// settings, and as the place where opened graph windows are stored.
        /// </summary>
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// Replaced in the constructor by the XAML OK_Button, so the initializer's Button is never
        /// shown.
        /// </summary>
        public Button OK_BTN { get; set; } = new Button();
        /// <summary>
        /// The six row lists are parallel: index ii holds the controls for unit number ii + 1.
        /// </summary>
        public List<StackPanel> InDoorUnitStackPanel = new List<System.Windows.Controls.StackPanel>();
        public List<Grid> InDoorUnitGrid = new List<System.Windows.Controls.Grid>();
        public List<CheckBox> InDoorUnitCheckBox { get; set; } = new List<CheckBox>();
        public List<Label> InDoorUnitNo { get; set; } = new List<Label>();
        public List<Label> InDoorUnitHP = new List<System.Windows.Controls.Label>();
        public List<Label> InDoorUnitTYPE = new List<System.Windows.Controls.Label>();
        /// <summary>
        /// While both flags are true, the graph option handlers may enable OK. OK clears flag 1
        /// when it opens the cycle, comparison or hot-water graph, and clears flag 2 when it opens
        /// the control graph; nothing here sets them back to true.
        /// </summary>
        public bool F_InDoorGraph1 { get; set; } = true;
        public bool F_InDoorGraph2 { get; set; } = true;
        /// <summary>
        /// Highest checked-unit count at which the comparison and hot-water options stay available;
        /// above it every graph option is disabled.
        /// </summary>
        public int CheckNumMax { get; } = 20;

        #region Constructor
        public InDoorDataWindow_shrm_a()
        {
            InitializeComponent();
            OK_BTN = OK_Button;

            // The lists must start empty so that the Add calls in the loop line up with index ii.
            InDoorUnitStackPanel.Clear();
            InDoorUnitGrid.Clear();
            InDoorUnitCheckBox.Clear();
            InDoorUnitNo.Clear();
            InDoorUnitHP.Clear();
            InDoorUnitTYPE.Clear();

            var systemCfgId = m_cmnInfo._SystemConfigPage.SelectedId;
            
            // TopStackPanel
            StackPanel sp = new StackPanel { Orientation = Orientation.Vertical };
            // Unit data is looked up 1-based, so row ii asks InDoorData_get for unit ii + 1 (units
            // 1 to 128).
            for (int ii = 0; ii < 128; ii++)
            {
                InDoorUnitStackPanel.Add(new StackPanel
                {
                    Orientation = Orientation.Horizontal
                });
                InDoorUnitGrid.Add(new Grid
                {
                    Width = 45,
                    Margin = new Thickness(0, 5, 0, 0)
                });
                InDoorUnitCheckBox.Add(new CheckBox
                {
                    IsChecked = false,
                    HorizontalAlignment = HorizontalAlignment.Center
                });
                // The checkbox sits centered in a 45-wide grid so the checkbox column keeps a
                // fixed width.
                InDoorUnitGrid[ii].Children.Add(InDoorUnitCheckBox[ii]);
                InDoorUnitNo.Add(new Label
                {
                    Content = ii + 1,
                    Width = 30,
                    HorizontalContentAlignment = HorizontalAlignment.Center,
                    Padding = new Thickness(5, 5, 5, 0)
                });
                InDoorUnitHP.Add(new Label
                {
                    Width = 80,
                    HorizontalContentAlignment = HorizontalAlignment.Right,
                    Padding = new Thickness(5, 5, 5, 0)
                });
                InDoorUnitTYPE.Add(new Label
                {
                    Width = 150,
                    HorizontalContentAlignment = HorizontalAlignment.Left,
                    Padding = new Thickness(5, 5, 5, 0)
                });
                // Row layout left to right: checkbox grid, spacer, number, spacer, HP, spacer,
                // type; the transparent borders only add 1-pixel gaps.
                InDoorUnitStackPanel[ii].Children.Add(InDoorUnitGrid[ii]);
                InDoorUnitStackPanel[ii].Children.Add(new Border { BorderBrush = Brushes.Transparent, BorderThickness = new Thickness(1, 0, 0, 0) });
                InDoorUnitStackPanel[ii].Children.Add(InDoorUnitNo[ii]);
                InDoorUnitStackPanel[ii].Children.Add(new Border { BorderBrush = Brushes.Transparent, BorderThickness = new Thickness(1, 0, 0, 0) });
                InDoorUnitStackPanel[ii].Children.Add(InDoorUnitHP[ii]);
                InDoorUnitStackPanel[ii].Children.Add(new Border { BorderBrush = Brushes.Transparent, BorderThickness = new Thickness(1, 0, 0, 0) });
                InDoorUnitStackPanel[ii].Children.Add(InDoorUnitTYPE[ii]);
                sp.Children.Add(InDoorUnitStackPanel[ii]);

                // The first data set with a non-empty HP wins. For example, if set 0 has "" and
                // set 1 has "---", the label shows "---" and the checkbox is disabled; if no set
                // has an HP, the checkbox stays enabled and the label stays empty.
                for (int jj = 0; jj < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; jj++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[jj].InDoorData_get(ii + 1).HP != null && m_cmnInfo._SystemConfigPage.UnitDataSet[jj].InDoorData_get(ii + 1).HP != "")
                    {
                        InDoorUnitCheckBox[ii].IsEnabled = (m_cmnInfo._SystemConfigPage.UnitDataSet[jj].InDoorData_get(ii + 1).HP != "---");
                        InDoorUnitHP[ii].Content = m_cmnInfo._SystemConfigPage.UnitDataSet[jj].InDoorData_get(ii + 1).HP;
                        break;
                    }
                }
                // Type text comes from the first data set with a non-empty KIND_INFO; the checked
                // handler later reads this label to tell hot-water units apart.
                for (int jj = 0; jj < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; jj++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[jj].InDoorData_get(ii + 1).KIND_INFO != null && m_cmnInfo._SystemConfigPage.UnitDataSet[jj].InDoorData_get(ii + 1).KIND_INFO != "")
                    {
                        InDoorUnitTYPE[ii].Content = m_cmnInfo._SystemConfigPage.UnitDataSet[jj].InDoorData_get(ii + 1).KIND_INFO;
                        break;
                    }
                }
                // Rows start collapsed and become visible if any data set reports the unit valid;
                // later sets can only turn it visible, never hide it again.
                InDoorUnitStackPanel[ii].Visibility = Visibility.Collapsed;
                for (int jj = 0; jj < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; jj++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[jj].InDoorData_get(ii + 1).IsValid == true)
                    {
                        InDoorUnitStackPanel[ii].Visibility = Visibility.Visible;
                    }
                }
            }
            // Small spacer after the last row so it is not flush with the scroll area's edge.
            sp.Children.Add(new Rectangle { Height = 5 });
            InUnitData_Scroll.Content = sp;
            // Called only after all rows exist, because it writes into InDoorUnitHP by index.
            DataUpdate();
        }

        #endregion

        private void Window_Closed(object sender, EventArgs e)
        {
            // Tells the main window that this window has closed; skipped when no main window is
            // registered.
            if (m_cmnInfo._MainLinkToolUvWindow != null)
            {
                m_cmnInfo._MainLinkToolUvWindow.f_InDoorData = true;
            }
        }

        private void ALLCheck_Button_Click(object sender, RoutedEventArgs e)
        {
            // Checks only rows that some data set marks valid and whose checkbox is enabled.
            // Hidden or disabled rows are left as they are, and rows already checked stay checked.
            for (int ii = 0; ii < InDoorUnitCheckBox.Count; ii++)
            {
                for (int jj = 0; jj < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; jj++)
                {
                    if ((m_cmnInfo._SystemConfigPage.UnitDataSet[jj].InDoorData_get(ii + 1).IsValid == true) && InDoorUnitCheckBox[ii].IsEnabled)
                    {
                        InDoorUnitCheckBox[ii].IsChecked = true;
                    }
                }
            }
            // The handler ignores its arguments, so nulls are fine. The explicit call recomputes
            // the options even when no checkbox changed state and so no Checked event fired.
            InDoorUnitCheckBox_Cheched(null, null);
        }

        private void ALLUnCheck_Button_Click(object sender, RoutedEventArgs e)
        {
            for (int ii = 0; ii < InDoorUnitCheckBox.Count; ii++)
            {
                // Each uncheck raises Unchecked, which (after load) reruns the recount handler, so
                // no explicit call is needed here.
                InDoorUnitCheckBox[ii].IsChecked = false;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            for (int ii = 0; ii < InDoorUnitCheckBox.Count; ii++)
            {
                // Handlers are attached only on load, so the IsChecked assignments made in the
                // constructor do not run the recount.
                InDoorUnitCheckBox[ii].Checked += new RoutedEventHandler(InDoorUnitCheckBox_Cheched);
                InDoorUnitCheckBox[ii].Unchecked += new RoutedEventHandler(InDoorUnitCheckBox_Cheched);
            }
        }

        /// <summary>
        /// True only when at least one unit is checked and every checked unit is a hot-water type.
        /// </summary>
        private bool hwm_enable;
        private void InDoorUnitCheckBox_Cheched(object sender, RoutedEventArgs e)
        {
            int CheckCnt = 0;
            bool aHWM_enable = false;
            bool aNoHWM_enable = false;
            // Rescans all 128 rows on each event rather than tracking changes, so the result never
            // depends on event order.
            for (int ii = 0; ii < InDoorUnitCheckBox.Count; ii++)
            {
                if (InDoorUnitCheckBox[ii].IsChecked == true)
                {
                    CheckCnt++;

                    // A type label that was never filled has null Content, which matches none of
                    // the hot-water names and counts as a non-hot-water unit.
                    string kind = (string)InDoorUnitTYPE[ii].Content;
                    if (kind == "Hot Water" || kind == "温水" || kind == "高温水")
                    {
                        aHWM_enable = true;
                    }
                    else
                    {
                        aNoHWM_enable = true;
                    }
                }
            }
            // Example: one checked "Hot Water" unit and one checked unit of another type sets both
            // locals, so hwm_enable becomes false.
            hwm_enable = (aHWM_enable && !aNoHWM_enable) ? true : false;

            // No units checked: every graph option is disabled and unchecked.
            if (CheckCnt == 0)
            {
                // 冷凍サイクルグラフ
                InUnitdata_Cycle_Stack.IsEnabled = false;
                InUnitdata_Cycle_CheckBox.IsChecked = false;
                // 制御状態グラフ
                InUnitdata_Control_Stack.IsEnabled = false;
                InUnitdata_Control_CheckBox.IsChecked = false;
                // 圧縮機データ
                InUnitdata_Comparison1_Stack.IsEnabled = false;
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_Stack.IsEnabled = false;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;
                InUnitdata_HWM_Stack.IsEnabled = false;
                InUnitdata_HWM_CheckBox.IsChecked = false;
            }
            else if (CheckCnt == 1)
            {
                // 冷凍サイクルグラフ
                InUnitdata_Cycle_Stack.IsEnabled = true;
                // 制御状態グラフ
                InUnitdata_Control_Stack.IsEnabled = true;
                // 圧縮機データ
                InUnitdata_Comparison1_Stack.IsEnabled = true;
                // Exactly one unit: the cycle and control options become available and keep their
                // checks, while the comparison and hot-water checks are cleared.
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_Stack.IsEnabled = true;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;

                // The hot-water option is offered for a single unit only when that unit is a
                // hot-water type.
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
            else if ((2 <= CheckCnt) && (CheckCnt <= CheckNumMax))
            {
                {
                    // Two to CheckNumMax units (for example 5): the per-unit cycle and control
                    // graphs are disabled and cleared, and the comparison options stay enabled
                    // with their checks kept.
                    InUnitdata_Cycle_Stack.IsEnabled = false;
                    InUnitdata_Cycle_CheckBox.IsChecked = false;
                    InUnitdata_Control_Stack.IsEnabled = false;
                    InUnitdata_Control_CheckBox.IsChecked = false;
                }

                InUnitdata_Comparison1_Stack.IsEnabled = true;
                InUnitdata_Comparison2_Stack.IsEnabled = true;

                // A hot-water check is kept only while all checked units remain hot-water types;
                // otherwise it is disabled and cleared.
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
                // 冷凍サイクルグラフ
                InUnitdata_Cycle_Stack.IsEnabled = false;
                // More than CheckNumMax units (for example 21): everything is disabled and
                // unchecked.
                InUnitdata_Cycle_CheckBox.IsChecked = false;
                // 制御状態グラフ
                InUnitdata_Control_Stack.IsEnabled = false;
                InUnitdata_Control_CheckBox.IsChecked = false;
                // 圧縮機データ
                InUnitdata_Comparison1_Stack.IsEnabled = false;
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_Stack.IsEnabled = false;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;
                InUnitdata_HWM_Stack.IsEnabled = false;
                InUnitdata_HWM_CheckBox.IsChecked = false;
            }
        }

        /// <summary>
        /// Enables OK only while no graph has been opened from this window, then clears the
        /// comparison and hot-water choices so they are not combined with this one.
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
            // Compares sender by reference, keeping the two comparison options and the hot-water
            // option mutually exclusive.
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
            // Any of these three choices also clears the cycle and control choices.
            InUnitdata_Cycle_CheckBox.IsChecked = false;
            InUnitdata_Control_CheckBox.IsChecked = false;
            if (F_InDoorGraph1 && F_InDoorGraph2)
            {
                OK_Button.IsEnabled = true;
            }
        }

        /// <summary>
        /// OK is disabled only when none of the five graph options is checked, so unchecking one of
        /// several leaves OK enabled.
        /// </summary>
        private void InUnitdata_CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // チェックボックスのチェックがすべて外れていたらｵｰｹｰﾎﾞﾀﾝを非活性とする
            if ((InUnitdata_Cycle_CheckBox.IsChecked != true) &&
                (InUnitdata_Control_CheckBox.IsChecked != true) &&
                (InUnitdata_Comparison1_CheckBox.IsChecked != true) &&
                (InUnitdata_Comparison2_CheckBox.IsChecked != true) &&
                (InUnitdata_HWM_CheckBox.IsChecked != true))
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
            // Assumes the event was raised by a Button, because the cast would throw otherwise.
            Button aButton = (Button)sender;

            // If either flag is already false, no window opens and the dialog simply closes.
            if (F_InDoorGraph1 && F_InDoorGraph2)
            {
                // Each checked option opens its own window, so more than one may open, for example
                // cycle and control together.
                if (InUnitdata_Cycle_CheckBox.IsChecked == true)
                {
                    F_InDoorGraph1 = false;
                    aButton.IsEnabled = false;
                    // The new window replaces any reference CmnInfo held for this graph type.
                    m_cmnInfo._InDoorCycleDataGraph = new InDoorCycleDataGraph();
                    m_cmnInfo._InDoorCycleDataGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorCycleDataGraph.Show();
                }
                if (InUnitdata_Control_CheckBox.IsChecked == true)
                {
                    F_InDoorGraph2 = false;
                    aButton.IsEnabled = false;
                    m_cmnInfo._InDoorControlDataGraph = new InDoorControlDataGraph();
                    m_cmnInfo._InDoorControlDataGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorControlDataGraph.Show();
                }
                if (InUnitdata_Comparison1_CheckBox.IsChecked == true)
                {
                    F_InDoorGraph1 = false;
                    aButton.IsEnabled = false;
                    m_cmnInfo._InDoorCompression1Graph = new InDoorCompression1Graph();
                    m_cmnInfo._InDoorCompression1Graph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorCompression1Graph.Show();
                }
                if (InUnitdata_Comparison2_CheckBox.IsChecked == true)
                {
                    F_InDoorGraph1 = false;
                    aButton.IsEnabled = false;
                    m_cmnInfo._InDoorCompression2Graph = new InDoorCompression2Graph();
                    m_cmnInfo._InDoorCompression2Graph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorCompression2Graph.Show();
                }
                if (InUnitdata_HWM_CheckBox.IsChecked == true)
                {
                    F_InDoorGraph1 = false;
                    aButton.IsEnabled = false;
                    m_cmnInfo._InDoorHwmGraph = new InDoorHwmGraph();
                    m_cmnInfo._InDoorHwmGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorHwmGraph.Show();
                }
            }
            // Closes whatever was chosen, which raises Window_Closed and notifies the main window.
            this.Close();
        }
        /// <summary>
        /// Acts only for the "NA" region: it picks the HP column header from capacityWeightUnit (0
        /// or any other value) and refreshes the HP labels with the same first non-empty rule as
        /// the constructor. It leaves the checkbox enabled state unchanged and needs the 128 rows
        /// to exist.
        /// </summary>
        public void DataUpdate()
        {
            if(m_cmnInfo.Region == "NA")
            {
                if(m_cmnInfo.capacityWeightUnit == 0)
                {
                    HPLabel.Content = Properties.Resources.UI04_0024;
                }
                else
                {
                    HPLabel.Content = Properties.Resources.UI04_0025;
                }
                for (int ii = 0; ii < 128; ii++)
                {
                    for (int jj = 0; jj < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; jj++)
                    {
                        if (m_cmnInfo._SystemConfigPage.UnitDataSet[jj].InDoorData_get(ii + 1).HP != null && m_cmnInfo._SystemConfigPage.UnitDataSet[jj].InDoorData_get(ii + 1).HP != "")
                        {
                            InDoorUnitHP[ii].Content = m_cmnInfo._SystemConfigPage.UnitDataSet[jj].InDoorData_get(ii + 1).HP;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// These explicit interface members forward to the WPF Window members, so callers holding
        /// IInDoorDataWindow drive this window directly.
        /// </summary>
        void IInDoorDataWindow.Show()
        {
            this.Show();
        }

        bool IInDoorDataWindow.Activate()
        {
            return this.Activate();
        }

        void IInDoorDataWindow.Close()
        {
            this.Close();
        }

        /// <summary>
        /// Forwards the interface's Owner to the window's own Owner property.
        /// </summary>
        Window IInDoorDataWindow.Owner
        {
            get
            {
                return this.Owner;
            }
            set
            {
                this.Owner = value;
            }
        }
    }
}

/*
 * Builds a selection window that lists up to 128 indoor units, each with a check box, unit number,
 * HP and type, and lets the user pick which graph windows to open for them. The constructor fills
 * the rows from the shared CmnInfo singleton's UnitDataSet and hides units that no data set marks
 * as valid. Window_Loaded then hooks every unit check box to InDoorUnitCheckBox_Cheched, which
 * counts the selected units and enables or clears the graph option stacks. The option check box
 * handlers keep those options mostly exclusive and switch the OK button on or off. OK_Button_Click
 * opens the chosen graph windows, owned by the top window, and closes this one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace LinkToolUv
{
    public partial class InDoorDataWindow_smms_mini : Window, IInDoorDataWindow
    {
        /// <summary>
        /// Replaced in the constructor by the XAML OK_Button, so callers holding this property
        /// reach the real button.
        /// </summary>
        public Button OK_BTN { get; set; } = new Button();

        /// <summary>
        /// Row containers; index i in this list and the five lists below always refers to indoor
        /// unit number i + 1.
        /// </summary>
        public List<StackPanel> InDoorUnitStackPanel = new List<StackPanel>();
        public List<Grid> InDoorUnitGrid = new List<Grid>();
        public List<CheckBox> InDoorUnitCheckBox { get; set; } = new List<CheckBox>();
        public List<Label> InDoorUnitNo { get; set; } = new List<Label>();
        public List<Label> InDoorUnitHP = new List<Label>();

        public List<Label> InDoorUnitTYPE = new List<Label>();

        /// <summary>
        /// Stays true until OK_Button_Click opens a graph; the cycle, both comparison and HWM
        /// graphs clear this flag, and only the control graph clears F_InDoorGraph2.
        /// </summary>
        public bool F_InDoorGraph1 { get; set; } = true;
        public bool F_InDoorGraph2 { get; set; } = true;

        /// <summary>
        /// 同時表示グラフ数
        /// </summary>
        public int CheckNumMax { get; } = 20;

        /// <summary>
        /// Shared singleton that supplies the unit data, region and unit settings, and holds the
        /// references to the opened graph windows.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        #region WindowTemplate!!

        /// <summary>
        /// Set by InDoorUnitCheckBox_Cheched: true only when at least one unit is checked and every
        /// checked unit has a hot-water type.
        /// </summary>
        bool hwm_enable = false;

        public InDoorDataWindow_smms_mini()
        {
            InitializeComponent();

            OK_BTN = this.OK_Button;

            this.InDoorUnitStackPanel.Clear();
            this.InDoorUnitGrid.Clear();
            this.InDoorUnitCheckBox.Clear();
            this.InDoorUnitNo.Clear();
            this.InDoorUnitHP.Clear();
            this.InDoorUnitTYPE.Clear();

            #region 「G'smart」
            UInt16 Id = (UInt16)m_cmnInfo._SystemConfigPage.SelectedId;

            #endregion

            StackPanel InUnitDataStackPanel = new StackPanel();
            InUnitDataStackPanel.Orientation = Orientation.Vertical;

            // Always builds 128 rows, for unit numbers 1 to 128, whether or not they are
            // connected; the loop below decides which rows stay visible.
            for (int i = 0; i < 128; i++)
            {
                this.InDoorUnitStackPanel.Add(new StackPanel());
                this.InDoorUnitStackPanel[i].Orientation = Orientation.Horizontal;

                this.InDoorUnitGrid.Add(new Grid());
                this.InDoorUnitGrid[i].Width = 45;
                this.InDoorUnitGrid[i].Margin = new Thickness(0, 5, 0, 0);
                this.InDoorUnitCheckBox.Add(new CheckBox());
                this.InDoorUnitCheckBox[i].IsChecked = false;
                this.InDoorUnitCheckBox[i].HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                this.InDoorUnitGrid[i].Children.Add(this.InDoorUnitCheckBox[i]);

                this.InDoorUnitNo.Add(new Label());
                // Shows the one-based unit number; row 0 is labelled 1.
                this.InDoorUnitNo[i].Content = i + 1;
                this.InDoorUnitNo[i].Width = 30;
                this.InDoorUnitNo[i].HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                this.InDoorUnitNo[i].Padding = new Thickness(5, 5, 5, 0);

                this.InDoorUnitHP.Add(new Label());
                this.InDoorUnitHP[i].Width = 80;
                this.InDoorUnitHP[i].HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right;
                this.InDoorUnitHP[i].Padding = new Thickness(5, 5, 5, 0);

                this.InDoorUnitTYPE.Add(new Label());
                this.InDoorUnitTYPE[i].Width = 150;
                this.InDoorUnitTYPE[i].HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                this.InDoorUnitTYPE[i].Padding = new Thickness(5, 5, 5, 0);

                this.InDoorUnitStackPanel[i].Children.Add(this.InDoorUnitGrid[i]);
                // Transparent 1-pixel left borders only add spacing between the columns and draw
                // nothing.
                this.InDoorUnitStackPanel[i].Children.Add(new Border() { BorderThickness = new Thickness(1, 0, 0, 0), BorderBrush = Brushes.Transparent });
                this.InDoorUnitStackPanel[i].Children.Add(this.InDoorUnitNo[i]);
                this.InDoorUnitStackPanel[i].Children.Add(new Border() { BorderThickness = new Thickness(1, 0, 0, 0), BorderBrush = Brushes.Transparent });
                this.InDoorUnitStackPanel[i].Children.Add(this.InDoorUnitHP[i]);
                this.InDoorUnitStackPanel[i].Children.Add(new Border() { BorderThickness = new Thickness(1, 0, 0, 0), BorderBrush = Brushes.Transparent });
                this.InDoorUnitStackPanel[i].Children.Add(this.InDoorUnitTYPE[i]);

                InUnitDataStackPanel.Children.Add(this.InDoorUnitStackPanel[i]);

                #region HP 表示
                // The first data set with a non-null, non-empty HP for this unit wins, and the
                // loop stops there. A value of "---" disables the check box, so that unit cannot
                // be selected; when no data set has an HP, the box stays enabled and the label
                // stays empty.
                for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP != null &&
                        m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP != "")
                    {
                        InDoorUnitCheckBox[i].IsEnabled = m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP != "---";
                        InDoorUnitHP[i].Content = m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP;
                        break;
                    }
                }
                #endregion

                #region TYPE 表示
                // Same first-match rule for the type text; InDoorUnitCheckBox_Cheched compares
                // this label's content to pick hot-water units.
                for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).KIND_INFO != null &&
                        m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).KIND_INFO != "")
                    {
                        InDoorUnitTYPE[i].Content = m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).KIND_INFO;
                        break;
                    }
                }
                #endregion

                #region 接続なし室内機の非表示化
                // Collapsed by default and shown if any data set reports the unit as valid. For
                // example, a unit that is valid only in the third data set is still shown.
                this.InDoorUnitStackPanel[i].Visibility = Visibility.Collapsed;
                for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).IsValid == true)
                    {
                        this.InDoorUnitStackPanel[i].Visibility = Visibility.Visible;
                    }
                }
                #endregion
            }

            // Adds 5 units of empty space below the last row.
            InUnitDataStackPanel.Children.Add(new Rectangle() { Height = 5 });

            this.InUnitData_Scroll.Content = InUnitDataStackPanel;

            // Re-reads the HP values and the HP header for the NA region; for other regions it
            // changes nothing.
            DataUpdate();
        }

        /// <summary>
        /// Sets f_InDoorData on the main window when this window closes, whether by Cancel, by OK
        /// or by the window frame.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (m_cmnInfo._MainLinkToolUvWindow != null)
            {
                m_cmnInfo._MainLinkToolUvWindow.f_InDoorData = true;
            }
        }
        #endregion

        /// <summary>
        /// Checks every enabled box whose unit is valid in any data set, so collapsed rows and rows
        /// with "---" HP stay unchecked.
        /// </summary>
        private void ALLCheck_Button_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < InDoorUnitCheckBox.Count; i++)
            {
                for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).IsValid == true &&
                        InDoorUnitCheckBox[i].IsEnabled)
                    {
                        InDoorUnitCheckBox[i].IsChecked = true;
                    }
                }
            }

            // Each box that changes state already raises the handler. This direct call refreshes
            // the option stacks even when every box was already checked and no event fired.
            InDoorUnitCheckBox_Cheched(null, null);
        }

        private void ALLUnCheck_Button_Click(object sender, RoutedEventArgs e)
        {
            // Each box that changes state raises Unchecked, so the option stacks are recalculated
            // on the way and end in the zero-selection state.
            for (int i = 0; i < InDoorUnitCheckBox.Count; i++)
            {
                this.InDoorUnitCheckBox[i].IsChecked = false;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Handlers are attached here, after the constructor has set every box to unchecked, so
            // building the rows never runs the count logic.
            for (int i = 0; i < this.InDoorUnitCheckBox.Count; i++)
            {
                this.InDoorUnitCheckBox[i].Checked += InDoorUnitCheckBox_Cheched;
                this.InDoorUnitCheckBox[i].Unchecked += InDoorUnitCheckBox_Cheched;
            }
        }

        /// <summary>
        /// Ignores sender and e, so it can be called with nulls. It recomputes everything from the
        /// current state of all 128 boxes.
        /// </summary>
        private void InDoorUnitCheckBox_Cheched(object sender, RoutedEventArgs e)
        {
            int count = 0;
            bool cassette = false;
            bool arane = false;
            for (int i = 0; i < InDoorUnitCheckBox.Count; i++)
            {
                if (InDoorUnitCheckBox[i].IsChecked == true)
                {
                    count++;

                    // A unit with no KIND_INFO has null content and counts as a non-hot-water
                    // unit.
                    string type = (string)InDoorUnitTYPE[i].Content;
                    if (type == "Hot Water" || type == "温水" || type == "高温水") cassette = true;
                    else arane = true;
                }
            }

            // For example, units 3 ("温水") and 5 ("Hot Water") checked give true; checking unit 7
            // with any other type as well gives false.
            if ((cassette && !arane))  hwm_enable = true;
            else hwm_enable = false;


            // Zero units selected: every option is disabled and cleared, so none stays checked
            // while hidden from use.
            if (count == 0)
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
            else if (count == 1)
            {
                // Exactly one unit: Cycle and Control become available and keep their state, both
                // comparison boxes are cleared, and HWM is enabled only for a hot-water unit but
                // always cleared.
                InUnitdata_Cycle_Stack.IsEnabled = true;
                InUnitdata_Control_Stack.IsEnabled = true;
                InUnitdata_Comparison1_Stack.IsEnabled = true;
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_Stack.IsEnabled = true;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;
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
            else if (2 <= count && count <= CheckNumMax)
            {
                // Two up to CheckNumMax (20) units: Cycle and Control are disabled and cleared,
                // the comparison boxes keep their state, and HWM keeps its state only while all
                // checked units are hot-water units.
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
                // More than CheckNumMax units (for example 21): every option is disabled and
                // cleared, so no graph can be chosen.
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

        private void InUnitdata_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // OK is enabled only while neither graph flag has been cleared by an earlier OK.
            if (F_InDoorGraph1 && F_InDoorGraph2)
            {
                OK_Button.IsEnabled = true;
            }

            // Checking a box wired here clears both comparison boxes and HWM; Cycle and Control
            // are left as they are, so both can be checked together.
            InUnitdata_Comparison1_CheckBox.IsChecked = false;
            InUnitdata_Comparison2_CheckBox.IsChecked = false;
            InUnitdata_HWM_CheckBox.IsChecked = false;
        }

        private void InUnitdata_Compression_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The comparison boxes and HWM exclude one another; whichever one was checked clears
            // the other two.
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
            if( sender == InUnitdata_HWM_CheckBox )
            {
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;

            }
            // Any of these three also clears Cycle and Control, so a comparison or HWM graph is
            // never chosen together with them.
            InUnitdata_Cycle_CheckBox.IsChecked = false;
            InUnitdata_Control_CheckBox.IsChecked = false;
            
            if (F_InDoorGraph1 && F_InDoorGraph2)
            {
                OK_Button.IsEnabled = true;
            }
        }

        private void InUnitdata_CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // OK is disabled only when all five option boxes are unchecked; a null IsChecked
            // counts as unchecked.
            if (InUnitdata_Cycle_CheckBox.IsChecked != true &&
                InUnitdata_Control_CheckBox.IsChecked != true &&
                InUnitdata_Comparison1_CheckBox.IsChecked != true &&
                InUnitdata_Comparison2_CheckBox.IsChecked!=true &&
                InUnitdata_HWM_CheckBox.IsChecked != true)
            {
                OK_Button.IsEnabled = false;
            }
        }

        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {
            // Assumes the sender is a Button; the button is disabled once any graph opens.
            Button btn = (Button)sender;

            // Every checked option opens its own new graph window, stored in CmnInfo and owned by
            // the top window. Cycle and Control can both open on one click, but the other options
            // clear each other.
            if (F_InDoorGraph1 && F_InDoorGraph2)
            {
                if (InUnitdata_Cycle_CheckBox.IsChecked == true)
                {
                    this.F_InDoorGraph1 = false;
                    btn.IsEnabled = false;
                    m_cmnInfo._InDoorCycleDataGraph = new InDoorCycleDataGraph();
                    m_cmnInfo._InDoorCycleDataGraph.Owner =  m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorCycleDataGraph.Show();
                }

                if (InUnitdata_Control_CheckBox.IsChecked == true)
                {
                    this.F_InDoorGraph2 = false;
                    btn.IsEnabled = false;
                    m_cmnInfo._InDoorControlDataGraph = new InDoorControlDataGraph();
                    m_cmnInfo._InDoorControlDataGraph.Owner =  m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorControlDataGraph.Show();
                }

                if (InUnitdata_Comparison1_CheckBox.IsChecked == true)
                {
                    this.F_InDoorGraph1 = false;
                    btn.IsEnabled = false;
                    m_cmnInfo._InDoorCompression1Graph = new InDoorCompression1Graph();
                    m_cmnInfo._InDoorCompression1Graph.Owner =  m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorCompression1Graph.Show();
                }

                if (InUnitdata_Comparison2_CheckBox.IsChecked == true)
                {
                    this.F_InDoorGraph1 = false;
                    btn.IsEnabled = false;
                    m_cmnInfo._InDoorCompression2Graph = new InDoorCompression2Graph();
                    m_cmnInfo._InDoorCompression2Graph.Owner =  m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorCompression2Graph.Show();
                }

                if( InUnitdata_HWM_CheckBox.IsChecked == true )
                {
                    this.F_InDoorGraph1 = false;
                    btn.IsEnabled = false;
                    m_cmnInfo._InDoorHwmGraph = new InDoorHwmGraph();
                    m_cmnInfo._InDoorHwmGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorHwmGraph.Show();
                }
            }

            // The window closes even when no option was checked or the flags were already cleared,
            // so no graph opens in that case.
            Close();

        }

        /// <summary>
        /// 表示更新
        /// </summary>
        public void DataUpdate()
        {
            // Only for the NA region: the HP header depends on whether capacityWeightUnit is 0,
            // and the HP labels are refilled with the same first-non-empty rule as the
            // constructor. Unlike the constructor, this does not change which check boxes are
            // enabled.
            if (m_cmnInfo.Region == "NA")
            {
                if ((int)m_cmnInfo.capacityWeightUnit is 0)
                {
                    HPLabel.Content = LinkToolUv.Properties.Resources.UI04_0024;
                }
                else
                {
                    HPLabel.Content = LinkToolUv.Properties.Resources.UI04_0025;
                }

                for (int i = 0; i < 128; i++)
                {
                    for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                    {
                        if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP != null &&
                            m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP != "")
                        {
                            this.InDoorUnitHP[i].Content = m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The explicit IInDoorDataWindow members only forward to the matching Window members, so
        /// callers using the interface get the normal WPF behaviour.
        /// </summary>
        void IInDoorDataWindow.Show()
        {
            this.Show();
        }

        bool IInDoorDataWindow.Activate()
        {
            bool result = this.Activate();
            return result;
        }

        void IInDoorDataWindow.Close()
        {
            this.Close();
        }

        System.Windows.Window IInDoorDataWindow.Owner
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

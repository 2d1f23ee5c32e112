/*
 * Edits the axis ranges, tick spacing, time unit and record span of the three indoor cycle graphs
 * held by the shared CmnInfo instance. The constructor copies the chosen group's current axis
 * limits and steps into the text boxes and picks the time unit from Unit_select. Input filters
 * limit what can be typed, the record-number boxes turn a record index into elapsed time in the
 * chosen unit, and a unit change rescales the horizontal limits. OK checks every box, applies the
 * vertical settings through V_Set_Button_Click, applies the horizontal zoom and steps to all three
 * X axes, rebuilds series in file-reference mode, redraws and closes. Closing any other way
 * restores the time unit that was active when the dialog opened.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using OxyPlot;
using OxyPlot.Wpf;
using DataFrames;
using System.Text.RegularExpressions;
using static LinkToolUv.CmnInfo;

namespace LinkToolUv
{
    /// <summary>
    /// InDoorCycleDataRangeSetting.xaml の相互作用ロジック
    /// </summary>
    public partial class InDoorCycleDataRangeSetting : Window
    {
        /// <summary>
        /// Set to true only after OK has applied its settings; Window_Closed reads it to decide
        /// whether to roll the time unit back.
        /// </summary>
        private bool f_set = false;
        /// <summary>
        /// Upper bound for record numbers, which are 1-based; the constructor replaces the default
        /// 15 with the number of entries in UnitDataSet.
        /// </summary>
        public int RecordMax = 15;
        /// <summary>
        /// Seconds per unit of the unit the horizontal boxes currently show;
        /// H_Unit_Combo_SelectionChanged rescales from this old unit and then updates it.
        /// </summary>
        public int Unit_select0 = 60;
        /// <summary>
        /// Unit in effect when the dialog opened. Window_Closed restores it, and the group combo
        /// handler uses it to convert axis limits read in that unit.
        /// </summary>
        public int Unit_select_open = 60;
        /// <summary>
        /// Stays false while the constructor fills the boxes, so selection-changed handlers raised
        /// during setup do not rescale or overwrite them; set to true at the end.
        /// </summary>
        private bool f_init = false;
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        public InDoorCycleDataRangeSetting()
        {
            InitializeComponent();
            V_GroupElement_Combo.Items.Add("PMV Open ratio");
            V_GroupElement_Combo.Items.Add("TA,TF,TC1,TC2,TCJ temp sensor");
            V_GroupElement_Combo.Items.Add("TU temp");
            // If this raises V_GroupElement_Combo_SelectionChanged, that handler only writes Y_set
            // back, because f_init is still false; the boxes are filled below instead.
            V_GroupElement_Combo.SelectedIndex = m_cmnInfo._InDoorCycleDataGraph.Y_set;

            // ActualMinimum and ActualMaximum are the range the axis currently shows. Index 0 is
            // the PMV group, 1 the temperature group, and anything else the TU group.
            if (V_GroupElement_Combo.SelectedIndex == 0)
            {
                V_MinValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_PMV.InternalAxis.ActualMinimum.ToString();
                V_MaxValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_PMV.InternalAxis.ActualMaximum.ToString();
                H_MinValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.X_PMV.InternalAxis.ActualMinimum.ToString();
                H_MaxValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.X_PMV.InternalAxis.ActualMaximum.ToString();
                // A step of zero or less is not copied. NaN is not copied either, because 0 < NaN
                // is false, so an automatic step set by OK leaves the box unchanged.
                if (0 < m_cmnInfo._InDoorCycleDataGraph.Y_PMV.MajorStep)
                {
                    V_Divided_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_PMV.MajorStep.ToString();
                }
                if (0 < m_cmnInfo._InDoorCycleDataGraph.X_PMV.MajorStep)
                {
                    H_Divided_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.X_PMV.MajorStep.ToString();
                }
            }
            else if (V_GroupElement_Combo.SelectedIndex == 1)
            {

                V_MinValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.InternalAxis.ActualMinimum.ToString();
                V_MaxValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.InternalAxis.ActualMaximum.ToString();
                H_MinValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.X_TEMP.InternalAxis.ActualMinimum.ToString();
                H_MaxValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.X_TEMP.InternalAxis.ActualMaximum.ToString();
                if (0 < m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.MajorStep)
                {
                    V_Divided_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.MajorStep.ToString();
                }
                if (0 < m_cmnInfo._InDoorCycleDataGraph.X_TEMP.MajorStep)
                {
                    H_Divided_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.X_TEMP.MajorStep.ToString();
                }

            }
            else
            {

                V_MinValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TU.InternalAxis.ActualMinimum.ToString();
                V_MaxValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TU.InternalAxis.ActualMaximum.ToString();
                H_MinValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.X_TU.InternalAxis.ActualMinimum.ToString();
                H_MaxValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.X_TU.InternalAxis.ActualMaximum.ToString();

                if (0 < m_cmnInfo._InDoorCycleDataGraph.Y_TU.MajorStep)
                {
                    V_Divided_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TU.MajorStep.ToString();
                }
                if (0 < m_cmnInfo._InDoorCycleDataGraph.X_TU.MajorStep)
                {
                    H_Divided_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.X_TU.MajorStep.ToString();
                }
            }

            // Unit_select is seconds per horizontal unit (3600 hour, 60 minute, 1 second), mapped
            // to combo indexes 0, 1 and 2. Setting SelectedIndex can raise
            // H_Unit_Combo_SelectionChanged; with f_init false, that handler skips the rescale.
            if (m_cmnInfo._InDoorCycleDataGraph.Unit_select == 3600)
            {
                H_Unit_Combo.SelectedIndex = 0;
                H_Time_Unit.Content = "hour";
            }
            else if (m_cmnInfo._InDoorCycleDataGraph.Unit_select == 1)
            {
                H_Unit_Combo.SelectedIndex = 2;
                H_Time_Unit.Content = "sec";
            }
            else
            {
                // Any other stored value is normalised to minutes and written back to the shared
                // graph state.
                H_Unit_Combo.SelectedIndex = 1;
                m_cmnInfo._InDoorCycleDataGraph.Unit_select = 60;
                H_Time_Unit.Content = "min";
            }
            // Both snapshots are taken after normalising, so they match the unit in which the
            // horizontal limits above were read.
            Unit_select_open = m_cmnInfo._InDoorCycleDataGraph.Unit_select;
            Unit_select0 = m_cmnInfo._InDoorCycleDataGraph.Unit_select;
            // One record per UnitDataSet entry; record N maps to index N - 1.
            RecordMax = m_cmnInfo._SystemConfigPage.UnitDataSet.Count;

            // Writing these texts raises the TextChanged handlers, which fill the matching time
            // boxes from the record numbers.
            H_RecordNo_Textbox1.Text = m_cmnInfo._InDoorCycleDataGraph.RecordNo_1.ToString();
            H_RecordNo_Textbox2.Text = m_cmnInfo._InDoorCycleDataGraph.RecordNo_2.ToString();
            f_init = true;
        }

        /// <summary>
        /// Runs for every way of closing: OK, Cancel, V_Set_Button and the window's own close box.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            m_cmnInfo._InDoorCycleDataGraph.f_Range = false;
            // Without OK, any unit picked in H_Unit_Combo has already been written to the shared
            // Unit_select, so it is undone here. A close from V_Set_Button also takes this path.
            if (!f_set)
            {
                m_cmnInfo._InDoorCycleDataGraph.Unit_select = Unit_select_open;
            }
        }

        /// <summary>
        /// Space is swallowed at KeyDown. The PreviewTextInput filters below only inspect the typed
        /// text, and this keeps blanks out of the numeric boxes.
        /// </summary>
        private void Textbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        //Double値のみを許容する。
        private void Double_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Rejects by default and accepts the text only if it contains a digit, '.' or '-'. The
            // patterns are unanchored and neither position nor count is checked, so "1.2.3" or
            // "5-" can be typed; OK's double.TryParse rejects such text later.
            TextBox textbox = (TextBox)sender;
            e.Handled = true;

            // 半角で0～9のみを認識する式
            Regex regex = new Regex("[0-9]");
            Regex regex2 = new Regex("[.]");
            Regex regex3 = new Regex("[-]");
            if (regex.IsMatch(e.Text) || regex2.IsMatch(e.Text) || regex3.IsMatch(e.Text))
            {
                //一致した場合のみ有効
                e.Handled = false;
            }
        }

        //正のDouble値のみを許容する。
        private void UDouble_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Same filter as Double_PreviewTextInput but without '-', so a minus sign cannot be
            // typed into these boxes.
            TextBox textbox = (TextBox)sender;
            e.Handled = true;

            // 半角で0～9のみを認識する式
            Regex regex = new Regex("[0-9]");
            Regex regex2 = new Regex("[.]");
            if (regex.IsMatch(e.Text) || regex2.IsMatch(e.Text))
            {
                //一致した場合のみ有効
                e.Handled = false;
            }
        }

        //UInt値のみを許容する。
        private void UInt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Accepts only text containing a digit, which keeps signs and decimal points out of
            // integer boxes.
            TextBox textbox = (TextBox)sender;
            e.Handled = true;

            // 半角で0～9のみを認識する式
            Regex regex = new Regex("[0-9]");
            if (regex.IsMatch(e.Text))
            {
                //一致した場合のみ有効
                e.Handled = false;
            }
        }

        /// <summary>
        /// Shows the start record as elapsed time since record 1. Example: record 3 lies 120 s
        /// after the first record, and Unit_select is 60, so the box shows 120 / 60 = 2. Text that
        /// is non-numeric or outside 1..RecordMax shows "Error", and empty text clears the box; OK
        /// refuses both.
        /// </summary>
        private void H_RecordNo_Textbox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            int RecordNo;
            bool f_RecordNo;

            f_RecordNo = int.TryParse(H_RecordNo_Textbox1.Text, out RecordNo);

            // The time box may not exist yet when this handler fires during construction.
            // H_Unit_Combo_SelectionChanged also calls it directly with null arguments, which are
            // never used.
            if (H_Time_Textbox1 != null)
            {
                if (f_RecordNo && 1 <= RecordNo && RecordNo <= RecordMax)
                {
                    // The range check just above keeps RecordNo - 1 a valid index into
                    // UnitDataSet.
                    TimeSpan T_Interval = m_cmnInfo._SystemConfigPage.UnitDataSet[RecordNo - 1].Time - m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time;
                    H_Time_Textbox1.Text = (T_Interval.TotalSeconds / m_cmnInfo._InDoorCycleDataGraph.Unit_select).ToString();
                }
                else if (H_RecordNo_Textbox1.Text == "")
                {
                    H_Time_Textbox1.Text = "";
                }
                else
                {
                    H_Time_Textbox1.Text = "Error";
                }
            }
        }

        /// <summary>
        /// Moves the start record forward only while it stays within RecordMax and strictly below
        /// the end record. Example: start 4, end 6 gives 5; start 5, end 6 stays 5. If the end box
        /// does not parse, nothing changes.
        /// </summary>
        private void H_RecordNo_Up_ReButton1_Click(object sender, RoutedEventArgs e)
        {
            int RecordNo;
            int RecordNo2;
            if (int.TryParse(H_RecordNo_Textbox1.Text, out RecordNo))
            {
                //入力値 + 1 <= 制御記録データ数；かつ ＋ 1 < #2入力値；　→　1件進める。
                if (RecordNo + 1 <= RecordMax && int.TryParse(H_RecordNo_Textbox2.Text, out RecordNo2) && RecordNo + 1 < RecordNo2)
                {
                    H_RecordNo_Textbox1.Text = (RecordNo + 1).ToString();
                }
            }
            else if (H_RecordNo_Textbox1.Text == "")
            {
                // An empty start box jumps straight to record 1.
                H_RecordNo_Textbox1.Text = "1";//1件目に強制設定。
            }
        }

        /// <summary>
        /// Moves the start record back, with record 1 as the floor; text that does not parse is
        /// left unchanged.
        /// </summary>
        private void H_RecordNo_Down_ReButton1_Click(object sender, RoutedEventArgs e)
        {
            int RecordNo;
            if (int.TryParse(H_RecordNo_Textbox1.Text, out RecordNo))
            {
                if (0 < RecordNo - 1)
                {
                    H_RecordNo_Textbox1.Text = (RecordNo - 1).ToString();
                }
            }
        }

        private void H_RecordNo_Textbox2_TextChanged(object sender, TextChangedEventArgs e)
        {
            int RecordNo;
            bool f_RecordNo;

            f_RecordNo = int.TryParse(H_RecordNo_Textbox2.Text, out RecordNo);

            if (H_Time_Textbox2 != null)
            {

                if (f_RecordNo && 1 <= RecordNo && RecordNo <= RecordMax)
                {
                    TimeSpan T_Interval = m_cmnInfo._SystemConfigPage.UnitDataSet[RecordNo - 1].Time - m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time;
                    H_Time_Textbox2.Text = (T_Interval.TotalSeconds / m_cmnInfo._InDoorCycleDataGraph.Unit_select).ToString();
                }
                else if (H_RecordNo_Textbox2.Text == "")
                {
                    H_Time_Textbox2.Text = "";
                }
                else
                {
                    H_Time_Textbox2.Text = "Error";
                }
            }
        }

        /// <summary>
        /// Moves the end record forward, capped at RecordMax. Raising the end record cannot break
        /// the start &lt; end rule, so the start box is not consulted.
        /// </summary>
        private void H_RecordNo_Up_ReButton2_Click(object sender, RoutedEventArgs e)
        {
            int RecordNo;
            if (int.TryParse(H_RecordNo_Textbox2.Text, out RecordNo))
            {
                if (RecordNo + 1 <= RecordMax)
                {
                    H_RecordNo_Textbox2.Text = (RecordNo + 1).ToString();
                }
            }

            else if (H_RecordNo_Textbox2.Text == "")
            {
                // An empty end box jumps straight to record 1.
                H_RecordNo_Textbox2.Text = "1";//1件目に強制設定。
            }

        }

        /// <summary>
        /// Moves the end record back only while it stays above the start record, mirroring the
        /// up-button rule for the start. Example: start 4, end 6 gives 5; start 4, end 5 stays 5.
        /// </summary>
        private void H_RecordNo_Down_ReButton2_Click(object sender, RoutedEventArgs e)
        {
            int RecordNo;
            int RecordNo1;
            if (int.TryParse(H_RecordNo_Textbox2.Text, out RecordNo))
            {
                if (0 < RecordNo - 1 && int.TryParse(H_RecordNo_Textbox1.Text, out RecordNo1) && RecordNo1 < RecordNo - 1)
                {
                    H_RecordNo_Textbox2.Text = (RecordNo - 1).ToString();
                }
            }
        }

        /// <summary>
        /// Stores the chosen group in the shared Y_set at once, so the choice persists even if the
        /// dialog is cancelled.
        /// </summary>
        private void V_GroupElement_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var items = V_GroupElement_Combo.SelectedItem;

            m_cmnInfo._InDoorCycleDataGraph.Y_set = V_GroupElement_Combo.SelectedIndex;

            // Skipped during construction, because the constructor fills the boxes itself.
            if (true == f_init)
            {
                if (V_GroupElement_Combo.SelectedIndex == 0)
                {
                    // The vertical limits are shown as stored, since they are not time values.
                    V_MinValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_PMV.InternalAxis.ActualMinimum.ToString();
                    V_MaxValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_PMV.InternalAxis.ActualMaximum.ToString();
                    // Axis limits were read in the opening unit and are converted to the current
                    // one. Example: 120 with opening unit 60 and current unit 3600 gives 120 * 60
                    // / 3600 = 2 hours.
                    H_MinValue_Textbox.Text = (m_cmnInfo._InDoorCycleDataGraph.X_PMV.InternalAxis.ActualMinimum * Unit_select_open / m_cmnInfo._InDoorCycleDataGraph.Unit_select).ToString();
                    H_MaxValue_Textbox.Text = (m_cmnInfo._InDoorCycleDataGraph.X_PMV.InternalAxis.ActualMaximum * Unit_select_open / m_cmnInfo._InDoorCycleDataGraph.Unit_select).ToString();
                    if (0 < m_cmnInfo._InDoorCycleDataGraph.Y_PMV.MajorStep)
                    {
                        V_Divided_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_PMV.MajorStep.ToString();
                    }
                    if (0 < m_cmnInfo._InDoorCycleDataGraph.X_PMV.MajorStep)
                    {
                        H_Divided_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.X_PMV.MajorStep.ToString();
                    }
                }
                else if (V_GroupElement_Combo.SelectedIndex == 1)
                {

                    V_MinValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.InternalAxis.ActualMinimum.ToString();
                    V_MaxValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.InternalAxis.ActualMaximum.ToString();
                    H_MinValue_Textbox.Text = (m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.InternalAxis.ActualMinimum * Unit_select_open / m_cmnInfo._InDoorCycleDataGraph.Unit_select).ToString();
                    H_MaxValue_Textbox.Text = (m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.InternalAxis.ActualMaximum * Unit_select_open / m_cmnInfo._InDoorCycleDataGraph.Unit_select).ToString();
                    if (0 < m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.MajorStep)
                    {
                        V_Divided_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.MajorStep.ToString();
                    }
                    if (0 < m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.MajorStep)
                    {
                        H_Divided_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.MajorStep.ToString();
                    }

                }
                else
                {

                    V_MinValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TU.InternalAxis.ActualMinimum.ToString();
                    V_MaxValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TU.InternalAxis.ActualMaximum.ToString();
                    H_MinValue_Textbox.Text = (m_cmnInfo._InDoorCycleDataGraph.Y_TU.InternalAxis.ActualMinimum * Unit_select_open / m_cmnInfo._InDoorCycleDataGraph.Unit_select).ToString();
                    H_MaxValue_Textbox.Text = (m_cmnInfo._InDoorCycleDataGraph.Y_TU.InternalAxis.ActualMaximum * Unit_select_open / m_cmnInfo._InDoorCycleDataGraph.Unit_select).ToString();
                    if (0 < m_cmnInfo._InDoorCycleDataGraph.Y_TU.MajorStep)
                    {
                        V_Divided_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TU.MajorStep.ToString();
                    }
                    if (0 < m_cmnInfo._InDoorCycleDataGraph.Y_TU.MajorStep)
                    {
                        H_Divided_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.Y_TU.MajorStep.ToString();
                    }
                }
            }

        }

        /// <summary>
        /// Writes the new seconds-per-unit into the shared graph state straight away; Window_Closed
        /// undoes it unless OK was pressed.
        /// </summary>
        private void H_Unit_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (H_Unit_Combo.SelectedIndex == 0)
            {
                m_cmnInfo._InDoorCycleDataGraph.Unit_select = 3600;
                H_Time_Unit.Content = "hour";
            }
            else if (H_Unit_Combo.SelectedIndex == 1)
            {
                m_cmnInfo._InDoorCycleDataGraph.Unit_select = 60;
                H_Time_Unit.Content = "min";
            }
            else if (H_Unit_Combo.SelectedIndex == 2)
            {
                m_cmnInfo._InDoorCycleDataGraph.Unit_select = 1;
                H_Time_Unit.Content = "sec";
            }
            // Recomputes both elapsed-time boxes in the new unit by calling their handlers
            // directly.
            H_RecordNo_Textbox1_TextChanged(null, null);
            H_RecordNo_Textbox2_TextChanged(null, null);
            // Rescales the typed horizontal limits from the old unit Unit_select0 to the new one.
            // Example: 90 in minutes becomes 90 * 60 / 1 = 5400 in seconds. It is skipped before
            // f_init, since the constructor already read the limits in the current unit.
            if (H_MinValue_Textbox != null && H_MaxValue_Textbox != null && true == f_init)
            {
                double MinValue, MaxValue;
                bool f_MinValue = false, f_MaxValue = false;
                f_MinValue = double.TryParse(H_MinValue_Textbox.Text, out MinValue);
                f_MaxValue = double.TryParse(H_MaxValue_Textbox.Text, out MaxValue);
                if (f_MinValue && f_MaxValue)
                {
                    H_MinValue_Textbox.Text = (MinValue * Unit_select0 / m_cmnInfo._InDoorCycleDataGraph.Unit_select).ToString();
                    H_MaxValue_Textbox.Text = (MaxValue * Unit_select0 / m_cmnInfo._InDoorCycleDataGraph.Unit_select).ToString();

                }
            }
            // Updated even when the rescale was skipped, so the next change converts from the
            // right unit.
            Unit_select0 = m_cmnInfo._InDoorCycleDataGraph.Unit_select;
        }

        /// <summary>
        /// Only closes; Window_Closed then restores the opening time unit.
        /// </summary>
        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Every limit and step box must parse as a double or be empty, and both time boxes must
        /// hold a value. Any failed check falls through to the error message, and nothing is
        /// applied.
        /// </summary>
        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {
            double Graph_val = double.NaN;
            double Graph_Min = 0;
            double Graph_Max = 0;
            double dummy;
            if (double.TryParse(V_MinValue_Textbox.Text, out dummy) || V_MinValue_Textbox.Text == "")
            {
                if (double.TryParse(V_MaxValue_Textbox.Text, out dummy) || V_MaxValue_Textbox.Text == "")
                {
                    if (double.TryParse(V_Divided_Textbox.Text, out dummy) || V_Divided_Textbox.Text == "")
                    {
                        if (double.TryParse(H_MinValue_Textbox.Text, out dummy) || H_MinValue_Textbox.Text == "")
                        {
                            if (double.TryParse(H_MaxValue_Textbox.Text, out dummy) || H_MaxValue_Textbox.Text == "")
                            {
                                if (double.TryParse(H_Divided_Textbox.Text, out dummy) || H_Divided_Textbox.Text == "")
                                {
                                    if (H_Time_Textbox1.Text != "" && H_Time_Textbox1.Text != "Error" && H_Time_Textbox2.Text != "" && H_Time_Textbox2.Text != "Error")
                                    {
                                        // Applies the vertical settings to the selected group. The
                                        // sender is the OK button, so V_Set_Button_Click neither
                                        // redraws nor closes, and its checks pass because the same
                                        // three boxes were checked above.
                                        V_Set_Button_Click(sender, e);

                                        // A time box holds a number only when its record box
                                        // parsed as an in-range integer, so these parses succeed.
                                        m_cmnInfo._InDoorCycleDataGraph.RecordNo_1 = int.Parse(H_RecordNo_Textbox1.Text);
                                        m_cmnInfo._InDoorCycleDataGraph.RecordNo_2 = int.Parse(H_RecordNo_Textbox2.Text);
                                        // An empty limit box leaves its bound at 0.
                                        if (double.TryParse(H_MinValue_Textbox.Text, out Graph_val))
                                        {
                                            Graph_Min = Graph_val;
                                        }
                                        Graph_val = double.NaN;
                                        if (double.TryParse(H_MaxValue_Textbox.Text, out Graph_val))
                                        {
                                            Graph_Max = Graph_val;
                                        }
                                        Graph_val = double.NaN;
                                        // The same horizontal range goes to all three graphs so
                                        // their time axes stay aligned.
                                        m_cmnInfo._InDoorCycleDataGraph.X_PMV.InternalAxis.Zoom(Graph_Min, Graph_Max);
                                        m_cmnInfo._InDoorCycleDataGraph.X_TEMP.InternalAxis.Zoom(Graph_Min, Graph_Max);
                                        m_cmnInfo._InDoorCycleDataGraph.X_TU.InternalAxis.Zoom(Graph_Min, Graph_Max);

                                        // The major step takes the typed value and the minor step
                                        // one fifth of it; for example, 10 gives a minor step of
                                        // 2. Empty, zero or negative input sets both to NaN, which
                                        // OxyPlot treats as an automatic step.
                                        if (double.TryParse(H_Divided_Textbox.Text, out Graph_val) && 0 < Graph_val)
                                        {
                                            m_cmnInfo._InDoorCycleDataGraph.X_PMV.MinorStep = Graph_val / 5;
                                            m_cmnInfo._InDoorCycleDataGraph.X_PMV.MajorStep = Graph_val;
                                            m_cmnInfo._InDoorCycleDataGraph.X_TEMP.MinorStep = Graph_val / 5;
                                            m_cmnInfo._InDoorCycleDataGraph.X_TEMP.MajorStep = Graph_val;
                                            m_cmnInfo._InDoorCycleDataGraph.X_TU.MinorStep = Graph_val / 5;
                                            m_cmnInfo._InDoorCycleDataGraph.X_TU.MajorStep = Graph_val;
                                        }
                                        else
                                        {
                                            m_cmnInfo._InDoorCycleDataGraph.X_PMV.MinorStep = double.NaN;
                                            m_cmnInfo._InDoorCycleDataGraph.X_PMV.MajorStep = double.NaN;
                                            m_cmnInfo._InDoorCycleDataGraph.X_TEMP.MinorStep = double.NaN;
                                            m_cmnInfo._InDoorCycleDataGraph.X_TEMP.MajorStep = double.NaN;
                                            m_cmnInfo._InDoorCycleDataGraph.X_TU.MinorStep = double.NaN;
                                            m_cmnInfo._InDoorCycleDataGraph.X_TU.MajorStep = double.NaN;
                                        }
                                        Graph_val = double.NaN;

                                        // Only in file-reference mode are the temperature and TU
                                        // series rebuilt to cover the selected record span.
                                        if (m_cmnInfo.ActionType == ToolActionTypes.FileReference)
                                        {
                                            TempRePlot();
                                            TURePlot();
                                        }
                                        // InvalidatePlot(true) also re-reads the series'
                                        // ItemsSource, so the rebuilt points and new axis settings
                                        // appear.
                                        m_cmnInfo._InDoorCycleDataGraph.Plot_PMV.InvalidatePlot(true);
                                        m_cmnInfo._InDoorCycleDataGraph.Plot_TEMP.InvalidatePlot(true);
                                        m_cmnInfo._InDoorCycleDataGraph.Plot_TU.InvalidatePlot(true);
                                        // Set before Close, so that Window_Closed keeps the newly
                                        // chosen time unit.
                                        f_set = true;
                                        this.Close();
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            MessageBox.Show("Error");
        }

        /// <summary>
        /// Checks the three vertical boxes, then zooms the selected group's Y axis and sets its
        /// steps. Only a direct click on V_Set_Button also redraws that one plot and closes the
        /// dialog; a call from OK returns after applying.
        /// </summary>
        private void V_Set_Button_Click(object sender, RoutedEventArgs e)
        {
            double Graph_val = double.NaN;
            double Graph_Min = 0;
            double Graph_Max = 0;
            double dummy;
            if (double.TryParse(V_MinValue_Textbox.Text, out dummy) || V_MinValue_Textbox.Text == "")
            {
                if (double.TryParse(V_MaxValue_Textbox.Text, out dummy) || V_MaxValue_Textbox.Text == "")
                {
                    if (double.TryParse(V_Divided_Textbox.Text, out dummy) || V_Divided_Textbox.Text == "")
                    {
                        // An empty limit box leaves its bound at 0, as in OK_Button_Click.
                        if (double.TryParse(V_MinValue_Textbox.Text, out Graph_val))
                        {
                            Graph_Min = Graph_val;
                        }
                        Graph_val = double.NaN;
                        if (double.TryParse(V_MaxValue_Textbox.Text, out Graph_val))
                        {
                            Graph_Max = Graph_val;
                        }
                        Graph_val = double.NaN;
                        if (V_GroupElement_Combo.SelectedIndex == 0)
                        {
                            m_cmnInfo._InDoorCycleDataGraph.Y_PMV.InternalAxis.Zoom(Graph_Min, Graph_Max);
                            // A positive divided value sets the major step, with a minor step of
                            // one fifth. Anything else sets both to NaN, which means automatic
                            // spacing.
                            if (double.TryParse(V_Divided_Textbox.Text, out Graph_val) && 0 < Graph_val)
                            {
                                m_cmnInfo._InDoorCycleDataGraph.Y_PMV.MinorStep = Graph_val / 5;
                                m_cmnInfo._InDoorCycleDataGraph.Y_PMV.MajorStep = Graph_val;
                            }
                            else
                            {
                                m_cmnInfo._InDoorCycleDataGraph.Y_PMV.MinorStep = double.NaN;
                                m_cmnInfo._InDoorCycleDataGraph.Y_PMV.MajorStep = double.NaN;
                            }
                            Graph_val = double.NaN;
                        }
                        else if (V_GroupElement_Combo.SelectedIndex == 1)
                        {
                            m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.InternalAxis.Zoom(Graph_Min, Graph_Max);
                            if (double.TryParse(V_Divided_Textbox.Text, out Graph_val) && 0 < Graph_val)
                            {
                                m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.MinorStep = Graph_val / 5;
                                m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.MajorStep = Graph_val;
                            }
                            else
                            {
                                m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.MinorStep = double.NaN;
                                m_cmnInfo._InDoorCycleDataGraph.Y_TEMP.MajorStep = double.NaN;
                            }
                            Graph_val = double.NaN;
                        }
                        else
                        {
                            m_cmnInfo._InDoorCycleDataGraph.Y_TU.InternalAxis.Zoom(Graph_Min, Graph_Max);
                            if (double.TryParse(V_Divided_Textbox.Text, out Graph_val) && 0 < Graph_val)
                            {
                                m_cmnInfo._InDoorCycleDataGraph.Y_TU.MinorStep = Graph_val / 5;
                                m_cmnInfo._InDoorCycleDataGraph.Y_TU.MajorStep = Graph_val;
                            }
                            else
                            {
                                m_cmnInfo._InDoorCycleDataGraph.Y_TU.MinorStep = double.NaN;
                                m_cmnInfo._InDoorCycleDataGraph.Y_TU.MajorStep = double.NaN;
                            }
                            Graph_val = double.NaN;
                        }

                        // Tells a direct click on V_Set_Button apart from the call made by
                        // OK_Button_Click.
                        if (Equals(sender, V_Set_Button))
                        {
                            if (V_GroupElement_Combo.SelectedIndex == 0)
                            {
                                m_cmnInfo._InDoorCycleDataGraph.Plot_PMV.InvalidatePlot(true);
                            }
                            else if (V_GroupElement_Combo.SelectedIndex == 1)
                            {
                                m_cmnInfo._InDoorCycleDataGraph.Plot_TEMP.InvalidatePlot(true);
                            }
                            else
                            {
                                m_cmnInfo._InDoorCycleDataGraph.Plot_TU.InvalidatePlot(true);
                            }

                            // f_set stays false on this path, so Window_Closed restores the time
                            // unit that was active at opening.
                            this.Close();
                        }
                        return;
                    }
                }
            }
            MessageBox.Show("Error");
        }

        /// <summary>
        /// Starts from the PMV defaults and swaps in the temperature or TU defaults for indexes 1
        /// and 2. It only fills the boxes; nothing is applied until Set or OK. Clearing the divided
        /// box makes the next apply use an automatic step.
        /// </summary>
        private void V_Dafalt_Button_Click(object sender, RoutedEventArgs e)
        {
            double Min = m_cmnInfo._InDoorCycleDataGraph.Y_PMV_Min;
            double Max = m_cmnInfo._InDoorCycleDataGraph.Y_PMV_Max;
            if (V_GroupElement_Combo.SelectedIndex == 1)
            {
                Min = m_cmnInfo._InDoorCycleDataGraph.Y_TEMP_Min;
                Max = m_cmnInfo._InDoorCycleDataGraph.Y_TEMP_Max;
            }
            else if (V_GroupElement_Combo.SelectedIndex == 2)
            {
                Min = m_cmnInfo._InDoorCycleDataGraph.Y_TU_Min;
                Max = m_cmnInfo._InDoorCycleDataGraph.Y_TU_Max;
            }
            V_MinValue_Textbox.Text = Min.ToString();
            V_MaxValue_Textbox.Text = Max.ToString();
            V_Divided_Textbox.Text = "";
        }

        /// <summary>
        /// Fills the horizontal boxes with the stored X_Min and X_Max as they are, with no
        /// conversion by the current time unit, and clears the step so it becomes automatic.
        /// </summary>
        private void H_Dafalt_Button_Click(object sender, RoutedEventArgs e)
        {
            H_MinValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.X_Min.ToString();
            H_MaxValue_Textbox.Text = m_cmnInfo._InDoorCycleDataGraph.X_Max.ToString();
            H_Divided_Textbox.Text = "";
        }

        /// <summary>
        /// Builds PMV points for the selected record span. dummy1 counts only records that have a
        /// PMV value, so Point_X and Point_org are indexed by that compacted position, not by
        /// record index. Records outside the span still advance it.
        /// </summary>
        private void PMVRePlot(LineSeries Line, Plot Plot, List<double> Point_org, List<double> Point_X, int check)
        {
            // ① 表示データを再度生成する。//
            List<DataPoint> PointT = new List<DataPoint>();

            int Unit_select = m_cmnInfo._InDoorCycleDataGraph.Unit_select;
            // Record numbers become 0-based bounds. Records from start - 1 up to, but not
            // including, end - 1 are kept; for example, start 2 and end 5 keep indexes 1, 2 and 3.
            int Unit_set_0ffset1 = int.Parse(H_RecordNo_Textbox1.Text) - 1;
            int Unit_set_0ffset2 = int.Parse(H_RecordNo_Textbox2.Text) - 1;
            int dummy1 = 0;

            for (int i = 0; m_cmnInfo._SystemConfigPage.UnitDataSet.Count > i; i++)
            {
                // The unit number passed to InDoorData_get is check + 1.
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[i].InDoorData_get(check + 1).Pmv.HasValue)
                {
                    // グラフの点を作成  グラフで表示するための座標データを作成している。
                    if (Unit_set_0ffset1 <= i && i < Unit_set_0ffset2)
                    {
                        PointT.Add(new DataPoint(Point_X[dummy1], Point_org[dummy1]));
                    }
                    dummy1++;
                }
            }

            // ③ ②で受け取ったListをItemsSourceにセットして描画。//
            Line.ItemsSource = PointT;
        }

        /// <summary>
        /// For each entry in IduDataList, reads two InDoorUnitClass properties by name through
        /// reflection. Val_Name decides whether a record is plotted, and Sta_Name supplies the
        /// plotted value. Each entry's series is replaced with points from the selected record
        /// span.
        /// </summary>
        private void TempRePlot()
        {
            // ① 表示データを再度生成する。//

            List<List<DataPoint>> PointT = new List<List<DataPoint>>();

            int Unit_set_0ffset1 = int.Parse(H_RecordNo_Textbox1.Text) - 1;
            int Unit_set_0ffset2 = int.Parse(H_RecordNo_Textbox2.Text) - 1;

            for (int i = 0; i < m_cmnInfo._InDoorCycleDataGraph.IduDataList.Count; i++)
            {
                // ① リスト初期化。
                PointT.Add(new List<DataPoint>());

                // ②-1 グラフのX値、Y値を作成し、PointTに格納する。
                for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    // Every entry reads the same indoor unit, IndoorSelectedNo + 1, for record j.
                    InDoorUnitClass IDU_Dummy = m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(m_cmnInfo._InDoorCycleDataGraph.IndoorSelectedNo + 1);
                    // The property lookups depend only on i but are repeated for each record j.
                    System.Reflection.PropertyInfo P_Dummy = typeof(InDoorUnitClass).GetProperty(m_cmnInfo._InDoorCycleDataGraph.IduDataList[i].Val_Name);
                    System.Reflection.PropertyInfo P_Dummy_sta = typeof(InDoorUnitClass).GetProperty(m_cmnInfo._InDoorCycleDataGraph.IduDataList[i].Sta_Name);
                    // Records outside the span, or whose Val_Name property is null, are left out,
                    // so the line shows a gap there.
                    if (Unit_set_0ffset1 <= j && j < Unit_set_0ffset2 && P_Dummy.GetValue(IDU_Dummy) != null)
                    {
                        double dummy = 0;
                        // The status value is parsed from its ToString text; text that is not a
                        // number is plotted as 0.
                        if (double.TryParse(P_Dummy_sta.GetValue(IDU_Dummy).ToString(), out dummy))
                        {
                            // The X value is reused from the entry's existing Points at the same
                            // record index j, so the time axis stays as first built.
                            PointT[i].Add(new DataPoint(m_cmnInfo._InDoorCycleDataGraph.IduDataList[i].Points[j].X, dummy));
                        }
                        else
                        {
                            PointT[i].Add(new DataPoint(m_cmnInfo._InDoorCycleDataGraph.IduDataList[i].Points[j].X, 0));
                        }
                    }
                }

                // ③ ②で受け取ったListをItemsSourceにセットして描画。//
                m_cmnInfo._InDoorCycleDataGraph.IduDataList[i].Line.ItemsSource = PointT[i];
            }
        }

        /// <summary>
        /// Rebuilds one point list per TU, from 0 to TUcount - 1, passing i + 1 as the outdoor unit
        /// number. It uses the same 0-based record span as TempRePlot.
        /// </summary>
        private void TURePlot()
        {
            // ① 表示データを再度生成する。//

            List<List<DataPoint>> PointT = new List<List<DataPoint>>();

            int Unit_set_0ffset1 = int.Parse(H_RecordNo_Textbox1.Text) - 1;
            int Unit_set_0ffset2 = int.Parse(H_RecordNo_Textbox2.Text) - 1;

            for (int i = 0; i < m_cmnInfo._InDoorCycleDataGraph.TUcount; i++)
            {
                // ① リスト初期化。
                PointT.Add(new List<DataPoint>());

                // ②-1 グラフのX値、Y値を作成し、PointTに格納する。

                
                for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    if (Unit_set_0ffset1 <= j && j < Unit_set_0ffset2)
                    {
                        // Records with no Tu value are skipped. The plotted value comes from the
                        // TU_strval text, with 0 used when it does not parse.
                        if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].OutDoorData_get(i + 1).Tu.HasValue)
                        {
                            double dummy = 0;
                            if(double.TryParse(m_cmnInfo._SystemConfigPage.UnitDataSet[j].OutDoorData_get(i + 1).TU_strval, out dummy))
                            {
                                // The X value is reused from TUPoints[i][j], the time already
                                // computed for this TU and record.
                                PointT[i].Add(new DataPoint(m_cmnInfo._InDoorCycleDataGraph.TUPoints[i][j].X, dummy));
                            }
                            else
                            {
                                PointT[i].Add(new DataPoint(m_cmnInfo._InDoorCycleDataGraph.TUPoints[i][j].X, 0));
                            }
                            
                        }
                    }
                }
            }
            // ③ ②で受け取ったListをItemsSourceにセットして描画。//
            m_cmnInfo._InDoorCycleDataGraph.Line_TU_1.ItemsSource = PointT[0];
            // Together with the Line_TU_1 assignment above, the five fixed TU lines take lists 0
            // to 4 in order, so TUcount must be at least five when this runs.
            m_cmnInfo._InDoorCycleDataGraph.Line_TU_2.ItemsSource = PointT[1];
            m_cmnInfo._InDoorCycleDataGraph.Line_TU_3.ItemsSource = PointT[2];
            m_cmnInfo._InDoorCycleDataGraph.Line_TU_4.ItemsSource = PointT[3];
            m_cmnInfo._InDoorCycleDataGraph.Line_TU_5.ItemsSource = PointT[4];
        }
    }
}

/*
 * Dialog that lets the user set the vertical and horizontal ranges, tick steps and time unit of
 * the in-door compression graphs held in the shared CmnInfo singleton, and pick the span of
 * records to plot. The constructor copies the current axis state into the text boxes. The group
 * and unit combos write their choice straight into the shared graph object and refill or rescale
 * the boxes. OK validates every box, applies the vertical settings through V_Set_Button_Click,
 * zooms both X axes and, in file-reference mode, rebuilds each line series for the chosen record
 * span. Window_Closed restores the time unit captured at open unless OK succeeded, and f_init is
 * set last in the constructor so handlers fired while the controls are filled do not rescale
 * anything.
 */
using CommLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using OxyPlot.Wpf;
using OxyPlot;

namespace LinkToolUv
{
    public partial class InDoorCompression1RangeSetting : Window
    {
        /// <summary>
        /// Set to true only by a successful OK; Window_Closed reads it to decide whether the unit
        /// chosen in this dialog is kept or reverted.
        /// </summary>
        private bool f_set = false;
        /// <summary>
        /// Stays false until the constructor finishes, so the combo handlers fired by the
        /// constructor's own SelectedIndex assignments skip refilling and rescaling the range
        /// boxes.
        /// </summary>
        private bool f_init = false;

        /// <summary>
        /// Shared singleton through which every handler reads and writes the graph, axis and record
        /// data; changes made here act on the live graph window.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Upper bound for record numbers; it holds 15 only until the constructor replaces it with
        /// the UnitDataSet count.
        /// </summary>
        public int RecordMax = 15;
        /// <summary>
        /// Seconds per unit that the horizontal min/max boxes are currently expressed in, e.g. 60
        /// for minutes; H_Unit_Combo_SelectionChanged converts from this value and then updates it.
        /// </summary>
        public int Unit_select0= 60;  // 前回値格納用
        /// <summary>
        /// Seconds per unit in force when the dialog opened; used to scale the axis's stored range
        /// into the newly chosen unit, and written back on close if OK was not used.
        /// </summary>
        public int Unit_select_open=60;   // "OPEN"クリック時の単位格納用

        /// <summary>
        /// Fills every box from the current graph state. The axis values come from
        /// ActualMinimum/ActualMaximum, so the boxes show the range the axis really displays rather
        /// than any configured limit.
        /// </summary>
        public InDoorCompression1RangeSetting()
        {
            InitializeComponent();
            // Only one group entry is added, taken from the PMV plot's content.
            V_GroupElement_Combo.Items.Add(m_cmnInfo._InDoorCompression1Graph.Comp1_PMV.Content);
            // Assigning SelectedIndex raises V_GroupElement_Combo_SelectionChanged, which writes
            // Y_set back; since f_init is still false, that handler leaves the boxes alone and the
            // branches below fill them.
            V_GroupElement_Combo.SelectedIndex = m_cmnInfo._InDoorCompression1Graph.Y_set;

            // Any group index other than 0 reads the Status axes; index 0 reads the PMV axes.
            if (V_GroupElement_Combo.SelectedIndex != 0)
            {
                V_MinValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.Y_Status.InternalAxis.ActualMinimum.ToString();
                V_MaxValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.Y_Status.InternalAxis.ActualMaximum.ToString();
                H_MinValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.X_Status.InternalAxis.ActualMinimum.ToString();
                H_MaxValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.X_Status.InternalAxis.ActualMaximum.ToString();
                // A step is shown only when it is positive; an automatic (NaN) step fails this
                // comparison, so the box is left untouched.
                if (0 < m_cmnInfo._InDoorCompression1Graph.Y_Status.MajorStep)
                {
                    V_Divided_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.Y_Status.MajorStep.ToString();
                }
                if (0 < m_cmnInfo._InDoorCompression1Graph.X_Status.MajorStep)
                {
                    H_Divided_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.X_Status.MajorStep.ToString();
                }
            }
            else
            {
                V_MinValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.Y_PMV.InternalAxis.ActualMinimum.ToString();
                V_MaxValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.Y_PMV.InternalAxis.ActualMaximum.ToString();
                H_MinValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.X_PMV.InternalAxis.ActualMinimum.ToString();
                H_MaxValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.X_PMV.InternalAxis.ActualMaximum.ToString();
                if (0 < m_cmnInfo._InDoorCompression1Graph.Y_PMV.MajorStep)
                {
                    V_Divided_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.Y_PMV.MajorStep.ToString();
                }
                if (0 < m_cmnInfo._InDoorCompression1Graph.X_PMV.MajorStep)
                {
                    H_Divided_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.X_PMV.MajorStep.ToString();
                }
            }
            //horizon Select
            if (m_cmnInfo._InDoorCompression1Graph.Unit_select == 3600)
            {
                // Unit_select holds seconds per unit: 3600 maps to combo index 0 (hour), 1 to
                // index 2 (sec), and any other value falls to minutes. Each SelectedIndex
                // assignment raises H_Unit_Combo_SelectionChanged, which also writes Unit_select.
                H_Unit_Combo.SelectedIndex = 0;
                H_Time_Unit.Content = "hour";
            }
            else if (m_cmnInfo._InDoorCompression1Graph.Unit_select == 1)
            {
                H_Unit_Combo.SelectedIndex = 2;
                H_Time_Unit.Content = "sec";
            }
            else
            {
                H_Unit_Combo.SelectedIndex = 1;
                // Normalizes an unrecognized stored unit to minutes so the stored value and the
                // combo agree.
                m_cmnInfo._InDoorCompression1Graph.Unit_select = 60;
                H_Time_Unit.Content = "min";
            }


            // Both unit snapshots are taken after the normalization above, so they match what the
            // combo shows.
            Unit_select_open = m_cmnInfo._InDoorCompression1Graph.Unit_select;
            Unit_select0 = m_cmnInfo._InDoorCompression1Graph.Unit_select;
            // RecordMax must be set before the record boxes are filled, because setting their text
            // raises the TextChanged handlers, which validate against it.
            RecordMax = m_cmnInfo._SystemConfigPage.UnitDataSet.Count;
            // Setting these texts raises the TextChanged handlers, which fill the matching
            // elapsed-time boxes.
            H_RecordNo_Textbox1.Text = m_cmnInfo._InDoorCompression1Graph.RecordNo_1.ToString();
            H_RecordNo_Textbox2.Text = m_cmnInfo._InDoorCompression1Graph.RecordNo_2.ToString();
            f_set = false;
            f_init = true;
        }

        /// <summary>
        /// Runs on every close path (OK, Cancel, V_Set or the window frame). It clears f_Range, and
        /// unless OK set f_set, it puts back the unit from open time, because the unit combo wrote
        /// its choice into the shared graph immediately.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            m_cmnInfo._InDoorCompression1Graph.f_Range = false;
            if (!f_set)
            {
                m_cmnInfo._InDoorCompression1Graph.Unit_select = Unit_select_open;
            }

        }

        /// <summary>
        /// Swallows the space key at key-down level; the text-input filters below only decide which
        /// typed characters are accepted.
        /// </summary>
        private void Textbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Filter for signed decimal boxes: a typed character gets through only if it is a digit,
        /// '.' or '-'. It does not check the resulting text, so whether the box holds a valid
        /// number is decided later by double.TryParse in OK and V_Set.
        /// </summary>
        private void Double_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            var textbox = (System.Windows.Controls.TextBox)sender;
            // Input is rejected by default and only let through when one of the patterns matches.
            e.Handled = true;
            //正規表現で0-9が入力されてるか判定する
            if (new Regex("[0-9]").IsMatch(e.Text) || new Regex("[.]").IsMatch(e.Text) ||
                new Regex("[-]").IsMatch(e.Text))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Filter for unsigned decimal boxes: digits and '.' only, so a minus sign cannot be typed.
        /// </summary>
        private void UDouble_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            var textbox = (System.Windows.Controls.TextBox)sender;
            e.Handled = true;
            //正規表現で0-9が入力されてるか判定する
            if (new Regex("[0-9]").IsMatch(e.Text) || new Regex("[.]").IsMatch(e.Text))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Filter for integer boxes such as the record numbers: digits only.
        /// </summary>
        private void UInt_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            var textbox = (System.Windows.Controls.TextBox)sender;
            e.Handled = true;
            //正規表現で0-9が入力されてるか判定する
            if (new Regex("[0-9]").IsMatch(e.Text))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Shows the elapsed time from record 1 to the start record, in the current unit. Example:
        /// if record 3 is 120 s after record 1 and the unit is minutes (60), the box shows 2.
        /// H_Unit_Combo_SelectionChanged also calls it with null arguments to recompute after a
        /// unit change.
        /// </summary>
        private void H_RecordNo_Textbox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            int Min = 0;
            bool ret = false;
            
            ret = int.TryParse(H_RecordNo_Textbox1.Text, out Min);
            // The time box can still be null when this fires during component initialization,
            // before that element is created.
            if (H_Time_Textbox1 != null)
            {
                // Record numbers are 1-based, so a valid number n reads UnitDataSet[n - 1];
                // anything outside 1..RecordMax is never used as an index.
                if (ret && Min >= 1 && Min <= RecordMax)
                {
                    TimeSpan SubDateTime = m_cmnInfo._SystemConfigPage.UnitDataSet[Min - 1].Time - m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time;
                    H_Time_Textbox1.Text = (SubDateTime.TotalSeconds / m_cmnInfo._InDoorCompression1Graph.Unit_select).ToString();
                }
                else
                {
                    // An empty box clears the time; any other invalid text shows "Error".
                    // OK_Button_Click refuses both states, which is what makes its later int.Parse
                    // calls succeed.
                    if (H_RecordNo_Textbox1.Text == "")
                    {
                        H_Time_Textbox1.Text = "";
                    }
                    else
                    {
                        H_Time_Textbox1.Text = "Error";
                    }

                }
            }
        }

        /// <summary>
        /// Raises the start record by one, but only while the result stays within RecordMax and
        /// strictly below the end record. If the end box does not parse, nothing changes. An empty
        /// box becomes 1, and other non-numeric text is left as is.
        /// </summary>
        private void H_RecordNo_Up_ReButton1_Click(object sender, RoutedEventArgs e)
        {
            int num;
            int limit;
            if (int.TryParse(H_RecordNo_Textbox1.Text, out num))
            {
                if ((num + 1) <= RecordMax && int.TryParse(H_RecordNo_Textbox2.Text, out limit) && (num + 1)  < limit)
                {
                    H_RecordNo_Textbox1.Text = (num + 1).ToString();
                }
            }
            else
            {
                if (H_RecordNo_Textbox1.Text == "")
                {
                    H_RecordNo_Textbox1.Text = "1";
                }
            }

        }

        /// <summary>
        /// Lowers the start record by one; the lowest value it produces is 1.
        /// </summary>
        private void H_RecordNo_Down_ReButton1_Click(object sender, RoutedEventArgs e)
        {
            int num;
            if (int.TryParse(H_RecordNo_Textbox1.Text, out num))
            {
                if ((num - 1) > 0)
                {
                    H_RecordNo_Textbox1.Text = (num - 1).ToString();
                }
            }
        }

        /// <summary>
        /// Same computation as the start-record handler, for the end record and its time box.
        /// </summary>
        private void H_RecordNo_Textbox2_TextChanged(object sender, TextChangedEventArgs e)
        {
            int Min = 0;
            bool ret = false;
            
            ret = int.TryParse(H_RecordNo_Textbox2.Text, out Min);
            if (H_Time_Textbox2 != null)
            {
                if (ret && Min >= 1 && Min <= RecordMax)
                {
                    TimeSpan SubDateTime = m_cmnInfo._SystemConfigPage.UnitDataSet[Min - 1].Time - m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time;
                    H_Time_Textbox2.Text = (SubDateTime.TotalSeconds / m_cmnInfo._InDoorCompression1Graph.Unit_select).ToString();
                }
                else
                {
                    if (H_RecordNo_Textbox2.Text == "")
                    {
                        H_Time_Textbox2.Text = "";
                    }
                    else
                    {
                        H_Time_Textbox2.Text = "Error";
                    }
                }
            }
        }

        /// <summary>
        /// Raises the end record by one up to RecordMax. Raising the end cannot cross the start
        /// record, so no check against it is needed. An empty box becomes 1.
        /// </summary>
        private void H_RecordNo_Up_ReButton2_Click(object sender, RoutedEventArgs e)
        {
            int num;
            if (int.TryParse(H_RecordNo_Textbox2.Text, out num))
            {
                if ((num + 1) <= RecordMax)
                {
                    H_RecordNo_Textbox2.Text = (num + 1).ToString();
                }
            }
            else
            {
                if (H_RecordNo_Textbox2.Text == "")
                {
                    H_RecordNo_Textbox2.Text = "1";
                }
            }

        }

        /// <summary>
        /// Lowers the end record only while it stays at least 1 and strictly above the start
        /// record. Example: start 3, end 5 allows 4, then 4 to 3 is refused.
        /// </summary>
        private void H_RecordNo_Down_ReButton2_Click(object sender, RoutedEventArgs e)
        {
            int num;
            int lower;
            if (int.TryParse(H_RecordNo_Textbox2.Text, out num))
            {
                if ((num - 1) > 0 && int.TryParse(H_RecordNo_Textbox1.Text, out lower) && (lower < (num - 1)))
                {
                    H_RecordNo_Textbox2.Text = (num - 1).ToString();
                }
            }
        }
        /// <summary>
        /// Records the chosen group in Y_set straight away, even if the dialog is later cancelled.
        /// After initialization it refills every box from the selected group's axes.
        /// </summary>
        private void V_GroupElement_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            object selectedItem = V_GroupElement_Combo.SelectedItem;
            m_cmnInfo._InDoorCompression1Graph.Y_set = V_GroupElement_Combo.SelectedIndex;

            if (f_init)
            {
                if (V_GroupElement_Combo.SelectedIndex != 0)
                {
                    V_MinValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.Y_Status.InternalAxis.ActualMinimum.ToString();
                    V_MaxValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.Y_Status.InternalAxis.ActualMaximum.ToString();
                    // The X axis range is stored in the unit that was active at open, so it is
                    // scaled into the unit now selected. Example: axis 0..120 opened in minutes
                    // (60), with hours (3600) now selected, gives 0*60/3600 = 0 and 120*60/3600 =
                    // 2.
                    H_MinValue_Textbox.Text = (m_cmnInfo._InDoorCompression1Graph.X_Status.InternalAxis.ActualMinimum*Unit_select_open/m_cmnInfo._InDoorCompression1Graph.Unit_select).ToString();
                    H_MaxValue_Textbox.Text = (m_cmnInfo._InDoorCompression1Graph.X_Status.InternalAxis.ActualMaximum * Unit_select_open / m_cmnInfo._InDoorCompression1Graph.Unit_select).ToString();
                    if (0 < m_cmnInfo._InDoorCompression1Graph.Y_Status.MajorStep)
                    {
                        V_Divided_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.Y_Status.MajorStep.ToString();
                    }
                    if (0 < m_cmnInfo._InDoorCompression1Graph.X_Status.MajorStep)
                    {
                        H_Divided_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.X_Status.MajorStep.ToString();
                    }
                }
                else
                {
                    V_MinValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.Y_PMV.InternalAxis.ActualMinimum.ToString();
                    V_MaxValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.Y_PMV.InternalAxis.ActualMaximum.ToString();
                    H_MinValue_Textbox.Text = (m_cmnInfo._InDoorCompression1Graph.X_PMV.InternalAxis.ActualMinimum * Unit_select_open / m_cmnInfo._InDoorCompression1Graph.Unit_select).ToString();
                    H_MaxValue_Textbox.Text = (m_cmnInfo._InDoorCompression1Graph.X_PMV.InternalAxis.ActualMaximum * Unit_select_open / m_cmnInfo._InDoorCompression1Graph.Unit_select).ToString();
                    if (0 < m_cmnInfo._InDoorCompression1Graph.Y_PMV.MajorStep)
                    {
                        V_Divided_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.Y_PMV.MajorStep.ToString();
                    }
                    if (0 < m_cmnInfo._InDoorCompression1Graph.X_PMV.MajorStep)
                    {
                        H_Divided_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.X_PMV.MajorStep.ToString();
                    }
                }
            }

        }

        /// <summary>
        /// Maps the combo index to seconds per unit (0 = 3600, 1 = 60, 2 = 1) and writes it into
        /// the shared graph at once. Window_Closed reverts it unless OK is used. Any other index,
        /// such as -1, leaves Unit_select unchanged.
        /// </summary>
        private void H_Unit_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (H_Unit_Combo.SelectedIndex == 0)
            {
                m_cmnInfo._InDoorCompression1Graph.Unit_select = 3600;
                H_Time_Unit.Content = "hour";
            }
            else if (H_Unit_Combo.SelectedIndex == 1)
            {
                m_cmnInfo._InDoorCompression1Graph.Unit_select = 60;
                H_Time_Unit.Content = "min";
            }
            else if (H_Unit_Combo.SelectedIndex == 2)
            {
                m_cmnInfo._InDoorCompression1Graph.Unit_select = 1;
                H_Time_Unit.Content = "sec";
            }
            // Recomputes both elapsed-time boxes in the new unit.
            H_RecordNo_Textbox1_TextChanged(null, null);
            H_RecordNo_Textbox2_TextChanged(null, null);
            // The boxes can be null while XAML is still loading, since the combo may raise this
            // event during initialization.
            if (H_MinValue_Textbox != null && H_MaxValue_Textbox != null)
            {
                double min = 0.0;
                double max = 0.0;
                bool ret = false;
                ret = double.TryParse(H_MinValue_Textbox.Text, out min);
                ret &= double.TryParse(H_MaxValue_Textbox.Text, out max);
                if (ret)
                {
                    // During construction the boxes already hold axis values for the current unit,
                    // so they are not converted.
                    if (f_init)
                    {
                        // Converts the box value from the previous unit to the new one: value *
                        // old / new. Example: 90 in minutes becomes 90*60/3600 = 1.5 hours.
                        H_MinValue_Textbox.Text = (min * Unit_select0 / m_cmnInfo._InDoorCompression1Graph.Unit_select).ToString();
                        H_MaxValue_Textbox.Text = (max * Unit_select0 / m_cmnInfo._InDoorCompression1Graph.Unit_select).ToString();
                    }

                }
            }
            // Updated on every call, including during construction, so the next change converts
            // from the unit just applied.
            Unit_select0 = m_cmnInfo._InDoorCompression1Graph.Unit_select;
        }

        /// <summary>
        /// Closing without setting f_set makes Window_Closed restore the unit from open time.
        /// </summary>
        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Applies every setting and closes. Each range box must be empty or parse as a double, and
        /// both time boxes must hold a computed value; if any check fails, the window stays open
        /// and shows "Error".
        /// </summary>
        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {
            double num = double.NaN;
            double Value_Min = 0;
            double Value_Max = 0;
            double dval;

            if (double.TryParse(V_MinValue_Textbox.Text, out dval) || V_MinValue_Textbox.Text == "")
            {
                if (double.TryParse(V_MaxValue_Textbox.Text, out dval) || V_MaxValue_Textbox.Text == "")
                {
                    if (double.TryParse(V_Divided_Textbox.Text, out dval) || V_Divided_Textbox.Text == "")
                    {
                        if (double.TryParse(H_MinValue_Textbox.Text, out dval) || H_MinValue_Textbox.Text == "")
                        {
                            if (double.TryParse(H_MaxValue_Textbox.Text, out dval) || H_MaxValue_Textbox.Text == "")
                            {
                                if (double.TryParse(H_Divided_Textbox.Text, out dval) || H_Divided_Textbox.Text == "")
                                {
                                    // A time box is non-empty and not "Error" only when its record
                                    // number last parsed to a value in 1..RecordMax, so the
                                    // int.Parse calls below succeed.
                                    if (H_Time_Textbox1.Text != "" && H_Time_Textbox1.Text != "Error" &&
                                        H_Time_Textbox2.Text != "" && H_Time_Textbox2.Text != "Error")
                                    {
                                        // Passing OK's own sender makes V_Set apply the vertical
                                        // axis without redrawing or closing; this method redraws
                                        // both plots itself.
                                        V_Set_Button_Click(sender, e);
                                        m_cmnInfo._InDoorCompression1Graph.RecordNo_1 = int.Parse(H_RecordNo_Textbox1.Text);
                                        m_cmnInfo._InDoorCompression1Graph.RecordNo_2 = int.Parse(H_RecordNo_Textbox2.Text);
                                        // An empty min or max box leaves the value at 0.
                                        if (double.TryParse(H_MinValue_Textbox.Text, out num))
                                        {
                                            Value_Min = num;
                                        }
                                        num = double.NaN;
                                        if (double.TryParse(H_MaxValue_Textbox.Text, out num))
                                        {
                                            Value_Max = num;
                                        }
                                        num = double.NaN;
                                        // Both X axes get the same range, so the PMV and Status
                                        // plots stay aligned in time whichever group is selected.
                                        m_cmnInfo._InDoorCompression1Graph.X_PMV.InternalAxis.Zoom(Value_Min, Value_Max);
                                        m_cmnInfo._InDoorCompression1Graph.X_Status.InternalAxis.Zoom(Value_Min, Value_Max);
                                        // A positive step sets major ticks to it and minor ticks
                                        // to a fifth, e.g. 10 gives minor steps of 2.
                                        if (double.TryParse(H_Divided_Textbox.Text, out num) && 0 < num)
                                        {
                                            m_cmnInfo._InDoorCompression1Graph.X_PMV.MinorStep = num / 5;
                                            m_cmnInfo._InDoorCompression1Graph.X_PMV.MajorStep = num;
                                            m_cmnInfo._InDoorCompression1Graph.X_Status.MinorStep = num / 5;
                                            m_cmnInfo._InDoorCompression1Graph.X_Status.MajorStep = num;
                                        }
                                        else
                                        {
                                            // An empty or non-positive step sets NaN, the OxyPlot
                                            // default, which lets the axis choose its own ticks.
                                            m_cmnInfo._InDoorCompression1Graph.X_PMV.MinorStep = double.NaN;
                                            m_cmnInfo._InDoorCompression1Graph.X_PMV.MajorStep = double.NaN;
                                            m_cmnInfo._InDoorCompression1Graph.X_Status.MinorStep = double.NaN;
                                            m_cmnInfo._InDoorCompression1Graph.X_Status.MajorStep = double.NaN;
                                        }

                                        num = double.NaN;
                                        // Series are rebuilt for the chosen record span only in
                                        // file-reference mode; in other modes only the axes
                                        // change.
                                        if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                                        {
                                            for (int i = 0; i < m_cmnInfo._InDoorData.CheckNumMax; i++)
                                            {
                                                // Channels without stored points are skipped so the
                                                // per-channel lists are not indexed past their end.
                                                if (i < m_cmnInfo._InDoorCompression1Graph.PointPMV_org.Count)
                                                {
                                                    PMVRePlot(m_cmnInfo._InDoorCompression1Graph.Line_PMV[i], m_cmnInfo._InDoorCompression1Graph.Plot_PMV, m_cmnInfo._InDoorCompression1Graph.PointPMV_org[i], m_cmnInfo._InDoorCompression1Graph.PointPMV_X[i], m_cmnInfo._InDoorCompression1Graph.CheckNum[i]);
                                                    StstusRePlot(m_cmnInfo._InDoorCompression1Graph.Line_Status[i], m_cmnInfo._InDoorCompression1Graph.Plot_Status, m_cmnInfo._InDoorCompression1Graph.PointStatus_org[i], m_cmnInfo._InDoorCompression1Graph.PointStatus_X[i], m_cmnInfo._InDoorCompression1Graph.CheckNum[i]);
                                                }
                                            }
                                        }


                                        // Passing true makes each plot reread its series data as
                                        // well as redraw the axes.
                                        m_cmnInfo._InDoorCompression1Graph.Plot_PMV.InvalidatePlot(true);
                                        m_cmnInfo._InDoorCompression1Graph.Plot_Status.InvalidatePlot(true);

                                        // Marks the dialog as applied so Window_Closed keeps the
                                        // chosen unit.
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

            // Reached when any validation above fails.
            MessageBox.Show("Error");
        }

        /// <summary>
        /// Applies the vertical range and step to the selected group's Y axis. Called directly by
        /// the Set button, where it redraws that plot and closes, and from OK, where it only
        /// applies the values.
        /// </summary>
        private void V_Set_Button_Click(object sender, RoutedEventArgs e)
        {
            double num = double.NaN;
            double Value_Min = 0;
            double Value_Max = 0;
            double dval;

            if (double.TryParse(V_MinValue_Textbox.Text, out dval) || V_MinValue_Textbox.Text == "")
            {
                if (double.TryParse(V_MaxValue_Textbox.Text, out dval) || V_MaxValue_Textbox.Text == "")
                {
                    if (double.TryParse(V_Divided_Textbox.Text, out dval) || V_Divided_Textbox.Text == "")
                    {
                        // As in OK, an empty min or max box gives 0.
                        if (double.TryParse(V_MinValue_Textbox.Text, out num))
                        {
                            Value_Min = num;
                        }
                        num = double.NaN;
                        if (double.TryParse(V_MaxValue_Textbox.Text, out num))
                        {
                            Value_Max = num;
                        }
                        num = double.NaN;
                        //縦軸の設定
                        if (V_GroupElement_Combo.SelectedIndex != 0)
                        {
                            // Only the selected group's Y axis changes; the other group keeps its
                            // range.
                            m_cmnInfo._InDoorCompression1Graph.Y_Status.InternalAxis.Zoom(Value_Min, Value_Max);
                            if (double.TryParse(V_Divided_Textbox.Text, out num) && 0 < num)
                            {
                                m_cmnInfo._InDoorCompression1Graph.Y_Status.MinorStep = num / 5;
                                m_cmnInfo._InDoorCompression1Graph.Y_Status.MajorStep = num;
                            }
                            else
                            {
                                m_cmnInfo._InDoorCompression1Graph.Y_Status.MinorStep = double.NaN;
                                m_cmnInfo._InDoorCompression1Graph.Y_Status.MajorStep = double.NaN;
                            }
                            num = double.NaN;
                        }
                        else
                        {
                            m_cmnInfo._InDoorCompression1Graph.Y_PMV.InternalAxis.Zoom(Value_Min, Value_Max);
                            if (double.TryParse(V_Divided_Textbox.Text, out num) && 0 < num)
                            {
                                m_cmnInfo._InDoorCompression1Graph.Y_PMV.MinorStep = num / 5;
                                m_cmnInfo._InDoorCompression1Graph.Y_PMV.MajorStep = num;
                            }
                            else
                            {
                                m_cmnInfo._InDoorCompression1Graph.Y_PMV.MinorStep = double.NaN;
                                m_cmnInfo._InDoorCompression1Graph.Y_PMV.MajorStep = double.NaN;
                            }
                            num = double.NaN;
                        }

                        // Only the Set button redraws and closes here. f_set stays false, so
                        // Window_Closed still reverts any unit change made in this dialog.
                        if (sender == V_Set_Button)
                        {
                            if (V_GroupElement_Combo.SelectedIndex != 0)
                            {
                                m_cmnInfo._InDoorCompression1Graph.Plot_Status.InvalidatePlot(true);
                            }
                            else
                            {
                                m_cmnInfo._InDoorCompression1Graph.Plot_PMV.InvalidatePlot(true);
                            }
                            this.Close();
                            return;
                        }
                        // Called from OK: return without redrawing or closing so OK can continue.
                        return;
                    }
                }
            }

            // Reached only when one of the three vertical boxes is neither empty nor numeric.
            MessageBox.Show("Error");

        }

        /// <summary>
        /// Loads the stored default range of the selected group into the boxes and clears the step,
        /// which later becomes an automatic (NaN) step. Nothing is applied until OK or Set.
        /// </summary>
        private void V_Dafalt_Button_Click(object sender, RoutedEventArgs e)
        {
            double minval = m_cmnInfo._InDoorCompression1Graph.Y_PMV_Min;
            double maxval = m_cmnInfo._InDoorCompression1Graph.Y_PMV_Max;
            // 選択したグループ要素の
            if (V_GroupElement_Combo.SelectedIndex != 0)
            {
                minval = m_cmnInfo._InDoorCompression1Graph.Y_Status_Min;
                maxval = m_cmnInfo._InDoorCompression1Graph.Y_Status_Max;
            }
            V_MinValue_Textbox.Text = minval.ToString();
            V_MaxValue_Textbox.Text = maxval.ToString();
            V_Divided_Textbox.Text = "";
        }

        /// <summary>
        /// Loads the stored default horizontal range into the boxes and clears the step. The values
        /// are copied as stored, without conversion by the selected unit, and nothing is applied
        /// until OK.
        /// </summary>
        private void H_Dafalt_Button_Click(object sender, RoutedEventArgs e)
        {
            //マスター値をセットする。
            //最大・最小設定
            H_MinValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.X_Min.ToString();
            H_MaxValue_Textbox.Text = m_cmnInfo._InDoorCompression1Graph.X_Max.ToString();
            H_Divided_Textbox.Text = "";
        }

        /// <summary>
        /// Rebuilds one PMV line so it shows only records RecordNo_1 up to RecordNo_2 - 1. Example:
        /// start 2, end 5 gives zero-based indexes 1..3, so records 2, 3 and 4 are shown.
        /// </summary>
        private void PMVRePlot(OxyPlot.Wpf.LineSeries Line, OxyPlot.Wpf.Plot Plot, List<double> Point_org, List<double> Point_X, int check)
        {
            List<DataPoint> PointsPlot = new List<DataPoint>();
            var Unit_select = m_cmnInfo._InDoorCompression1Graph.Unit_select;
            // Both boxes were checked by OK_Button_Click before it calls this method, so these
            // parses succeed.
            int Index_1 = int.Parse(H_RecordNo_Textbox1.Text) - 1;
            int Index_2 = int.Parse(H_RecordNo_Textbox2.Text) - 1;
            int j = 0;
            for (int i = 0; i < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; i++)
            {
                // Point_X and Point_org hold entries only for records whose Pmv value for channel
                // check + 1 is non-null, so j, not i, indexes them.
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[i].InDoorData_get(check + 1).Pmv != null)
                {
                    // The upper bound is exclusive, so the end record itself is left out.
                    if (Index_1 <= i && i < Index_2)
                    {
                        PointsPlot.Add(new DataPoint(Point_X[j], Point_org[j]));
                    }
                    // j advances for every record that has a point, even outside the span, so it
                    // stays aligned with the compact point lists.
                    j++;

                }
            }
            // Replacing ItemsSource swaps the whole series; OK_Button_Click calls InvalidatePlot
            // afterwards to redraw it.
            Line.ItemsSource = PointsPlot;
        }

        /// <summary>
        /// Same span filtering as PMVRePlot, applied to the Status line and keyed on records whose
        /// Hp value for channel check + 1 is non-null.
        /// </summary>
        private void StstusRePlot(OxyPlot.Wpf.LineSeries Line, OxyPlot.Wpf.Plot Plot, List<double> Point_org, List<double> Point_X, int check)
        {
            List<DataPoint> PointsPlot = new List<DataPoint>();
            var Unit_select = m_cmnInfo._InDoorCompression1Graph.Unit_select;
            int Index_1 = int.Parse(H_RecordNo_Textbox1.Text) - 1;
            int Index_2 = int.Parse(H_RecordNo_Textbox2.Text) - 1;
            int j = 0;
            for (int i = 0; i < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; i++)
            {
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[i].InDoorData_get(check + 1).Hp != null)
                {
                    if (Index_1 <= i && i < Index_2)
                    {
                        PointsPlot.Add(new DataPoint(Point_X[j], Point_org[j]));
                    }
                    j++;

                }
            }
            Line.ItemsSource = PointsPlot;
        }
    }
}

/*
 * Provides a dialog that edits the display range of the indoor-unit control graphs held in a
 * shared CmnInfo instance. It covers the vertical minimum, maximum and division of the capacity
 * axis, the horizontal minimum, maximum and division in hours, minutes or seconds, and a start and
 * end record number. The constructor copies the current axis ranges, time unit and record numbers
 * into the text boxes. The change handlers then keep the elapsed-time boxes and the horizontal
 * values in the chosen unit, while the unit itself is written straight into the shared graph. OK
 * validates every box, applies the vertical part through V_Set_Button_Click, zooms the three X
 * axes, rebuilds the series for the record range in file-reference mode and redraws the plots. Any
 * close without OK restores the unit the dialog opened with.
 */
namespace LinkToolUv
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using OxyPlot;


    /// <summary>
    /// InDoorControlDataGraphRangeSetting.xaml の相互作用ロジック
    /// </summary>
    public partial class InDoorControlDataGraphRangeSetting : System.Windows.Window
    {
        /// <summary>
        /// Shared instance through which the dialog reads the record list and reads and writes the
        /// graph's axes, series and settings.
        /// </summary>
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Number of records, taken from UnitDataSet in the constructor. It bounds the record
        /// number boxes, which are 1-based.
        /// </summary>
        public int RecordMax = 15;
        /// <summary>
        /// Unit_select0 is the unit the horizontal min and max boxes are currently expressed in,
        /// updated on every unit change. Unit_select_open is the unit at open, kept for restoring
        /// and for converting axis values.
        /// </summary>
        public int Unit_select0 = 60, Unit_select_open = 60;
        /// <summary>
        /// Set only by OK, just before closing, so Window_Closed knows whether to undo the unit
        /// change.
        /// </summary>
        bool f_set = false;
        /// <summary>
        /// Becomes true at the end of the constructor, so the selection handlers skip their refill
        /// and rescale work while the controls are first populated.
        /// </summary>
        bool f_init = false;

        public InDoorControlDataGraphRangeSetting()
        {
            this.InitializeComponent();

            // The combo gets exactly one entry, the capacity label text with line breaks and
            // spaces removed, so index 0 is the capacity group.
            this.V_GroupElement_Combo.Items.Add(m_cmnInfo._InDoorControlDataGraph.Label_Capa.Content.ToString().Replace("\r", "").Replace("\n", "").Replace(" ", ""));
            // This can raise V_GroupElement_Combo_SelectionChanged, which writes Y_set back but
            // refills nothing because f_init is still false.
            this.V_GroupElement_Combo.SelectedIndex = m_cmnInfo._InDoorControlDataGraph.Y_set;

            if (this.V_GroupElement_Combo.SelectedIndex == 0)
            {
                this.V_MinValue_Textbox.Text = m_cmnInfo._InDoorControlDataGraph.Y_Capa.InternalAxis.ActualMinimum.ToString();
                this.V_MaxValue_Textbox.Text = m_cmnInfo._InDoorControlDataGraph.Y_Capa.InternalAxis.ActualMaximum.ToString();
                this.H_MinValue_Textbox.Text = m_cmnInfo._InDoorControlDataGraph.X_Capa.InternalAxis.ActualMinimum.ToString();
                this.H_MaxValue_Textbox.Text = m_cmnInfo._InDoorControlDataGraph.X_Capa.InternalAxis.ActualMaximum.ToString();

                // A MajorStep of NaN, as set when the division box is left empty, fails this
                // comparison, so the division box is left unchanged.
                if (0 < m_cmnInfo._InDoorControlDataGraph.Y_Capa.MajorStep)
                {
                    this.V_Divided_Textbox.Text = m_cmnInfo._InDoorControlDataGraph.Y_Capa.MajorStep.ToString();
                }
                if (0 < m_cmnInfo._InDoorControlDataGraph.X_Capa.MajorStep)
                {
                    this.H_Divided_Textbox.Text = m_cmnInfo._InDoorControlDataGraph.X_Capa.MajorStep.ToString();
                }
            }

            // Unit_select is the number of seconds per horizontal unit: 3600 for hours, 60 for
            // minutes, 1 for seconds. Setting SelectedIndex may run H_Unit_Combo_SelectionChanged,
            // which with f_init false only sets the unit and refreshes the time boxes.
            if (m_cmnInfo._InDoorControlDataGraph.Unit_select == 3600)
            {
                this.H_Unit_Combo.SelectedIndex = 0;
                this.H_Time_Unit.Content = "hour";
            }
            else if (m_cmnInfo._InDoorControlDataGraph.Unit_select == 1)
            {
                this.H_Unit_Combo.SelectedIndex = 2;
                this.H_Time_Unit.Content = "sec";
            }
            else
            {
                // Any value other than 3600 or 1 is treated as minutes and written back as 60 into
                // the shared graph.
                this.H_Unit_Combo.SelectedIndex = 1;
                m_cmnInfo._InDoorControlDataGraph.Unit_select = 60;
                this.H_Time_Unit.Content = "min";
            }

            // Both snapshots are taken after the unit has been normalised above.
            Unit_select_open = m_cmnInfo._InDoorControlDataGraph.Unit_select;
            Unit_select0 = m_cmnInfo._InDoorControlDataGraph.Unit_select;

            // Must be set before the record boxes are filled, because filling them raises the
            // TextChanged handlers, which check against RecordMax and index UnitDataSet.
            RecordMax = m_cmnInfo._SystemConfigPage.UnitDataSet.Count;

            // These assignments raise the TextChanged handlers, which fill the elapsed-time boxes
            // in the current unit.
            this.H_RecordNo_Textbox1.Text = m_cmnInfo._InDoorControlDataGraph.RecordNo_1.ToString();
            this.H_RecordNo_Textbox2.Text = m_cmnInfo._InDoorControlDataGraph.RecordNo_2.ToString();

            f_init = true;
        }

        /// <summary>
        /// Runs for every way of closing: Cancel, V Set, OK or the window frame. Unit changes are
        /// written into the shared graph as soon as the combo changes, so any close without OK puts
        /// the opening unit back.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            m_cmnInfo._InDoorControlDataGraph.f_Range = false;

            if (f_set == false)
            {
                m_cmnInfo._InDoorControlDataGraph.Unit_select = Unit_select_open;
            }
        }

        /// <summary>
        /// Marks the space key as handled so a space never reaches the text boxes.
        /// </summary>
        private void Textbox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Admits a digit, a point or a minus sign and rejects everything else by leaving Handled
        /// true. Only the characters are checked, not their position or count, so text like
        /// "1-2..3" can still be typed; OK and V Set re-parse each box with double.TryParse.
        /// </summary>
        private void Double_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox tb = (TextBox)sender;

            e.Handled = true;
            if (new Regex("[0-9]").IsMatch(e.Text))
            {
                e.Handled = false;
            }
            else if (new Regex("[.]").IsMatch(e.Text))
            {
                e.Handled = false;
            }
            else if (new Regex("[-]").IsMatch(e.Text))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Same filter without the minus sign, so only non-negative decimal text can be typed.
        /// </summary>
        private void UDouble_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox tb = (TextBox)sender;

            e.Handled = true;
            if (new Regex("[0-9]").IsMatch(e.Text))
            {
                e.Handled = false;
            }
            else if (new Regex("[.]").IsMatch(e.Text))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Digits only, so the box can hold no sign, point or other character.
        /// </summary>
        private void UInt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox tb = (TextBox)sender;

            e.Handled = true;
            if (new Regex("[0-9]").IsMatch(e.Text))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Shows how far the start record lies from the first record, in the current unit. For
        /// example, a first record at 10:00:00 and record 3 at 10:05:00 give 300 seconds, shown as
        /// 5 in minutes (Unit_select 60) or 0.0833… in hours. H_Unit_Combo_SelectionChanged also
        /// calls this with null arguments, which are not used.
        /// </summary>
        private void H_RecordNo_Textbox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            int val = 0;
            bool ret = false;
            DateTime starttime;
            DateTime endtime;

            ret = int.TryParse(this.H_RecordNo_Textbox1.Text, out val);
            // The time box may still be null when this runs during InitializeComponent, before
            // that element exists.
            if ((this.H_Time_Textbox1 != null))
            {
                if ((ret == true) && ((1 <= val) && (val <= RecordMax)))
                {
                    // val - 1 turns the 1-based record number into a list index. The difference is
                    // taken against index 0, so record 1 always shows 0.
                    starttime = m_cmnInfo._SystemConfigPage.UnitDataSet[val - 1].Time;
                    endtime = m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time;
                    TimeSpan ts = starttime - endtime;
                    this.H_Time_Textbox1.Text = (ts.TotalSeconds / m_cmnInfo._InDoorControlDataGraph.Unit_select).ToString();
                }
                else if (this.H_RecordNo_Textbox1.Text == "")
                {
                    this.H_Time_Textbox1.Text = "";
                }
                else
                {
                    // Non-numeric text or a number outside 1..RecordMax shows "Error". OK refuses
                    // that, and it also refuses an empty time box.
                    this.H_Time_Textbox1.Text = "Error";
                }
            }
        }

        /// <summary>
        /// Raises the start record by one only while it stays within RecordMax and strictly below a
        /// parseable end record. For example, start 4 with end 5 stays at 4. An empty box becomes
        /// 1, and other unparsable text is left alone.
        /// </summary>
        private void H_RecordNo_Up_ReButton1_Click(object sender, RoutedEventArgs e)
        {
            int val = 0;

            if (int.TryParse(this.H_RecordNo_Textbox1.Text, out val))
            {
                int val2 = 0;
                if ((val + 1 <= RecordMax) && int.TryParse(this.H_RecordNo_Textbox2.Text, out val2) && (val + 1 < val2))
                {
                    this.H_RecordNo_Textbox1.Text = (val + 1).ToString();
                }
            }
            else if (this.H_RecordNo_Textbox1.Text == "")
            {
                this.H_RecordNo_Textbox1.Text = "1";
            }
        }

        /// <summary>
        /// Lowers the start record by one but never below 1. It needs no check against the end,
        /// since it moves away from it.
        /// </summary>
        private void H_RecordNo_Down_ReButton1_Click(object sender, RoutedEventArgs e)
        {
            int val = 0;

            if (int.TryParse(this.H_RecordNo_Textbox1.Text, out val))
            {
                if (0 < (val - 1))
                {
                    this.H_RecordNo_Textbox1.Text = (val - 1).ToString();
                }
            }
        }

        /// <summary>
        /// Same calculation as the start record handler, for the end record's time box.
        /// </summary>
        private void H_RecordNo_Textbox2_TextChanged(object sender, TextChangedEventArgs e)
        {
            int val = 0;
            bool ret = false;
            DateTime starttime;
            DateTime endtime;

            ret = int.TryParse(this.H_RecordNo_Textbox2.Text, out val);
            if ((this.H_Time_Textbox2 != null))
            {
                if ((ret == true) && ((1 <= val) && (val <= RecordMax)))
                {
                    starttime = m_cmnInfo._SystemConfigPage.UnitDataSet[val - 1].Time;
                    endtime = m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time;
                    TimeSpan ts = starttime - endtime;
                    this.H_Time_Textbox2.Text = (ts.TotalSeconds / m_cmnInfo._InDoorControlDataGraph.Unit_select).ToString();
                }
                else if (this.H_RecordNo_Textbox2.Text == "")
                {
                    this.H_Time_Textbox2.Text = "";
                }
                else
                {
                    this.H_Time_Textbox2.Text = "Error";
                }
            }
        }

        /// <summary>
        /// Raises the end record up to RecordMax without checking the start, since it moves away
        /// from it. An empty box becomes 1.
        /// </summary>
        private void H_RecordNo_Up_ReButton2_Click(object sender, RoutedEventArgs e)
        {
            int val = 0;

            if (int.TryParse(this.H_RecordNo_Textbox2.Text, out val))
            {
                if (val + 1 <= RecordMax)
                {
                    this.H_RecordNo_Textbox2.Text = (val + 1).ToString();
                }
            }
            else if (this.H_RecordNo_Textbox2.Text == "")
            {
                this.H_RecordNo_Textbox2.Text = "1";
            }
        }

        /// <summary>
        /// Lowers the end record only while it stays at least 1 and strictly above a parseable
        /// start record. For example, start 4 with end 5 cannot go down, and an empty or invalid
        /// start box blocks the change entirely.
        /// </summary>
        private void H_RecordNo_Down_ReButton2_Click(object sender, RoutedEventArgs e)
        {
            int val = 0;

            if (int.TryParse(this.H_RecordNo_Textbox2.Text, out val))
            {
                if (0 < (val - 1))
                {
                    int val1 = 0;
                    if (int.TryParse(this.H_RecordNo_Textbox1.Text, out val1) && (val1 < (val - 1)))
                    {
                        this.H_RecordNo_Textbox2.Text = (val - 1).ToString();
                    }
                }
            }
        }

        private void V_GroupElement_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Written back on every change, including the one raised from the constructor.
            m_cmnInfo._InDoorControlDataGraph.Y_set = this.V_GroupElement_Combo.SelectedIndex;

            // Refills the boxes only after construction and only for the capacity group, the
            // single combo entry.
            if ((f_init == true) && (this.V_GroupElement_Combo.SelectedIndex == 0))
            {
                this.V_MinValue_Textbox.Text = m_cmnInfo._InDoorControlDataGraph.Y_Capa.InternalAxis.ActualMinimum.ToString();
                this.V_MaxValue_Textbox.Text = m_cmnInfo._InDoorControlDataGraph.Y_Capa.InternalAxis.ActualMaximum.ToString();
                // The axis values are treated as being in Unit_select_open and converted to the
                // unit now selected. For example, an axis running 0–120 opened in minutes (60),
                // with hours (3600) now selected, gives 120 × 60 / 3600 = 2.
                this.H_MinValue_Textbox.Text = (m_cmnInfo._InDoorControlDataGraph.X_Capa.InternalAxis.ActualMinimum * Unit_select_open / m_cmnInfo._InDoorControlDataGraph.Unit_select).ToString();
                this.H_MaxValue_Textbox.Text = (m_cmnInfo._InDoorControlDataGraph.X_Capa.InternalAxis.ActualMaximum * Unit_select_open / m_cmnInfo._InDoorControlDataGraph.Unit_select).ToString();

                if (0 < m_cmnInfo._InDoorControlDataGraph.Y_Capa.MajorStep)
                {
                    this.V_Divided_Textbox.Text = m_cmnInfo._InDoorControlDataGraph.Y_Capa.MajorStep.ToString();
                }
                if (0 < m_cmnInfo._InDoorControlDataGraph.X_Capa.MajorStep)
                {
                    this.H_Divided_Textbox.Text = m_cmnInfo._InDoorControlDataGraph.X_Capa.MajorStep.ToString();
                }
            }
        }

        /// <summary>
        /// Writes the chosen unit straight into the shared graph, so the time boxes and any later
        /// re-plot use it at once. An index outside 0–2 leaves the unit unchanged.
        /// </summary>
        private void H_Unit_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.H_Unit_Combo.SelectedIndex == 0)
            {
                m_cmnInfo._InDoorControlDataGraph.Unit_select = 3600;
                this.H_Time_Unit.Content = "hour";
            }
            else if (this.H_Unit_Combo.SelectedIndex == 1)
            {
                m_cmnInfo._InDoorControlDataGraph.Unit_select = 60;
                this.H_Time_Unit.Content = "min";
            }
            else if (this.H_Unit_Combo.SelectedIndex == 2)
            {
                m_cmnInfo._InDoorControlDataGraph.Unit_select = 1;
                this.H_Time_Unit.Content = "sec";
            }

            // Recomputes both elapsed-time boxes in the new unit.
            H_RecordNo_Textbox1_TextChanged(null, null);
            H_RecordNo_Textbox2_TextChanged(null, null);


            // The null checks cover runs during InitializeComponent. f_init skips the
            // constructor's own runs, where the boxes already hold values in the opening unit.
            if ((this.H_MinValue_Textbox != null) && (this.H_MaxValue_Textbox != null) && (f_init == true))
            {
                double valuemin, valuemax;
                bool ret1 = false, ret2 = false;

                ret1 = double.TryParse(this.H_MinValue_Textbox.Text, out valuemin);
                ret2 = double.TryParse(this.H_MaxValue_Textbox.Text, out valuemax);

                if ((ret1) && (ret2))
                {
                    // Converts the typed horizontal range from the previous unit to the new one.
                    // For example, 90 minutes converted to seconds is 90 × 60 / 1 = 5400, and
                    // converted from there to hours is 5400 × 1 / 3600 = 1.5. If either box fails
                    // to parse, both stay as typed.
                    this.H_MinValue_Textbox.Text = (valuemin * Unit_select0 / m_cmnInfo._InDoorControlDataGraph.Unit_select).ToString();
                    this.H_MaxValue_Textbox.Text = (valuemax * Unit_select0 / m_cmnInfo._InDoorControlDataGraph.Unit_select).ToString();
                }
            }

            // Updated even when no conversion took place, so the next change converts from the
            // unit now in use.
            Unit_select0 = m_cmnInfo._InDoorControlDataGraph.Unit_select;
        }

        /// <summary>
        /// Closes without applying anything. Window_Closed restores the opening unit because f_set
        /// is still false.
        /// </summary>
        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Applies the whole dialog to the graph in a fixed order: validation, the vertical axis,
        /// the record range, the horizontal axes, series rebuilding, then redraw and close.
        /// </summary>
        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {
            double tempval = double.NaN;
            double min_value = 0;
            double max_value = 0;
            double dummy_val;

            // Empty numeric boxes are allowed: an empty min or max counts as 0, and an empty
            // division gives NaN steps. Non-empty text that does not parse is refused. Both time
            // boxes must hold a computed value, which means both record numbers parsed and lie in
            // 1..RecordMax.
            if (((double.TryParse(this.V_MinValue_Textbox.Text, out dummy_val) == false) && (this.V_MinValue_Textbox.Text != "")) ||
                ((double.TryParse(this.V_MaxValue_Textbox.Text, out dummy_val) == false) && (this.V_MaxValue_Textbox.Text != "")) ||
                ((double.TryParse(this.V_Divided_Textbox.Text, out dummy_val) == false) && (this.V_Divided_Textbox.Text != "")) ||
                ((double.TryParse(this.H_MinValue_Textbox.Text, out dummy_val) == false) && (this.H_MinValue_Textbox.Text != "")) ||
                ((double.TryParse(this.H_MaxValue_Textbox.Text, out dummy_val) == false) && (this.H_MaxValue_Textbox.Text != "")) ||
                ((double.TryParse(this.H_Divided_Textbox.Text, out dummy_val) == false) && (this.H_Divided_Textbox.Text != "")) ||
                (this.H_Time_Textbox1.Text == "") || (this.H_Time_Textbox1.Text == "Error") ||
                (this.H_Time_Textbox2.Text == "") || (this.H_Time_Textbox2.Text == "Error"))
            {
                MessageBox.Show("Error");
                return;
            }

            // Passing OK's own sender makes V_Set_Button_Click apply the vertical range without
            // redrawing or closing; those steps follow below. Its validation repeats checks that
            // have already passed.
            V_Set_Button_Click(sender, e);

            // int.Parse cannot fail here, since the time-box checks above pass only when the
            // record text parsed.
            m_cmnInfo._InDoorControlDataGraph.RecordNo_1 = int.Parse(this.H_RecordNo_Textbox1.Text);
            m_cmnInfo._InDoorControlDataGraph.RecordNo_2 = int.Parse(this.H_RecordNo_Textbox2.Text);

            if (double.TryParse(this.H_MinValue_Textbox.Text, out tempval) == true)
            {
                min_value = tempval;
            }
            tempval = double.NaN;
            if (double.TryParse(this.H_MaxValue_Textbox.Text, out tempval) == true)
            {
                max_value = tempval;
            }
            tempval = double.NaN;
            // All three horizontal axes get the same range, in the unit currently selected.
            m_cmnInfo._InDoorControlDataGraph.X_Capa.InternalAxis.Zoom(min_value, max_value);
            m_cmnInfo._InDoorControlDataGraph.X_Bottom.InternalAxis.Zoom(min_value, max_value);
            m_cmnInfo._InDoorControlDataGraph.X_Bottom2.InternalAxis.Zoom(min_value, max_value);

            // The minor step is a fifth of the major step, so a division of 10 gives a minor step
            // of 2. An empty, zero or negative division sets NaN on every axis, and the
            // constructor's check then leaves the division box unchanged on the next open.
            if ((double.TryParse(this.H_Divided_Textbox.Text, out tempval) == true) && (0 < tempval))
            {
                m_cmnInfo._InDoorControlDataGraph.X_Capa.MinorStep = tempval / 5;
                m_cmnInfo._InDoorControlDataGraph.X_Capa.MajorStep = tempval;
                m_cmnInfo._InDoorControlDataGraph.X_Bottom.MinorStep = tempval / 5;
                m_cmnInfo._InDoorControlDataGraph.X_Bottom.MajorStep = tempval;
                m_cmnInfo._InDoorControlDataGraph.X_Bottom2.MinorStep = tempval / 5;
                m_cmnInfo._InDoorControlDataGraph.X_Bottom2.MajorStep = tempval;
            }
            else
            {
                m_cmnInfo._InDoorControlDataGraph.X_Capa.MinorStep = double.NaN;
                m_cmnInfo._InDoorControlDataGraph.X_Capa.MajorStep = double.NaN;
                m_cmnInfo._InDoorControlDataGraph.X_Bottom.MinorStep = double.NaN;
                m_cmnInfo._InDoorControlDataGraph.X_Bottom.MajorStep = double.NaN;
                m_cmnInfo._InDoorControlDataGraph.X_Bottom2.MinorStep = double.NaN;
                m_cmnInfo._InDoorControlDataGraph.X_Bottom2.MajorStep = double.NaN;
            }
            tempval = double.NaN;

            // Only in file-reference mode are the series rebuilt for the chosen record range; in
            // any other mode only the ranges and steps change.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
            {
                CapaRePlot();
                ModeRePlot();
                FanRePlot();
            }

            // InvalidatePlot(true) makes each plot re-read its series data and redraw. This is
            // needed because ItemsSource lists may have been replaced and the axes zoomed.
            m_cmnInfo._InDoorControlDataGraph.Plot_Capa.InvalidatePlot(true);
            m_cmnInfo._InDoorControlDataGraph.Plot_Cool.InvalidatePlot(true);
            m_cmnInfo._InDoorControlDataGraph.Plot_Heat.InvalidatePlot(true);
            m_cmnInfo._InDoorControlDataGraph.Plot_Dry.InvalidatePlot(true);
            m_cmnInfo._InDoorControlDataGraph.Plot_AutoCool.InvalidatePlot(true);
            m_cmnInfo._InDoorControlDataGraph.Plot_AutoHeat.InvalidatePlot(true);
            m_cmnInfo._InDoorControlDataGraph.Plot_Fan.InvalidatePlot(true);
            m_cmnInfo._InDoorControlDataGraph.Plot_FanMode.InvalidatePlot(true);
            m_cmnInfo._InDoorControlDataGraph.Plot_Ope.InvalidatePlot(true);

            // Set before Close so that Window_Closed keeps the newly chosen unit.
            f_set = true;
            Close();
        }

        /// <summary>
        /// Applies the vertical min, max and division to the capacity Y axis. It is called both by
        /// its own button and by OK.
        /// </summary>
        private void V_Set_Button_Click(object sender, RoutedEventArgs e)
        {
            double tempval = double.NaN;
            double min_value = 0;
            double max_value = 0;
            double dummy_val;

            // Same rule as OK: an empty box is allowed, but non-empty text must parse as a double.
            if (((double.TryParse(this.V_MinValue_Textbox.Text, out dummy_val) == false) && (this.V_MinValue_Textbox.Text != "")) ||
                ((double.TryParse(this.V_MaxValue_Textbox.Text, out dummy_val) == false) && (this.V_MaxValue_Textbox.Text != "")) ||
                ((double.TryParse(this.V_Divided_Textbox.Text, out dummy_val) == false) && (this.V_Divided_Textbox.Text != "")))
            {
                MessageBox.Show("Error");
                return;
            }

            // An empty min or max stays 0.
            if (double.TryParse(this.V_MinValue_Textbox.Text, out tempval) == true)
            {
                min_value = tempval;
            }
            tempval = double.NaN;
            if (double.TryParse(this.V_MaxValue_Textbox.Text, out tempval) == true)
            {
                max_value = tempval;
            }
            tempval = double.NaN;
            // Only index 0 maps to an axis here. For any other index the parsed values are
            // discarded.
            if ((this.V_GroupElement_Combo.SelectedIndex == 0))
            {
                m_cmnInfo._InDoorControlDataGraph.Y_Capa.InternalAxis.Zoom(min_value, max_value);
                // A positive division sets the major step and a minor step of one fifth of it;
                // anything else sets NaN on both.
                if ((double.TryParse(this.V_Divided_Textbox.Text, out tempval) == true) && (0 < tempval))
                {
                    m_cmnInfo._InDoorControlDataGraph.Y_Capa.MinorStep = tempval / 5;
                    m_cmnInfo._InDoorControlDataGraph.Y_Capa.MajorStep = tempval;
                }
                else
                {
                    m_cmnInfo._InDoorControlDataGraph.Y_Capa.MinorStep = double.NaN;
                    m_cmnInfo._InDoorControlDataGraph.Y_Capa.MajorStep = double.NaN;
                }
                tempval = double.NaN;
            }

            // Only a click on V Set itself redraws and closes. f_set stays false, so closing this
            // way restores the opening unit while the new vertical range stays applied.
            if (sender == this.V_Set_Button)
            {
                if ((this.V_GroupElement_Combo.SelectedIndex == 0))
                {
                    m_cmnInfo._InDoorControlDataGraph.Plot_Capa.InvalidatePlot(true);
                }
                Close();
            }
        }

        /// <summary>
        /// Fills the vertical boxes with the graph's stored capacity minimum and maximum and clears
        /// the division. Nothing changes on the graph until V Set or OK.
        /// </summary>
        private void V_Dafalt_Button_Click(object sender, RoutedEventArgs e)
        {
            double min_value = m_cmnInfo._InDoorControlDataGraph.Y_CAPA_Min;
            double max_value = m_cmnInfo._InDoorControlDataGraph.Y_CAPA_Max;

            this.V_MinValue_Textbox.Text = min_value.ToString();
            this.V_MaxValue_Textbox.Text = max_value.ToString();
            this.V_Divided_Textbox.Text = "";
        }

        /// <summary>
        /// Writes the graph's stored horizontal limits as they are, without conversion by
        /// Unit_select, and clears the division.
        /// </summary>
        private void H_Dafalt_Button_Click(object sender, RoutedEventArgs e)
        {
            this.H_MinValue_Textbox.Text = m_cmnInfo._InDoorControlDataGraph.X_Min.ToString();
            this.H_MaxValue_Textbox.Text = m_cmnInfo._InDoorControlDataGraph.X_Max.ToString();
            this.H_Divided_Textbox.Text = "";
        }

        /// <summary>
        /// Rebuilds the capacity line for the selected indoor unit from the records in the chosen
        /// range. Each point keeps the X of CapaPoints at the same list index, so the line stays at
        /// its position on the full time axis.
        /// </summary>
        private void CapaRePlot()
        {
            List<DataPoint> CAPA_points = new List<DataPoint>();
            double temp = 0;
            // The range is half-open, [start - 1, end - 1). For example, start 3 and end 7 take
            // list indexes 2 to 5, which are records 3 to 6.
            int data_start = int.Parse(this.H_RecordNo_Textbox1.Text) - 1;
            int data_end = int.Parse(this.H_RecordNo_Textbox2.Text) - 1;
            int IndoorUnitNo = m_cmnInfo._InDoorControlDataGraph.IndoorSelectedNo;

            for (int i = 0; i < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; i++)
            {
                if ((data_start <= i) && (i < data_end))
                {
                    // InDoorData_get is called with IndoorSelectedNo + 1. Records whose
                    // RequirementCapa is null add no point.
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[i].InDoorData_get(IndoorUnitNo + 1).RequirementCapa != null)
                    {
                        if (double.TryParse(m_cmnInfo._SystemConfigPage.UnitDataSet[i].InDoorData_get(IndoorUnitNo + 1).REQUIRMENTCAPA_strval, out temp) == true)
                        {
                            CAPA_points.Add(new DataPoint(m_cmnInfo._InDoorControlDataGraph.CapaPoints[i].X, temp));
                        }
                        else
                        {
                            // A value whose text does not parse is plotted as 0.
                            CAPA_points.Add(new DataPoint(m_cmnInfo._InDoorControlDataGraph.CapaPoints[i].X, 0));
                        }
                    }
                }
            }

            // Replaces the series data. The plot redraws only when OK invalidates it afterwards.
            this.m_cmnInfo._InDoorControlDataGraph.Line_Capa.ItemsSource = CAPA_points;
        }

        /// <summary>
        /// Rebuilds the six run-mode lines for the selected indoor unit as 0/1 step lines, plus a
        /// zero baseline, taking X values from Points_cool. RealRun code 1 sets heat, 2 cool, 3
        /// fan, 4 dry, 5 auto heat and 6 auto cool; any other code leaves every line at 0.
        /// </summary>
        private void ModeRePlot()
        {
            // List order: 0 cool, 1 heat, 2 dry, 3 auto cool, 4 auto heat, 5 fan, 6 baseline,
            // matching the assignments at the end.
            List<List<DataPoint>> points = new List<List<DataPoint>>();
            double time = 0;
            // Index into Points_cool. Each record uses up to two slots, one closing the previous
            // level and one opening the new level.
            int timecount = 0;

            int data_start = int.Parse(this.H_RecordNo_Textbox1.Text) - 1;
            int data_end = int.Parse(this.H_RecordNo_Textbox2.Text) - 1;
            int IndoorUnitNo = m_cmnInfo._InDoorControlDataGraph.IndoorSelectedNo;

            int runmode_cool = 0, runmode_heat = 0, runmode_dry = 0, runmode_autocool = 0, runmode_autoheat = 0, runmode_fan = 0;

            points.Add(new List<DataPoint>());
            points.Add(new List<DataPoint>());
            points.Add(new List<DataPoint>());
            points.Add(new List<DataPoint>());
            points.Add(new List<DataPoint>());
            points.Add(new List<DataPoint>());
            points.Add(new List<DataPoint>());

            for (int i = 0; i < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; i++)
            {
                if ((data_start <= i) && (i < data_end))
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[i].InDoorData_get(IndoorUnitNo + 1).RealRun != null)
                    {
                        int nowmode = m_cmnInfo._SystemConfigPage.UnitDataSet[i].InDoorData_get(IndoorUnitNo + 1).RealRun.Value;
                        // The first point for this record repeats the previous record's levels at
                        // this slot, so a change of mode is drawn as a step. The first plotted
                        // record has no previous levels and skips this point.
                        time = m_cmnInfo._InDoorControlDataGraph.Points_cool[timecount].X;

                        if (points[0].Count != 0)
                        {
                            points[0].Add(new DataPoint(time, runmode_cool));
                            points[1].Add(new DataPoint(time, runmode_heat));
                            points[2].Add(new DataPoint(time, runmode_dry));
                            points[3].Add(new DataPoint(time, runmode_autocool));
                            points[4].Add(new DataPoint(time, runmode_autoheat));
                            points[5].Add(new DataPoint(time, runmode_fan));
                            points[6].Add(new DataPoint(time, 0));
                            timecount += 1;
                        }

                        runmode_cool = 0;
                        runmode_heat = 0;
                        runmode_dry = 0;
                        runmode_autocool = 0;
                        runmode_autoheat = 0;
                        runmode_fan = 0;

                        switch (nowmode)
                        {
                            case 1:
                                runmode_heat = 1;
                                break;
                            case 2:
                                runmode_cool = 1;
                                break;
                            case 3:
                                runmode_fan = 1;
                                break;
                            case 4:
                                runmode_dry = 1;
                                break;
                            case 5:
                                runmode_autoheat = 1;
                                break;
                            case 6:
                                runmode_autocool = 1;
                                break;
                        }

                        // Trace: if the range starts at list index 2, the two skipped records move
                        // timecount to 4. The first plotted record then opens at Points_cool[4],
                        // and the next record closes at [5] and opens at [6].
                        if (timecount < m_cmnInfo._InDoorControlDataGraph.Points_cool.Count)
                        {
                            time = m_cmnInfo._InDoorControlDataGraph.Points_cool[timecount++].X;

                            points[0].Add(new DataPoint(time, runmode_cool));
                            points[1].Add(new DataPoint(time, runmode_heat));
                            points[2].Add(new DataPoint(time, runmode_dry));
                            points[3].Add(new DataPoint(time, runmode_autocool));
                            points[4].Add(new DataPoint(time, runmode_autoheat));
                            points[5].Add(new DataPoint(time, runmode_fan));
                            points[6].Add(new DataPoint(time, 0));
                        }
                    }
                    else
                    {
                        // A record without RealRun still uses up its two slots, so later records
                        // keep their own X positions.
                        timecount += 2;
                    }
                }
                else
                {
                    // Records outside the range also advance two slots for the same reason.
                    timecount += 2;
                }
            }

            this.m_cmnInfo._InDoorControlDataGraph.Line_Cool.ItemsSource = points[0];
            this.m_cmnInfo._InDoorControlDataGraph.Line_Heat.ItemsSource = points[1];
            this.m_cmnInfo._InDoorControlDataGraph.Line_Dry.ItemsSource = points[2];
            this.m_cmnInfo._InDoorControlDataGraph.Line_AutoCool.ItemsSource = points[3];
            this.m_cmnInfo._InDoorControlDataGraph.Line_AutoHeat.ItemsSource = points[4];
            this.m_cmnInfo._InDoorControlDataGraph.Line_Fan.ItemsSource = points[5];
            this.m_cmnInfo._InDoorControlDataGraph.Line_Bottom.ItemsSource = points[6];
        }

        /// <summary>
        /// Builds two independent step series from the same records. The fan level from FAN_strval
        /// uses Points_fanmode and counter timecount, with a zero baseline on Line_Bottom2. The Run
        /// value uses Points_ope and counter timecount2.
        /// </summary>
        private void FanRePlot()
        {
            List<List<DataPoint>> points = new List<List<DataPoint>>();
            double time = 0;
            int timecount = 0;
            // Separate counter for Points_ope, so a record missing Fan moves only timecount and a
            // record missing Run moves only timecount2.
            int timecount2 = 0;

            int data_start = int.Parse(this.H_RecordNo_Textbox1.Text) - 1;
            int data_end = int.Parse(this.H_RecordNo_Textbox2.Text) - 1;
            int IndoorUnitNo = m_cmnInfo._InDoorControlDataGraph.IndoorSelectedNo;

            double fanmode = 0;
            int operate = 0;

            points.Add(new List<DataPoint>());
            points.Add(new List<DataPoint>());
            points.Add(new List<DataPoint>());

            for (int i = 0; i < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; i++)
            {
                if ((data_start <= i) && (i < data_end))
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[i].InDoorData_get(IndoorUnitNo + 1).Fan != null)
                    {
                        time = m_cmnInfo._InDoorControlDataGraph.Points_fanmode[timecount].X;

                        // Closes the previous fan level at this record's first slot, as in
                        // ModeRePlot.
                        if (points[0].Count != 0)
                        {
                            points[0].Add(new DataPoint(time, fanmode));
                            points[1].Add(new DataPoint(time, 0));
                            timecount += 1;
                        }

                        var add_fanmode_str = m_cmnInfo._SystemConfigPage.UnitDataSet[i].InDoorData_get(IndoorUnitNo + 1).FAN_strval;

                        if (timecount < m_cmnInfo._InDoorControlDataGraph.Points_fanmode.Count)
                        {
                            time = m_cmnInfo._InDoorControlDataGraph.Points_fanmode[timecount++].X;

                            // Both label spellings in each case map to the same level from 1 to 6.
                            // Stop and any unrecognised text give 0.
                            switch (add_fanmode_str)
                            {
                                case "微風":
                                case "LL":
                                    fanmode = 1;
                                    break;
                                case "弱風":
                                case "L":
                                    fanmode = 2;
                                    break;
                                case "弱風 +":
                                case "L +":
                                    fanmode = 3;
                                    break;
                                case "強風":
                                case "H":
                                    fanmode = 4;
                                    break;
                                case "強風 +":
                                case "H +":
                                    fanmode = 5;
                                    break;
                                case "急風":
                                case "HH":
                                    fanmode = 6;
                                    break;
                                case "停止":
                                case "Stop":
                                default:
                                    fanmode = 0;
                                    break;
                            }

                            points[0].Add(new DataPoint(time, fanmode));
                            points[1].Add(new DataPoint(time, 0));
                        }
                    }
                    else
                    {
                        timecount += 2;
                    }

                    // operate keeps the last Run value, so the closing point below repeats it
                    // before the new value is added.
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[i].InDoorData_get(IndoorUnitNo + 1).Run != null)
                    {
                        time = m_cmnInfo._InDoorControlDataGraph.Points_ope[timecount2].X;

                        if (points[2].Count != 0)
                        {
                            points[2].Add(new DataPoint(time, operate));
                            timecount2 += 1;
                        }

                        if (timecount2 < m_cmnInfo._InDoorControlDataGraph.Points_ope.Count)
                        {
                            time = m_cmnInfo._InDoorControlDataGraph.Points_ope[timecount2++].X;

                            operate = m_cmnInfo._SystemConfigPage.UnitDataSet[i].InDoorData_get(IndoorUnitNo + 1).Run.Value;

                            points[2].Add(new DataPoint(time, operate));
                        }
                    }
                    else
                    {
                        timecount2 += 2;
                    }
                }
                else
                {
                    // Out-of-range records advance both counters by two so that both series keep
                    // their X positions.
                    timecount += 2;
                    timecount2 += 2;
                }
            }

            // The new lists take effect when OK invalidates the fan-mode and operation plots.
            this.m_cmnInfo._InDoorControlDataGraph.Line_FanMode.ItemsSource = points[0];
            this.m_cmnInfo._InDoorControlDataGraph.Line_Bottom2.ItemsSource = points[1];
            this.m_cmnInfo._InDoorControlDataGraph.Line_Ope.ItemsSource = points[2];
        }
    }
}

/*
 * Edits the vertical and horizontal axis ranges of the outdoor-unit graphs held in the shared
 * CmnInfo instance. The constructor copies the selected graph's Y axis limits, graph 0's X axis
 * limits, the step settings, the record range and the time unit into the form. The element combo
 * picks which graph's Y axis is shown, and the unit combo rescales the X fields between hours,
 * minutes and seconds. The arrow buttons keep the record-number boxes in range, and their
 * TextChanged handlers turn them into elapsed times. OK validates every field, applies the Y axis
 * through V_Change, re-plots in file-reference mode, zooms graph 0's X axis, sets the X step on
 * every graph, stores the unit and record range, then redraws all plots and closes.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Shapes;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Wpf;

namespace LinkToolUv
{
    /// <summary>
    /// RangeSetting_Graph.xaml の相互作用ロジック
    /// </summary>
    public partial class RangeSetting_Graph : Window
    {
        /// <summary>
        /// Shared state reached through a single instance. Every axis, stored setting and record
        /// list this window reads or writes comes through it, so changes made here act on the live
        /// graph objects.
        /// </summary>
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Number of records in UnitDataSet, set in the constructor. The record-number buttons and
        /// the elapsed-time handlers keep record numbers within 1..RecordMax.
        /// </summary>
        public int RecordMax = 1;
        /// <summary>
        /// Seconds per horizontal-axis unit chosen in H_Unit_Combo: 3600 for hours, 60 for minutes
        /// and 1 for seconds. OK writes it to TimeSpanUnit.
        /// </summary>
        public int Unit_select = 60;

        /// <summary>
        /// WPF raises SelectionChanged when a combo's index changes, so the element and unit
        /// handlers below may also run during construction.
        /// </summary>
        public RangeSetting_Graph()
        {
            InitializeComponent();

            //フォーム設定
            V_GroupElement_Combo.Items.Clear();

            //Y軸設定
            for (int i = 0; i < m_cmnInfo._OutDoorData.Check_Count; i++)
            {
                // For each position i, the whole list is scanned for elements whose label number
                // is i+1. Combo entries therefore follow label order, not list order, and elements
                // with an empty label are never added. The combo position is later used as the
                // index into GraphDataListView and the Y_*set and Y_*def arrays.
                string str1 = "";
                string str2 = "";
                foreach (var element in m_cmnInfo._OutDoorData.OduDataList)
                {
                    if (element.OduLabel.Content.ToString() != "")
                    {
                        if ((i + 1) == int.Parse(element.OduLabel.Content.ToString()))
                        {
                            // The element header text supplies the unit part of the entry and the
                            // trimmed check-box text supplies the name; see GraphElementAdd.
                            str1 = m_cmnInfo._OutDoorData.C_ELEMENT.Content.ToString();
                            str2 = element.OduCheckBox.Content.ToString().TrimStart();
                            GraphElementAdd(str1, str2);
                        }
                    }
                }
            }

            // Restores the previously chosen element.
            V_GroupElement_Combo.SelectedIndex = m_cmnInfo._OutDoorGraph.Select_Gco;

            var VMin_maj = m_cmnInfo._OutDoorGraph.GraphDataListView[m_cmnInfo._OutDoorGraph.Select_Gco]
                .Y_Span_out;

            // Shows the limits the axis actually uses, which can come from auto-ranging rather
            // than a stored setting.
            V_MinValue_Textbox.Text = VMin_maj.InternalAxis.ActualMinimum.ToString();
            V_MaxValue_Textbox.Text = VMin_maj.InternalAxis.ActualMaximum.ToString();

            // A NaN MinorStep means automatic ticks, because V_Change sets MinorStep to NaN when
            // the auto box is ticked. A non-NaN value means a manual division, which is shown as
            // its MajorStep.
            if (!double.IsNaN(VMin_maj.MinorStep))
            {
                V_Divided_Textbox.IsEnabled = true;
                V_Divided_Textbox.Text = VMin_maj.MajorStep.ToString();
                V_Divided_CheckBox.IsChecked = false;
            }
            else
            {
                V_Divided_Textbox.IsEnabled = false;
                V_Divided_Textbox.Text = "";
                V_Divided_CheckBox.IsChecked = true;
            }

            RecordMax = m_cmnInfo._SystemConfigPage.UnitDataSet.Count;

            // An empty stored record number means no range was stored, so the full range
            // 1..RecordMax is shown.
            if (m_cmnInfo._OutDoorGraph.Record1_0 == "" || m_cmnInfo._OutDoorGraph.Record2_0 == "")
            {
                H_RecordNo_Textbox1.Text = "1";
                H_RecordNo_Textbox2.Text = RecordMax.ToString();
            }
            else
            {
                H_RecordNo_Textbox1.Text = m_cmnInfo._OutDoorGraph.Record1_0.ToString();
                H_RecordNo_Textbox2.Text = m_cmnInfo._OutDoorGraph.Record2_0.ToString();
            }

            // Maps the stored seconds-per-unit to the unit combo: 3600 selects hours (0), 1
            // selects seconds (2), and any other value selects minutes (1).
            if(m_cmnInfo._OutDoorGraph.TimeSpanUnit== 3600)//時間
            {
                H_Unit_Combo.SelectedIndex = 0;
            }
            else if(m_cmnInfo._OutDoorGraph.TimeSpanUnit == 1)//秒
            {
                H_Unit_Combo.SelectedIndex = 2;
            }
            else//分
            {
                H_Unit_Combo.SelectedIndex = 1;
            }

            DateTime today = DateTime.Today;

            double dToday = OxyPlot.Axes.DateTimeAxis.ToDouble(today);

            // The horizontal fields are read from graph 0 only; OK likewise zooms only graph 0's X
            // axis.
            var HMin_maj = m_cmnInfo._OutDoorGraph.GraphDataListView[0]
                .X_Span_out;

            H_MinValue_Textbox.Text = HMin_maj.InternalAxis.ActualMinimum.ToString();
            H_MaxValue_Textbox.Text = HMin_maj.InternalAxis.ActualMaximum.ToString();

            // For X, the manual/auto test uses MajorStep, and the shown division comes from the
            // stored X_interval (updated by OK) rather than from the axis.
            if (!double.IsNaN(HMin_maj.MajorStep))
            {
                H_Divided_Textbox.IsEnabled = true;
                H_Divided_Textbox.Text = m_cmnInfo._OutDoorGraph.X_interval.ToString();
                H_Divided_CheckBox.IsChecked = false;
            }
            else
            {
                H_Divided_Textbox.IsEnabled = false;
                H_Divided_Textbox.Text = "";
                H_Divided_CheckBox.IsChecked = true;
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Clears the shared G_Set flag whenever the window closes, however it was closed.
            m_cmnInfo._OutDoorGraph.G_Set = false;
        }

        /// <summary>
        /// Lets typed text through only if it contains a digit, '.' or '-'. The positions of the
        /// sign and point are not checked here, so malformed numbers are caught later by the
        /// double.TryParse checks in OK and V_Change.
        /// </summary>
        private void Double_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var box = (TextBox)sender;
            e.Handled = true;
            if (new Regex("[0-9]").IsMatch(e.Text) || new Regex("[.]").IsMatch(e.Text) || new Regex("[-]").IsMatch(e.Text))
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// Same as Double_PreviewTextInput but without '-', for values that cannot be negative.
        /// </summary>
        private void UDouble_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var box = (TextBox)sender;
            e.Handled = true;
            if (new Regex("[0-9]").IsMatch(e.Text) || new Regex("[.]").IsMatch(e.Text))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Accepts digits only, for record numbers.
        /// </summary>
        private void UInt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var box = (TextBox)sender;
            e.Handled = true;
            if (new Regex("[0-9]").IsMatch(e.Text))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Steps the first record number up while keeping it within RecordMax and strictly below
        /// the second. With 3 and 5 it becomes 4; with 4 and 5 it stays. An empty box is reset to
        /// 1.
        /// </summary>
        private void H_RecordNo_Up_ReButton1_Click(object sender, RoutedEventArgs e)
        {
            int num = 0;
            int num2 = 0;
            if (int.TryParse(H_RecordNo_Textbox1.Text, out num) && (num + 1) <= RecordMax && int.TryParse(H_RecordNo_Textbox2.Text, out num2) && (num + 1) < num2)
            {
                H_RecordNo_Textbox1.Text = (num + 1).ToString();
            }
            else
            {
                if (H_RecordNo_Textbox1.Text == "") { H_RecordNo_Textbox1.Text = "1"; }
            }
        }

        /// <summary>
        /// Steps the first record number down, never below 1. Text that is not a number is left as
        /// it is.
        /// </summary>
        private void H_RecordNo_Down_ReButton1_Click(object sender, RoutedEventArgs e)
        {
            int num = 0;
            if (int.TryParse(H_RecordNo_Textbox1.Text, out num) && (0 < (num - 1)))
            {
                H_RecordNo_Textbox1.Text = (num - 1).ToString();
            }
        }

        /// <summary>
        /// Steps the last record number up to at most RecordMax. An empty box becomes 1.
        /// </summary>
        private void H_RecordNo_Up_ReButton2_Click(object sender, RoutedEventArgs e)
        {
            int num = 0;
            if (int.TryParse(H_RecordNo_Textbox2.Text, out num) && (num + 1) <= RecordMax)
            {
                H_RecordNo_Textbox2.Text = (num + 1).ToString();
            }
            else
            {
                if (H_RecordNo_Textbox2.Text == "") { H_RecordNo_Textbox2.Text = "1"; }
            }
        }

        /// <summary>
        /// Steps the last record number down only while it stays above 1 and above the first. With
        /// 3 and 5 it becomes 4; with 4 and 5 it stays.
        /// </summary>
        private void H_RecordNo_Down_ReButton2_Click(object sender, RoutedEventArgs e)
        {
            int num = 0;
            int num1 = 0;
            if (int.TryParse(H_RecordNo_Textbox2.Text, out num) && (0 < (num - 1)) && int.TryParse(H_RecordNo_Textbox1.Text, out num1) && num1 < (num - 1))
            {
                H_RecordNo_Textbox2.Text = (num - 1).ToString();
            }
        }

        private void Textbox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Swallows the space key so blanks cannot be entered into boxes that use this handler.
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Applies the vertical fields to the selected graph's Y axis. An empty min or max keeps
        /// the axis's current actual limit, and the division must parse unless the auto box is
        /// ticked; otherwise "Error" is shown and nothing changes.
        /// </summary>
        private void V_Change(object sender)
        {
            double _MinDouble = Double.NaN;
            var VAxis = m_cmnInfo._OutDoorGraph.GraphDataListView[m_cmnInfo._OutDoorGraph.Select_Gco]
                .Y_Span_out;

            double Vmin = VAxis.InternalAxis.ActualMinimum;
            double Vmax = VAxis.InternalAxis.ActualMaximum;
            double D;

            if ((double.TryParse(V_MinValue_Textbox.Text, out D) || V_MinValue_Textbox.Text == "") &&
                (double.TryParse(V_MaxValue_Textbox.Text, out D) || V_MaxValue_Textbox.Text == "") &&
                (((double.TryParse(V_Divided_Textbox.Text, out D)) && V_Divided_CheckBox.IsChecked == false) || V_Divided_CheckBox.IsChecked == true)
                )
            {
                //グラフ
                if (double.TryParse(V_MinValue_Textbox.Text, out D))
                {
                    Vmin = D;
                }
                _MinDouble = Double.NaN;
                if (double.TryParse(V_MaxValue_Textbox.Text, out D))
                {
                    Vmax = D;
                }
                _MinDouble = Double.NaN;

                // NaN leaves OxyPlot to choose the ticks. A manual division of 10 gives MajorStep
                // 10 and MinorStep 2.
                double Vdiv = double.NaN;
                if (V_Divided_CheckBox.IsChecked == false && V_Divided_Textbox.Text != "")
                {
                    double.TryParse(V_Divided_Textbox.Text, out Vdiv);
                }
                // Zoom fixes the visible range to Vmin..Vmax.
                VAxis.InternalAxis.Zoom(Vmin, Vmax);
                VAxis.MinorStep = Vdiv / 5;
                VAxis.MajorStep = Vdiv;
                _MinDouble = Double.NaN;

                // Only the Set button redraws and closes here. When OK calls this method, OK does
                // both itself after applying the X axis.
                if (sender == V_Set_Button)
                {
                    for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
                    {
                        m_cmnInfo._OutDoorGraph.GraphDataListView[i]
                        .Plot_Span_out.InvalidatePlot(true);
                    }
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("Error");
            }
        }

        /// <summary>
        /// Stores the typed values for the selected element and the X axis into the *set fields
        /// without touching the axes. Fields that don't parse keep their stored value, and a
        /// division is stored only when it is manual.
        /// </summary>
        private void V_Set_Button_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < V_GroupElement_Combo.Items.Count; i++)
            {
                if (V_GroupElement_Combo.SelectedIndex == i)
                {
                    double v;
                    if (double.TryParse(V_MinValue_Textbox.Text, out v)) { m_cmnInfo._OutDoorGraph.Y_minset[i] = v; }
                    if (double.TryParse(V_MaxValue_Textbox.Text, out v)) { m_cmnInfo._OutDoorGraph.Y_maxset[i] = v; }
                    if (V_Divided_CheckBox.IsChecked == false && double.TryParse(V_Divided_Textbox.Text, out v))
                    {
                        m_cmnInfo._OutDoorGraph.Y_intervalset[i] = v;
                    }
                }
            }
            double hv;
            if (double.TryParse(H_MinValue_Textbox.Text, out hv)) { m_cmnInfo._OutDoorGraph.X_minset = hv; }
            if (double.TryParse(H_MaxValue_Textbox.Text, out hv)) { m_cmnInfo._OutDoorGraph.X_maxset = hv; }
            if (H_Divided_CheckBox.IsChecked == false && double.TryParse(H_Divided_Textbox.Text, out hv))
            {
                m_cmnInfo._OutDoorGraph.X_intervalset = hv;
            }
        }

        /// <summary>
        /// Resets the unit to minutes, which rescales the X fields through
        /// H_Unit_Combo_SelectionChanged, and loads the selected element's default Y range with
        /// automatic division.
        /// </summary>
        private void V_Dafalt_Button_Click(object sender, RoutedEventArgs e)
        {
            H_Unit_Combo.SelectedIndex = 1;
            for (int i = 0; i < V_GroupElement_Combo.Items.Count; i++)
            {
                if (V_GroupElement_Combo.SelectedIndex == i)
                {
                    V_MinValue_Textbox.Text = m_cmnInfo._OutDoorGraph.Y_mindef[i].ToString();
                    V_MaxValue_Textbox.Text = m_cmnInfo._OutDoorGraph.Y_maxdef[i].ToString();
                    // Both defaults at 0 give no usable range, so a small fixed range around zero
                    // is used instead.
                    if (m_cmnInfo._OutDoorGraph.Y_mindef[i] == 0 && m_cmnInfo._OutDoorGraph.Y_maxdef[i] == 0)
                    {
                        V_MinValue_Textbox.Text = "-0.51005";
                        V_MaxValue_Textbox.Text = "0.505";
                    }
                    V_Divided_CheckBox.IsChecked = true;
                    V_Divided_Textbox.Text = "";
                    break;
                }
            }
        }

        /// <summary>
        /// Resets the record range to all records and the division to automatic. The X limits
        /// return to their defaults only when AxisChangePassedTime is ticked; otherwise the typed
        /// limits stay.
        /// </summary>
        private void H_Dafalt_Button_Click(object sender, RoutedEventArgs e)
        {
            H_RecordNo_Textbox1.Text = "1";
            H_RecordNo_Textbox2.Text = RecordMax.ToString();

            if (m_cmnInfo._OutDoorGraph.AxisChangePassedTime.IsChecked == true)
            {
                H_MinValue_Textbox.Text = m_cmnInfo._OutDoorGraph.X_mindef.ToString();
                H_MaxValue_Textbox.Text = m_cmnInfo._OutDoorGraph.X_maxdef.ToString();
            }
            H_Divided_CheckBox.IsChecked = true;
            H_Divided_Textbox.Text = "";
        }

        /// <summary>
        /// Empty min or max fields fall back to the axis's current limits. Any field that fails
        /// validation shows "Error" and leaves the window open.
        /// </summary>
        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {
            double _MinDouble = double.NaN;

            double Hmin = m_cmnInfo._OutDoorGraph.GraphDataListView[0]
                        .X_Span_out.InternalAxis.ActualMinimum;
            double Hmax = m_cmnInfo._OutDoorGraph.GraphDataListView[0]
            .X_Span_out.InternalAxis.ActualMaximum;

            double D;

            if ((double.TryParse(V_MinValue_Textbox.Text, out D) || V_MinValue_Textbox.Text == "") &&
                (double.TryParse(V_MaxValue_Textbox.Text, out D) || V_MaxValue_Textbox.Text == "") &&
                (((double.TryParse(V_Divided_Textbox.Text, out D)) && V_Divided_CheckBox.IsChecked == false) || V_Divided_CheckBox.IsChecked == true) &&
                (double.TryParse(H_MinValue_Textbox.Text, out D) || H_MinValue_Textbox.Text == "") &&
                (double.TryParse(H_MaxValue_Textbox.Text, out D) || H_MaxValue_Textbox.Text == "") &&
                (((double.TryParse(H_Divided_Textbox.Text, out D)) && H_Divided_CheckBox.IsChecked == false) || H_Divided_CheckBox.IsChecked == true)
                )
            {
                // The H_Time boxes hold "" or "Error" when a record number is empty or outside
                // 1..RecordMax, so this check refuses an invalid record range.
                if (H_Time_Textbox1.Text != "" && H_Time_Textbox1.Text != "Error" && H_Time_Textbox2.Text != "" && H_Time_Textbox2.Text != "Error")
                {
                    V_Change(sender);

                    // In file-reference mode, each graph's up to three lines are re-plotted
                    // through SetPlot.
                    if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                    {
                        for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
                        {
                            m_cmnInfo._OutDoorGraph.Rec_Area = 5;
                            for (int j = 0; j < 3; j++)
                            {
                                if (m_cmnInfo._OutDoorData.Line_Name[i][j] != ""
                                    && m_cmnInfo._OutDoorData.Line_Name[i][j] != "NoData")
                                {
                                    m_cmnInfo._OutDoorGraph.SetPlot(i, j);
                                }
                                m_cmnInfo._OutDoorGraph.Rec_Area = m_cmnInfo._OutDoorGraph.Rec_Area - 2;
                            }
                        }
                    }

                    DateTime today = DateTime.Today;

                    double dToday = OxyPlot.Axes.DateTimeAxis.ToDouble(today);

                    //グラフ
                    if (double.TryParse(H_MinValue_Textbox.Text, out D))
                    {
                        Hmin = D;
                    }
                    _MinDouble = Double.NaN;
                    if (double.TryParse(H_MaxValue_Textbox.Text, out D))
                    {
                        Hmax = D;
                    }
                    _MinDouble = Double.NaN;

                    // Only graph 0's X range is zoomed, while the step set below goes to every
                    // graph.
                    m_cmnInfo._OutDoorGraph.GraphDataListView[0]
                        .X_Span_out.InternalAxis.Zoom(Hmin, Hmax);

                    // _MinDouble stays NaN unless a manual division parses. In auto mode, NaN
                    // (automatic ticks) is therefore written to every X axis and X_interval keeps
                    // its old value.
                    if (H_Divided_CheckBox.IsChecked == false && H_Divided_Textbox.Text != "" && double.TryParse(H_Divided_Textbox.Text, out _MinDouble))
                    {
                        m_cmnInfo._OutDoorGraph.X_interval = _MinDouble;
                    }

                    for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
                    {
                        m_cmnInfo._OutDoorGraph.GraphDataListView[i].X_Span_out.MajorStep = _MinDouble;//目盛間
                    }

                    _MinDouble = Double.NaN;

                    // setChanged records a change in unit or record range. When it is set, every
                    // graph's search line and search point label are cleared.
                    bool setChanged = false;
                    if (m_cmnInfo._OutDoorGraph.TimeSpanUnit != Unit_select)
                    {
                        m_cmnInfo._OutDoorGraph.TimeSpanUnit = Unit_select;
                        setChanged = true;
                    }

                    int num1 = 0;
                    int num2 = 0;
                    if (int.TryParse(H_RecordNo_Textbox1.Text, out num1) && int.TryParse(H_RecordNo_Textbox2.Text, out num2))
                    {
                        // With no stored range, the full default range 1..RecordMax counts as no
                        // change and stays unstored; any other range is stored as text.
                        if (m_cmnInfo._OutDoorGraph.Record1_0 == "" || m_cmnInfo._OutDoorGraph.Record2_0 == "")
                        {
                            if (H_RecordNo_Textbox1.Text != "1" || H_RecordNo_Textbox2.Text != RecordMax.ToString())
                            {
                                m_cmnInfo._OutDoorGraph.Record1_0 = num1.ToString();
                                m_cmnInfo._OutDoorGraph.Record2_0 = num2.ToString();
                                setChanged = true;
                            }
                        }
                        else
                        {
                            if (m_cmnInfo._OutDoorGraph.Record1_0 != num1.ToString() || m_cmnInfo._OutDoorGraph.Record2_0 != num2.ToString())
                            {
                                m_cmnInfo._OutDoorGraph.Record1_0 = num1.ToString();
                                m_cmnInfo._OutDoorGraph.Record2_0 = num2.ToString();
                                setChanged = true;
                            }
                        }
                    }

                    if (setChanged)
                    {
                        // f_MenuCheck is reset only when the history bar graph exists.
                        if (m_cmnInfo._HistoryBar_Graph != null)
                        {
                            m_cmnInfo._OutDoorGraph.f_MenuCheck = false;
                        }

                        for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
                        {
                            m_cmnInfo._OutDoorGraph.GraphDataListView[i]
                                .Line_Span_out_search.ItemsSource = null;
                            m_cmnInfo._OutDoorGraph.GraphDataListView[i]
                                .SearchPoint_out.Content = "";
                        }
                    }

                    // zoomflg is cleared, and all plots are redrawn with a data refresh
                    // (InvalidatePlot(true)) before closing.
                    m_cmnInfo._OutDoorGraph.zoomflg = false;
                    for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
                    {
                        m_cmnInfo._OutDoorGraph.GraphDataListView[i]
                        .Plot_Span_out.InvalidatePlot(true);
                    }
                    this.Close();

                }
                else
                {
                    MessageBox.Show("Error");
                }
            }
            else
            {
                MessageBox.Show("Error");
            }
        }

        /// <summary>
        /// Finds the selected entry's position, records it in Select_Gco, and reloads the Y fields
        /// from that graph's axis the same way the constructor does.
        /// </summary>
        private void V_GroupElement_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            object item = V_GroupElement_Combo.SelectedItem;
            OxyPlot.Wpf.LinearAxis VMin_maj = new OxyPlot.Wpf.LinearAxis();

            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                // Entries are compared by reference, so the match is the exact string object held
                // by the combo.
                if (item == V_GroupElement_Combo.Items[i])
                {
                    m_cmnInfo._OutDoorGraph.Select_Gco = i;
                    break;
                }
            }
            VMin_maj = m_cmnInfo._OutDoorGraph.GraphDataListView[m_cmnInfo._OutDoorGraph.Select_Gco]
                .Y_Span_out;
            V_MinValue_Textbox.Text = VMin_maj.InternalAxis.ActualMinimum.ToString();
            V_MaxValue_Textbox.Text = VMin_maj.InternalAxis.ActualMaximum.ToString();
            if (!double.IsNaN(VMin_maj.MinorStep))
            {
                V_Divided_Textbox.IsEnabled = true;
                V_Divided_Textbox.Text = VMin_maj.MajorStep.ToString();
                V_Divided_CheckBox.IsChecked = false;
            }
            else
            {
                V_Divided_Textbox.IsEnabled = false;
                V_Divided_Textbox.Text = "";
                V_Divided_CheckBox.IsChecked = true;
            }
        }

        /// <summary>
        /// Maps the unit combo index to seconds per unit, rebinds the unit label to the localized
        /// text, recalculates both elapsed times, and rescales the X fields from the previous unit.
        /// </summary>
        private void H_Unit_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var comboChanged = H_Unit_Combo.SelectedIndex;

            Binding bindingUnit = new Binding();
            bindingUnit.Source = ResourceService.Current;
            bindingUnit.Mode = BindingMode.OneWay;

            if (comboChanged == 0)//1h
            {
                Unit_select = 3600;
                bindingUnit.Path = new PropertyPath("Resources.UI05_0226");
            }
            else if (comboChanged == 1)//1m
            {
                Unit_select = 60;
                bindingUnit.Path = new PropertyPath("Resources.UI05_0227");
            }
            else if (comboChanged == 2)
            {
                Unit_select = 1;
                bindingUnit.Path = new PropertyPath("Resources.UI05_0228");
            }

            H_Time_Unit.SetBinding(Label.ContentProperty, bindingUnit);

            // The TextChanged handlers ignore their arguments, so nulls are passed to recompute
            // the H_Time boxes in the new unit.
            H_RecordNo_Textbox1_TextChanged(null, null);
            H_RecordNo_Textbox2_TextChanged(null, null);

            // Skipped while the boxes don't exist yet.
            if (H_MinValue_Textbox != null && H_MaxValue_Textbox != null)
            {
                double MinValue = 0.0;
                double MaxValue = 0.0;
                double MajorStep = 0.0;
                bool MinMax = false;
                MinMax = double.TryParse(H_MinValue_Textbox.Text, out MinValue);
                MinMax &= double.TryParse(H_MaxValue_Textbox.Text, out MaxValue);

                if (MinMax)
                {
                    // Converts through seconds: value × old seconds-per-unit ÷ new
                    // seconds-per-unit. Switching 2 hours to minutes gives 2 × 3600 / 60 = 120.
                    H_MinValue_Textbox.Text = (MinValue * m_cmnInfo._OutDoorGraph.TimeSpanUnit_select0 / Unit_select).ToString();
                    H_MaxValue_Textbox.Text = (MaxValue * m_cmnInfo._OutDoorGraph.TimeSpanUnit_select0 / Unit_select).ToString();
                }

                if (double.TryParse(H_Divided_Textbox.Text, out MajorStep))
                {
                    H_Divided_Textbox.Text = (MajorStep * m_cmnInfo._OutDoorGraph.TimeSpanUnit_select0 / Unit_select).ToString();
                }
            }

            // Remembers the new unit so the next switch converts from it.
            m_cmnInfo._OutDoorGraph.TimeSpanUnit_select0 = Unit_select;
        }

        /// <summary>
        /// Shows the elapsed time from record 1 to the given record in the current unit. With
        /// Unit_select 60 and record 31 taken 1800 s after record 1, the box shows 30.
        /// </summary>
        private void H_RecordNo_Textbox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            int num = 0;
            bool test = false;
            test = int.TryParse(H_RecordNo_Textbox1.Text, out num);
            if (H_Time_Textbox1 != null)
            {
                if (test && 1 <= num && num <= RecordMax)
                {
                    TimeSpan time = (m_cmnInfo._SystemConfigPage.UnitDataSet[num - 1].Time - m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time);
                    H_Time_Textbox1.Text = (time.TotalSeconds / Unit_select).ToString();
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
        /// Same as the first box, for the last record number.
        /// </summary>
        private void H_RecordNo_Textbox2_TextChanged(object sender, TextChangedEventArgs e)
        {
            int num = 0;
            bool test = false;
            test = int.TryParse(H_RecordNo_Textbox2.Text, out num);
            if (H_Time_Textbox2 != null)
            {
                if (test && 1 <= num && num <= RecordMax)
                {
                    TimeSpan time = (m_cmnInfo._SystemConfigPage.UnitDataSet[num - 1].Time - m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time);
                    H_Time_Textbox2.Text = (time.TotalSeconds / Unit_select).ToString();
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
        /// Builds a combo entry from a unit tag and a name. If the text has a '&lt;', the text from
        /// the first '&lt;' through the next '&gt;' is kept, so "Temp &lt;degC&gt; x" gives
        /// "&lt;degC&gt;". Otherwise the text before "unit" is wrapped in brackets with spaces
        /// removed, so "deg C unit" gives "&lt;degC&gt;". The name is then appended.
        /// </summary>
        private void GraphElementAdd(string str1, string str2)
        {
            int n1 = str1.IndexOf("<");
            if (n1 != -1)
            {//<>有
                str1 = str1.Substring(n1);
                n1 = str1.IndexOf(">");
                str1 = str1.Substring(0, n1 + 1);
            }
            else
            {//<>無
                n1 = str1.IndexOf("unit");
                str1 = "<" + str1.Substring(0, n1) + ">";
                str1 = str1.Replace(" ", "");
            }
            str1 += str2;
            V_GroupElement_Combo.Items.Add(str1);
        }


        /// <summary>
        /// The division box is editable only when the auto box is unticked; a null check state
        /// disables it.
        /// </summary>
        private void V_Divided_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            V_Divided_Textbox.IsEnabled = !V_Divided_CheckBox.IsChecked ?? default(bool);
        }

        /// <summary>
        /// Same rule for the horizontal division box.
        /// </summary>
        private void H_Divided_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            H_Divided_Textbox.IsEnabled = !H_Divided_CheckBox.IsChecked ?? default(bool);
        }
    }
}

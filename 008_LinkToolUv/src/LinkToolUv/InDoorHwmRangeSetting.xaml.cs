/*
 * Edits the shared time axis of three indoor graphs (W_PUMP, HEATER, VALVE) held in the CmnInfo
 * singleton. It covers the axis minimum, maximum, major step and display time unit, plus a start
 * and end record range. The constructor loads the current values from the W_PUMP axis and the
 * graph state. The unit combo writes the unit straight into the shared graph, so Window_Closed
 * puts the opening unit back unless OK set f_set. OK validates every box, zooms all three axes,
 * sets their steps, redraws the lines in file-reference mode and invalidates the plots.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using OxyPlot;
using OxyPlot.Wpf;

namespace LinkToolUv {
    public partial class InDoorHwmRangeSetting : Window {
        /// <summary>
        /// Set only by a successful OK; Window_Closed reads it to decide whether to undo the unit
        /// change.
        /// </summary>
        private bool f_set;
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Upper bound for both record boxes; it stays 15 until the constructor replaces it with
        /// the record count, so calls made before that use 15.
        /// </summary>
        public int RecordMax = 15;
        /// <summary>
        /// Unit (seconds per displayed unit) that the min/max boxes are currently written in;
        /// updated after each combo change so the next change can rescale from it.
        /// </summary>
        public int Unit_select0 = 60;
        /// <summary>
        /// Unit in force when the window opened, restored on close without OK.
        /// </summary>
        public int Unit_select_open = 60;
        /// <summary>
        /// Gates the min/max rescaling in the combo handler; while false, changing the unit leaves
        /// those boxes untouched.
        /// </summary>
        private bool f_init = false;

        public InDoorHwmRangeSetting() {
            InitializeComponent();

            // Read from the W_PUMP axis only; the OK handler writes the same range and step to all
            // three axes, so this one stands for them.
            H_MinValue_Textbox.Text = m_cmnInfo._InDoorHwmGraph.X_W_PUMP.InternalAxis.ActualMinimum.ToString();
            H_MaxValue_Textbox.Text = m_cmnInfo._InDoorHwmGraph.X_W_PUMP.InternalAxis.ActualMaximum.ToString();
            H_Divided_Textbox.Text = m_cmnInfo._InDoorHwmGraph.X_W_PUMP.MajorStep.ToString();

            // Unit_select holds seconds per unit: 3600 for hour, 60 for minute, 1 for second; any
            // other value falls back to minutes and is written back. Setting SelectedIndex raises
            // SelectionChanged, which also writes the unit and recomputes the time boxes.
            if (m_cmnInfo._InDoorHwmGraph.Unit_select == 3600) {
                H_Unit_Combo.SelectedIndex = 0;
                H_Time_Unit.Content = "hour";
            } else if (m_cmnInfo._InDoorHwmGraph.Unit_select == 1) {
                H_Unit_Combo.SelectedIndex = 2;
                H_Time_Unit.Content = "sec";
            } else {
                H_Unit_Combo.SelectedIndex = 1;
                m_cmnInfo._InDoorHwmGraph.Unit_select = 60;
                H_Time_Unit.Content = "min";
            }

            // Captured after the combo assignments so both hold the normalized unit.
            Unit_select_open = m_cmnInfo._InDoorHwmGraph.Unit_select;
            Unit_select0 = m_cmnInfo._InDoorHwmGraph.Unit_select;

            // The record count must be set before the record boxes are filled, since filling them
            // raises TextChanged, which checks against RecordMax.
            RecordMax = m_cmnInfo._SystemConfigPage.UnitDataSet.Count;
            H_RecordNo_Textbox1.Text = m_cmnInfo._InDoorHwmGraph.RecordNo_1.ToString();
            H_RecordNo_Textbox2.Text = m_cmnInfo._InDoorHwmGraph.RecordNo_2.ToString();

        }

        private void Cancel_Button_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Runs whether the window is closed by OK, Cancel or the window's own close button;
        /// f_Range is cleared every time.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e) {
            m_cmnInfo._InDoorHwmGraph.f_Range = false;
            if (f_set == false) {
                m_cmnInfo._InDoorHwmGraph.Unit_select = Unit_select_open;
            }
        }

        /// <summary>
        /// Space does not reach PreviewTextInput in a TextBox, so it is blocked here to keep spaces
        /// out of the numeric boxes.
        /// </summary>
        private void Textbox_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Space) { e.Handled = true; }
        }

        /// <summary>
        /// Handled starts true, so input is rejected unless the typed text contains a digit, '.' or
        /// '-'. Their position and count are not checked; the OK handler's TryParse decides whether
        /// the final text is a number.
        /// </summary>
        private void Double_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            Regex regex;
            TextBox textbox = (TextBox)sender;

            e.Handled = true;

            regex = new Regex("[0-9]");
            if (regex.IsMatch(e.Text)) { e.Handled = false; return; }

            regex = new Regex("[.]");
            if (regex.IsMatch(e.Text)) { e.Handled = false; return; }

            regex = new Regex("[-]");
            if (regex.IsMatch(e.Text)) { e.Handled = false; return; }
        }
        /// <summary>
        /// Same filter without '-', for non-negative decimals.
        /// </summary>
        private void UDouble_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            Regex regex;
            TextBox textbox = (TextBox)sender;

            e.Handled = true;

            regex = new Regex("[0-9]");
            if (regex.IsMatch(e.Text)) { e.Handled = false; return; }

            regex = new Regex("[.]");
            if (regex.IsMatch(e.Text)) { e.Handled = false; return; }
        }
        /// <summary>
        /// Digits only, for record numbers.
        /// </summary>
        private void UInt_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            Regex regex;
            TextBox textbox = (TextBox)sender;

            e.Handled = true;

            regex = new Regex("[0-9]");
            if (regex.IsMatch(e.Text)) { e.Handled = false; return; }
        }
        /// <summary>
        /// Converts the 1-based start record number into elapsed time since record 1: (Time[no-1] -
        /// Time[0]) in seconds divided by Unit_select. Example: record 4 taken 180 s after record
        /// 1, with minutes selected, gives 180 / 60 = "3". Empty text clears the time box;
        /// non-numbers and numbers outside 1..RecordMax show "Error", which OK treats as invalid.
        /// </summary>
        private void H_RecordNo_Textbox1_TextChanged(object sender, TextChangedEventArgs e) {
            int no = 0;
            bool f_int = false;

            f_int = int.TryParse(H_RecordNo_Textbox1.Text, out no);

            // The null check covers calls made before the time box exists; the combo handler also
            // calls this with null arguments, which are not used.
            if (this.H_Time_Textbox1 != null) {
                if (f_int && 1 <= no && no <= RecordMax) {
                    TimeSpan sp = m_cmnInfo._SystemConfigPage.UnitDataSet[no - 1].Time - m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time;
                    H_Time_Textbox1.Text = (sp.TotalSeconds / m_cmnInfo._InDoorHwmGraph.Unit_select).ToString();
                } else {
                    if (H_RecordNo_Textbox1.Text == "") {
                        H_Time_Textbox1.Text = "";
                    } else {
                        H_Time_Textbox1.Text = "Error";
                    }
                }
            }
        }

        /// <summary>
        /// Raises the start record by one only while it stays within RecordMax and strictly below
        /// the end record; e.g. start 4 with end 5 stays 4. An empty box becomes "1".
        /// </summary>
        private void H_RecordNo_Up_ReButton1_Click(object sender, RoutedEventArgs e) {
            int no = 0, no2 = 0;

            if (int.TryParse(H_RecordNo_Textbox1.Text, out no) && no + 1 <= RecordMax) {
                if (int.TryParse(H_RecordNo_Textbox2.Text, out no2) && no + 1 < no2) {
                    H_RecordNo_Textbox1.Text = (no + 1).ToString();
                    return;
                }
            }
            if (H_RecordNo_Textbox1.Text == "") {
                H_RecordNo_Textbox1.Text = "1";
            }
        }
        /// <summary>
        /// Lowers the start record but never below 1.
        /// </summary>
        private void H_RecordNo_Down_ReButton1_Click(object sender, RoutedEventArgs e) {
            int no = 0;

            if (int.TryParse(H_RecordNo_Textbox1.Text, out no) && 0 < no - 1) {
                H_RecordNo_Textbox1.Text = (no - 1).ToString();
            }
        }
        /// <summary>
        /// Same conversion as the start box, for the end record.
        /// </summary>
        private void H_RecordNo_Textbox2_TextChanged(object sender, TextChangedEventArgs e) {
            int no = 0;
            bool f_int = false;

            f_int = int.TryParse(H_RecordNo_Textbox2.Text, out no);

            if (this.H_Time_Textbox2 != null) {
                if (f_int && 1 <= no && no <= RecordMax) {
                    TimeSpan sp = m_cmnInfo._SystemConfigPage.UnitDataSet[no - 1].Time - m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time;
                    H_Time_Textbox2.Text = (sp.TotalSeconds / m_cmnInfo._InDoorHwmGraph.Unit_select).ToString();
                } else {
                    if (H_RecordNo_Textbox2.Text == "") {
                        H_Time_Textbox2.Text = "";
                    } else {
                        H_Time_Textbox2.Text = "Error";
                    }
                }
            }
        }
        /// <summary>
        /// Raises the end record up to RecordMax; an empty box becomes "1".
        /// </summary>
        private void H_RecordNo_Up_ReButton2_Click(object sender, RoutedEventArgs e) {
            int no = 0;

            if (int.TryParse(H_RecordNo_Textbox2.Text, out no) && no + 1 <= RecordMax) {
                H_RecordNo_Textbox2.Text = (no + 1).ToString();
                return;
            }

            if (H_RecordNo_Textbox2.Text == "") {
                H_RecordNo_Textbox2.Text = "1";
            }
        }
        /// <summary>
        /// Lowers the end record only while it stays above 1 and strictly above the start record;
        /// e.g. start 3 with end 5 becomes 4, but start 3 with end 4 stays 4.
        /// </summary>
        private void H_RecordNo_Down_ReButton2_Click(object sender, RoutedEventArgs e) {
            int no = 0, no1 = 0;

            if (int.TryParse(H_RecordNo_Textbox2.Text, out no) && 0 < no - 1 && int.TryParse(H_RecordNo_Textbox1.Text, out no1) && no1 < no - 1) {
                H_RecordNo_Textbox2.Text = (no - 1).ToString();
            }
        }

        /// <summary>
        /// Applies the new unit to the shared graph at once; the two time boxes are then recomputed
        /// so they read in the new unit.
        /// </summary>
        private void H_Unit_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (H_Unit_Combo.SelectedIndex == 0) {
                m_cmnInfo._InDoorHwmGraph.Unit_select = 3600;
                H_Time_Unit.Content = "hour";
            } else if (H_Unit_Combo.SelectedIndex == 1) {
                m_cmnInfo._InDoorHwmGraph.Unit_select = 60;
                H_Time_Unit.Content = "min";
            } else if (H_Unit_Combo.SelectedIndex == 2) {
                m_cmnInfo._InDoorHwmGraph.Unit_select = 1;
                H_Time_Unit.Content = "sec";
            };

            H_RecordNo_Textbox1_TextChanged(null, null);
            H_RecordNo_Textbox2_TextChanged(null, null);

            // Guards calls made before these boxes exist.
            if (this.H_MinValue_Textbox != null && this.H_MaxValue_Textbox != null) {

                // Rescales the range from the old unit to the new one: value × old seconds per
                // unit ÷ new seconds per unit. Example: 120 in minutes switched to hours gives 120
                // × 60 / 3600 = 2.
                if (f_init) {
                    double d1, d2;
                    bool f_try1 = false, f_try2 = false;

                    f_try1 = double.TryParse(H_MinValue_Textbox.Text, out d1);
                    f_try2 = double.TryParse(H_MaxValue_Textbox.Text, out d2);

                    if (f_try1 && f_try2) {
                        H_MinValue_Textbox.Text = (d1 * Unit_select0 / m_cmnInfo._InDoorHwmGraph.Unit_select).ToString();
                        H_MaxValue_Textbox.Text = (d2 * Unit_select0 / m_cmnInfo._InDoorHwmGraph.Unit_select).ToString();
                    }
                }
            }

            // Remembers the unit the boxes now use, for the next conversion.
            Unit_select0 = m_cmnInfo._InDoorHwmGraph.Unit_select;

        }

        /// <summary>
        /// Min, max and division must each parse or be empty, and both time boxes must show a
        /// value; otherwise only "Error" is shown and the window stays open.
        /// </summary>
        private void OK_Button_Click(object sender, RoutedEventArgs e) {
            double d;
            double min, max;

            if (double.TryParse(H_MinValue_Textbox.Text, out d) || (H_MinValue_Textbox.Text == "")) {
                if (double.TryParse(H_MaxValue_Textbox.Text, out d) || (H_MaxValue_Textbox.Text == "")) {
                    if (double.TryParse(H_Divided_Textbox.Text, out d) || (H_Divided_Textbox.Text == "")) {
                        if (H_Time_Textbox1.Text != "" && (H_Time_Textbox1.Text != "Error") && H_Time_Textbox2.Text != "" && (H_Time_Textbox2.Text != "Error")) {
                            // int.Parse cannot fail here, because a time box shows a number only
                            // when its record box parsed as an int within range.
                            m_cmnInfo._InDoorHwmGraph.RecordNo_1 = int.Parse(H_RecordNo_Textbox1.Text);
                            m_cmnInfo._InDoorHwmGraph.RecordNo_2 = int.Parse(H_RecordNo_Textbox2.Text);

                            // An empty min or max becomes 0.
                            d = double.NaN;
                            if (double.TryParse(H_MinValue_Textbox.Text, out d)) {
                                min = d;
                            } else {
                                min = 0;
                            }

                            d = double.NaN;
                            if (double.TryParse(H_MaxValue_Textbox.Text, out d)) {
                                max = d;
                            } else {
                                max = 0;
                            }

                            d = double.NaN;
                            // The same range goes to all three axes so the graphs stay aligned.
                            m_cmnInfo._InDoorHwmGraph.X_W_PUMP.InternalAxis.Zoom(min, max);
                            m_cmnInfo._InDoorHwmGraph.X_HEATER.InternalAxis.Zoom(min, max);
                            m_cmnInfo._InDoorHwmGraph.X_VALVE.InternalAxis.Zoom(min, max);

                            // A positive division sets the major step and a minor step of one
                            // fifth of it (10 gives 2). Empty, zero or negative input sets NaN,
                            // which OxyPlot treats as an automatic step.
                            if (double.TryParse(H_Divided_Textbox.Text, out d) && (0 < d)) {
                                m_cmnInfo._InDoorHwmGraph.X_W_PUMP.MinorStep = d / 5;
                                m_cmnInfo._InDoorHwmGraph.X_W_PUMP.MajorStep = d;
                                m_cmnInfo._InDoorHwmGraph.X_HEATER.MinorStep = d / 5;
                                m_cmnInfo._InDoorHwmGraph.X_HEATER.MajorStep = d;
                                m_cmnInfo._InDoorHwmGraph.X_VALVE.MinorStep = d / 5;
                                m_cmnInfo._InDoorHwmGraph.X_VALVE.MajorStep = d;
                            } else {
                                m_cmnInfo._InDoorHwmGraph.X_W_PUMP.MinorStep = double.NaN;
                                m_cmnInfo._InDoorHwmGraph.X_W_PUMP.MajorStep = double.NaN;
                                m_cmnInfo._InDoorHwmGraph.X_HEATER.MinorStep = double.NaN;
                                m_cmnInfo._InDoorHwmGraph.X_HEATER.MajorStep = double.NaN;
                                m_cmnInfo._InDoorHwmGraph.X_VALVE.MinorStep = double.NaN;
                                m_cmnInfo._InDoorHwmGraph.X_VALVE.MajorStep = double.NaN;
                            }
                            d = double.NaN;

                            // Lines are rebuilt for the chosen record range only in file-reference
                            // mode; the index is bounded by CheckNumMax and by how many point
                            // lists exist.
                            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference) {
                                for (int check = 0; check < m_cmnInfo._InDoorData.CheckNumMax; check++) {
                                    if (check < m_cmnInfo._InDoorHwmGraph.Point_W_PUMP.Count) {
                                        W_PUMPRePlot(m_cmnInfo._InDoorHwmGraph.Line_W_PUMP[check], m_cmnInfo._InDoorHwmGraph.Plot_W_PUMP, m_cmnInfo._InDoorHwmGraph.Point_W_PUMP[check], m_cmnInfo._InDoorHwmGraph.PointW_PUMP_X[check], m_cmnInfo._InDoorHwmGraph.CheckNum[check]);
                                        HEATERRePlot(m_cmnInfo._InDoorHwmGraph.Line_HEATER[check], m_cmnInfo._InDoorHwmGraph.Plot_HEATER, m_cmnInfo._InDoorHwmGraph.Point_HEATER[check], m_cmnInfo._InDoorHwmGraph.Point_HEATER_X[check], m_cmnInfo._InDoorHwmGraph.CheckNum[check]);
                                        VALVERePlot(m_cmnInfo._InDoorHwmGraph.Line_VALVE[check], m_cmnInfo._InDoorHwmGraph.Plot_VALVE, m_cmnInfo._InDoorHwmGraph.Point_VALVE[check], m_cmnInfo._InDoorHwmGraph.Point_VALVE_X[check], m_cmnInfo._InDoorHwmGraph.CheckNum[check]);
                                    }
                                }
                            }

                            // Redraws so the new axis range and series appear.
                            m_cmnInfo._InDoorHwmGraph.Plot_W_PUMP.InvalidatePlot();
                            m_cmnInfo._InDoorHwmGraph.Plot_HEATER.InvalidatePlot();
                            m_cmnInfo._InDoorHwmGraph.Plot_VALVE.InvalidatePlot();

                            // Set before Close so Window_Closed keeps the new unit.
                            f_set = true;

                            this.Close();
                            return;
                        }
                    }
                }
            }

            MessageBox.Show("Error");
        }

        /// <summary>
        /// Restores the graph's X_Min/X_Max and clears the division, so a following OK picks
        /// automatic steps.
        /// </summary>
        private void H_Dafalt_Button_Click(object sender, RoutedEventArgs e) {
            H_MinValue_Textbox.Text = m_cmnInfo._InDoorHwmGraph.X_Min.ToString();
            H_MaxValue_Textbox.Text = m_cmnInfo._InDoorHwmGraph.X_Max.ToString();
            H_Divided_Textbox.Text = "";
        }

        /// <summary>
        /// Rebuilds one W_PUMP line as a step plot over the records from the start record up to,
        /// but not including, the end record. p counts only records holding a W_PUMP value for this
        /// check, so it indexes Point_X and Point_org, which hold one entry per such record. Before
        /// each point after the first, a point at the new X with the previous Y is added: X 0,1
        /// with Y 5,7 gives (0,5),(1,5),(1,7).
        /// </summary>
        void W_PUMPRePlot(LineSeries Line, Plot Plot, List<double> Point_org, List<double> Point_X, int check) {
            List<DataPoint> points1 = new List<DataPoint> { };

            // The record boxes are 1-based; p_1 and p_2 are zero-based record indexes.
            int p_1 = int.Parse(this.H_RecordNo_Textbox1.Text) - 1;
            int p_2 = int.Parse(this.H_RecordNo_Textbox2.Text) - 1;

            int p = 0;
            for (int n = 0; n < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; n++) {
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[n].InDoorData_get(check + 1).HWMPUMP_strval != null) {

                    if (p_1 <= n && n < p_2) {
                        if (points1.Count != 0) {
                            points1.Add(new DataPoint(Point_X[p], Point_org[p - 1]));
                        }
                        points1.Add(new DataPoint(Point_X[p], Point_org[p + 0]));
                    }
                    // p advances for every record with a value, inside or outside the range, to
                    // stay aligned with the point lists.
                    p++;
                }
            }
            Line.ItemsSource = points1;
        }

        /// <summary>
        /// Same as W_PUMPRePlot, counting records that hold a HEATER value.
        /// </summary>
        void HEATERRePlot(LineSeries Line, Plot Plot, List<double> Point_org, List<double> Point_X, int check) {
            List<DataPoint> points1 = new List<DataPoint> { };

            int p_1 = int.Parse(this.H_RecordNo_Textbox1.Text) - 1;
            int p_2 = int.Parse(this.H_RecordNo_Textbox2.Text) - 1;

            int p = 0;
            for (int n = 0; n < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; n++) {
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[n].InDoorData_get(check + 1).HWMHEATER_strval != null) {

                    if (p_1 <= n && n < p_2) {
                        if (points1.Count != 0) {
                            points1.Add(new DataPoint(Point_X[p], Point_org[p - 1]));
                        }
                        points1.Add(new DataPoint(Point_X[p], Point_org[p + 0]));
                    }
                    p++;
                }
            }
            Line.ItemsSource = points1;
        }
        /// <summary>
        /// Same as W_PUMPRePlot, counting records that hold a VALVE value.
        /// </summary>
        void VALVERePlot(LineSeries Line, Plot Plot, List<double> Point_org, List<double> Point_X, int check) {
            List<DataPoint> points1 = new List<DataPoint> { };

            int p_1 = int.Parse(this.H_RecordNo_Textbox1.Text) - 1;
            int p_2 = int.Parse(this.H_RecordNo_Textbox2.Text) - 1;

            int p = 0;
            for (int n = 0; n < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; n++) {
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[n].InDoorData_get(check + 1).HWMVALVE_strval != null) {

                    if (p_1 <= n && n < p_2) {
                        if (points1.Count != 0) {
                            points1.Add(new DataPoint(Point_X[p], Point_org[p - 1]));
                        }
                        points1.Add(new DataPoint(Point_X[p], Point_org[p + 0]));
                    }
                    p++;
                }
            }
            Line.ItemsSource = points1;
        }
    }
}

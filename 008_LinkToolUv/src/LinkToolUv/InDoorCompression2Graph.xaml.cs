/*
 * Shows, for one record chosen from UnitDataSet, a Capa bar and a TA temperature bar for each
 * indoor unit, with a slider to move between records. The constructor precomputes a Capa value and
 * a TA value for every record and every indoor unit into two nested lists indexed [record][indoor
 * unit]. It then builds one row of labels and bars per indoor unit, in the same order as the
 * InDoorUnitCheckBox list. TimeSlider_ValueChanged stores the chosen record in the shared
 * SelectedId, syncs the history bar slider and calls DataChange, which rewrites labels and bar
 * widths from the precomputed lists. Bar widths depend on the graph widths, so the SizeChanged
 * handlers and TAScale_Checked recompute them when the panels resize or the TA scale changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Win32;

using DataFrames;

namespace LinkToolUv
{
    /// <summary>IndoorCompression2Graph.xaml の相互作用ロジック</summary>
    public partial class InDoorCompression2Graph : Window
    {
        /// <summary>
        /// True from the end of the constructor until Window_Closed; it is static, so it can be
        /// tested without a reference to the window.
        /// </summary>
        public static bool f_InDoorCompression2GraphViewing = false;
        /// <summary>
        /// CmnInfo from GetInstance; every read of record data, indoor-unit checkboxes and other
        /// pages' controls goes through it.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// One label per indoor unit, in the same order as the InDoorUnitCheckBox list; every row
        /// list in this class shares that index i.
        /// </summary>
        public List<Label> InUnitNo = new List<Label>();

        /// <summary>
        /// Indexed [record][indoor unit]: one Capa value per UnitDataSet entry and per indoor unit.
        /// It is computed once in the constructor and shown with a % sign.
        /// </summary>
        public List<List<double>> InUnitCapa_Data = new List<List<double>>();
        public List<Label> InUnitCapa_Label = new List<Label>();
        public List<Rectangle> CapaBar = new List<Rectangle>();

        /// <summary>
        /// Indexed [record][indoor unit] like InUnitCapa_Data. A value of 0 stands for an empty TA
        /// string or a TAtemp of 0 or 255. TA_CF_Change rewrites it in place.
        /// </summary>
        public List<List<double>> InUnitTA_Data = new List<List<double>>();
        public List<Label> InUnitTA_Label = new List<Label>();
        /// <summary>
        /// These boxes are never added to a panel. Each one only holds the TA text, or a resource
        /// binding set in DataChange, and its text is copied into the matching InUnitTA_Label.
        /// </summary>
        public List<TextBox> InUnitTA_Text = new List<TextBox>();
        public List<Rectangle> TABar = new List<Rectangle>();

        /// <summary>
        /// Runs in order: it precomputes Capa and TA for every record, then builds the rows for the
        /// record in SelectedId. Next it sets up the time display and slider, labels the TA scale
        /// choices and refreshes in FileReference mode. The viewing flag is set last.
        /// </summary>
        public InDoorCompression2Graph()
        {
            InitializeComponent();

            // Set selected + pre-calc
            int SelectID = m_cmnInfo._SystemConfigPage.SelectedId;
            // The outer index runs over UnitDataSet entries, which TimeSlider later selects. Each
            // entry gets its own inner list, so [SelectID] lookups are valid for any slider
            // position.
            for (int unit = 0; unit < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; unit++)
            {
                InUnitCapa_Data.Add(new List<double>());
                InUnitTA_Data.Add(new List<double>());

                UnitStatusClass us = m_cmnInfo._SystemConfigPage.UnitDataSet[unit];

                // Every branch below adds exactly one Capa value and one TA value, so inner
                // position i always matches indoor unit i. InDoorData_get takes the 1-based number
                // i + 1.
                for (int i = 0; i < m_cmnInfo._InDoorData.InDoorUnitNo.Count; i++)
                {
                    var indoor = us.InDoorData_get(i + 1);

                    // run==0 => 0, else compute based on mode
                    if (indoor.Run != null && (int)indoor.Run == 0)
                    {
                        InUnitCapa_Data[unit].Add(0);
                    }
                    else
                    {
                        double dummy = 1.0;
                        double Capa = 0;

                        // TryParse sets a failed value to 0, so an empty or unparseable string
                        // makes that temperature 0 in the formulas below.
                        double TCJ = 0, TC2 = 0, TA = 0, TC1 = 0;
                        double.TryParse(indoor.TCJ_strval, out TCJ);
                        double.TryParse(indoor.TC2_strval, out TC2);
                        double.TryParse(indoor.TA_strval, out TA);
                        double.TryParse(indoor.TC1_strval, out TC1);

                        // A null RCMode, like mode 0 or any unlisted mode, records 0.
                        if (indoor.RCMode != null)
                        {
                            switch ((int)indoor.RCMode)
                            {
                                case 0: // stop
                                    InUnitCapa_Data[unit].Add(0);
                                    break;

                                case 1: // heat
                                case 5: // auto heat
                                {
                                    // Heat Capa needs TG from outdoor unit 1; if TG does not
                                    // parse, Capa is 0. The difference given to HeatModeHosei uses
                                    // TCJ when TC2temp is 0 and TC2 otherwise. Example: TG 45, TC2
                                    // 35 and TA 20 give a difference of 10 and a factor of 0.95.
                                    // Capa is then (45 - 20) * 3.33 * 0.95 = 79.0875, shown as
                                    // 79.1%.
                                    double TGTemp = 0;
                                    if (double.TryParse(us.OutDoorData_get(1).TG_strval, out TGTemp))
                                    {
                                        if (indoor.TC2temp != null && (int)indoor.TC2temp == 0)
                                            dummy = TGTemp - TCJ;
                                        else
                                            dummy = TGTemp - TC2;

                                        // A TAtemp of 0, which DataChange shows as the no-sensor
                                        // text, yields Capa 0.
                                        if (indoor.TAtemp != 0)
                                            Capa = (TGTemp - TA) * 3.33 * HeatModeHosei(dummy);
                                        else
                                            Capa = 0;
                                    }
                                    else
                                    {
                                        Capa = 0;
                                    }

                                    InUnitCapa_Data[unit].Add(Capa);
                                    break;
                                }

                                case 2: // cool
                                case 4: // dry
                                case 6: // auto cool
                                {
                                    // Example: TA 27, TCJ 10 and TC1 17 give TC1 - TCJ = 7 and a
                                    // factor of 0.96. Capa is then (27 - 10) * 4.88 * 0.96 =
                                    // 79.6416, shown as 79.6%. A TA below TCJ makes Capa negative;
                                    // the bar code clamps that to 0, but the label keeps the sign.
                                    dummy = CoolModeHosei(TC1 - TCJ);
                                    Capa = (TA - TCJ) * 4.88 * dummy;
                                    InUnitCapa_Data[unit].Add(Capa);
                                    break;
                                }

                                default:
                                    InUnitCapa_Data[unit].Add(0);
                                    break;
                            }
                        }
                        else
                        {
                            InUnitCapa_Data[unit].Add(0);
                        }
                    }

                    // TA for display
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[unit].InDoorData_get(i + 1).TA_strval != "")
                    {
                        if (m_cmnInfo._SystemConfigPage.UnitDataSet[unit].InDoorData_get(i + 1).TAtemp != 0)
                        {
                            if (m_cmnInfo._SystemConfigPage.UnitDataSet[unit].InDoorData_get(i + 1).TAtemp != 255)
                            {
                                InUnitTA_Data[unit].Add(double.Parse(
                                    m_cmnInfo._SystemConfigPage.UnitDataSet[unit].InDoorData_get(i + 1).TA_strval));
                            }
                            else
                            {
                                InUnitTA_Data[unit].Add(0);
                            }
                        }
                        else
                        {
                            InUnitTA_Data[unit].Add(0);
                        }
                    }
                    else
                    {
                        InUnitTA_Data[unit].Add(0);
                    }
                }
            }

            // Build UI lists for indoor units
            for (int i = 0; i < m_cmnInfo._InDoorData.InDoorUnitNo.Count; i++)
            {
                string i_temp = "";
                string b_temp = "";
                double b_data = 0;
                string ta_temp = "";
                double ta_data = 0;

                // Unchecked units keep the empty strings and get a transparent brush from
                // BarBrush, so their row stays blank.
                if (m_cmnInfo._InDoorData.InDoorUnitCheckBox[i].IsChecked == true)
                {
                    int u = 0;
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].InDoorData_get(i + 1).No != null)
                        u = (int)m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].InDoorData_get(i + 1).No;

                    // D3 pads to three digits, so unit number 7 becomes No.007; a null No shows as
                    // No.000.
                    i_temp = "No." + u.ToString("D3");
                    b_data = InUnitCapa_Data[SelectID][i];
                    b_temp = b_data.ToString("F1") + "%";

                    ta_data = InUnitTA_Data[SelectID][i];
                    ta_temp = ta_data.ToString("F1");
                }

                InUnitNo.Add(new Label()
                {
                    Content = i_temp,
                    Width = 45,
                    Height = 18,
                    Padding = new Thickness(2, 0, 2, 0),
                    HorizontalAlignment = HorizontalAlignment.Right,
                    VerticalContentAlignment = VerticalAlignment.Center,
                    HorizontalContentAlignment = HorizontalAlignment.Right
                });
                InUnitNum.Children.Add(InUnitNo[i]);

                InUnitCapa_Label.Add(new Label()
                {
                    Content = b_temp,
                    BorderBrush = Brushes.Black,
                    BorderThickness = new Thickness(1, 0, 1, 1),
                    Width = 50,
                    Height = 18,
                    Padding = new Thickness(2, 0, 2, 0),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalContentAlignment = VerticalAlignment.Center,
                    HorizontalContentAlignment = HorizontalAlignment.Right
                });
                Capa_Data.Children.Add(InUnitCapa_Label[i]);

                // Each bar sits in a Grid with a right-edge Border, so the graph keeps its right
                // line whatever the bar width. Widths come later from ActualWidth in the
                // SizeChanged handlers and DataChange.
                Grid l_c = new Grid();
                CapaBar.Add(new Rectangle()
                {
                    Fill = BarBrush(i),
                    Height = 16,
                    Margin = new Thickness(0, 1, 0, 1),
                    HorizontalAlignment = HorizontalAlignment.Left
                });
                l_c.Children.Add(CapaBar[i]);
                l_c.Children.Add(new Border()
                {
                    BorderBrush = Brushes.Black,
                    BorderThickness = new Thickness(0, 0, 1, 0)
                });
                L_Graph.Children.Add(l_c);

                InUnitTA_Label.Add(new Label()
                {
                    BorderBrush = Brushes.Black,
                    BorderThickness = new Thickness(1, 0, 1, 1),
                    Width = 90,
                    Height = 18,
                    Padding = new Thickness(2, 0, 2, 0),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalContentAlignment = VerticalAlignment.Center,
                    HorizontalContentAlignment = HorizontalAlignment.Right
                });
                TA_Data.Children.Add(InUnitTA_Label[i]);

                InUnitTA_Text.Add(new TextBox() { Text = ta_temp });
                // The handler is attached after the initial Text is set, so it does not fire while
                // the row lists are still being filled. This matters because TextChanged indexes
                // every row.
                InUnitTA_Text[i].TextChanged += TextChanged;
                InUnitTA_Label[i].Content = InUnitTA_Text[i].Text;

                Grid r_c = new Grid();
                TABar.Add(new Rectangle()
                {
                    Fill = BarBrush(i),
                    Height = 16,
                    Margin = new Thickness(0, 1, 0, 1),
                    HorizontalAlignment = HorizontalAlignment.Left
                });
                r_c.Children.Add(TABar[i]);
                r_c.Children.Add(new Border()
                {
                    BorderBrush = Brushes.Black,
                    BorderThickness = new Thickness(0, 0, 1, 0)
                });
                R_Graph.Children.Add(r_c);
            }

            // Short date (culture format "d") followed by 24-hour time.
            TimeTextBox.Text =
                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].Time.ToString("d") + " " +
                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].Time.ToString("HH:mm:ss");

            // Maximum is set before Value because the slider coerces Value into its range. Value
            // then takes the history bar's position.
            RecordNoTextBox.Text = (TimeSlider.Value + 1).ToString("F0");
            TimeSlider.Maximum = m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1;
            TimeSlider.Value = m_cmnInfo._HistoryBar.TimeSlider.Value;

            // Temperature labels
            if (m_cmnInfo.temperatureUnit == 0)
            {
                TAScale_1.Content = "16 to 32C";
                TAScale_2.Content = "-5 to 35C";
            }
            else
            {
                TAScale_1.Content = "60.8 to 89.6F";
                TAScale_2.Content = "23 to 95F";
            }

            // Only FileReference mode refreshes the record here and keeps the record slider. In
            // other modes the slider panel is collapsed.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
            {
                TimeSlider_ValueChanged(null, null);
            }
            else
            {
                SliderStackPanel.Visibility = Visibility.Collapsed;
            }

            f_InDoorCompression2GraphViewing = true;
        }

        /// <summary>
        /// Sets F_InDoorGraph1 and enables the indoor-data page's OK button only when
        /// F_InDoorGraph2 is also true. It then clears the viewing flag and sets the main window's
        /// f_InDoorData.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            m_cmnInfo._InDoorData.F_InDoorGraph1 = true;
            if (m_cmnInfo._InDoorData.F_InDoorGraph1 && m_cmnInfo._InDoorData.F_InDoorGraph2)
                m_cmnInfo._InDoorData.OK_BTN.IsEnabled = true;

            f_InDoorCompression2GraphViewing = false;
            m_cmnInfo._MainLinkToolUvWindow.f_InDoorData = true;
        }

        private void L_Graph_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Capa bars use 120 as full width. With L_Graph 300 wide, a label of 79.1% gives 300 *
            // 79.1 / 120 = 197.75. Values are re-read from the label text with the % sign removed,
            // and negatives are clamped to 0.
            for (int i = 0; i < CapaBar.Count; i++)
            {
                // Only checked rows hold a number in their label; unchecked labels are empty and
                // are skipped here.
                if (m_cmnInfo._InDoorData.InDoorUnitCheckBox[i].IsChecked == true)
                {
                    double capa = double.Parse(InUnitCapa_Label[i].Content.ToString().Replace("%", ""));
                    capa = capa < 0 ? 0 : capa;
                    CapaBar[i].Width = L_Graph.ActualWidth * capa / 120;
                }
            }
            L_Scale.Width = L_Graph.ActualWidth;

            // The TA scale margin follows the left graph's width plus a fixed 107.
            TAScaleMargin.Width = 100 + L_Scale.Width + 5 + 2;
        }

        private void R_Graph_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // TAScale_Checked resizes every checked TA bar against the new R_Graph width.
            TAScale_Checked(null, null);
            R_Scale.Width = R_Graph.ActualWidth;
        }

        /// <summary>
        /// Sets the eight tick labels and the [tmin, tmax] range for the current temperature unit
        /// and scale choice, then resizes the TA bars. The Celsius ranges are 16 to 32 with ticks
        /// every 2, or -5 to 35 with ticks every 5.
        /// </summary>
        private void TAScale_Checked(object sender, RoutedEventArgs e)
        {
            // default: C16-32
            double tmin_dummy = 16;
            double tmax_dummy = 32;

            // TA_8 and TAScale_1 are null-checked because this handler can run while the XAML is
            // still loading, before the named elements exist. A non-null TA_8 is taken to mean all
            // eight tick labels exist.
            if (TA_8 != null)
            {
                TA_1.Content = (18).ToString("F0");
                TA_2.Content = (20).ToString("F0");
                TA_3.Content = (22).ToString("F0");
                TA_4.Content = (24).ToString("F0");
                TA_5.Content = (26).ToString("F0");
                TA_6.Content = (28).ToString("F0");
                TA_7.Content = (30).ToString("F0");
                TA_8.Content = (32).ToString("F0");
            }

            if (m_cmnInfo.temperatureUnit == 0)
            {
                if (TAScale_1 != null && TAScale_1.IsChecked == true)
                {
                    tmin_dummy = 16;
                    tmax_dummy = 32;

                    if (TA_8 != null)
                    {
                        TA_1.Content = (18).ToString("F0");
                        TA_2.Content = (20).ToString("F0");
                        TA_3.Content = (22).ToString("F0");
                        TA_4.Content = (24).ToString("F0");
                        TA_5.Content = (26).ToString("F0");
                        TA_6.Content = (28).ToString("F0");
                        TA_7.Content = (30).ToString("F0");
                        TA_8.Content = (32).ToString("F0");
                    }
                }
                else
                {
                    tmin_dummy = -5;
                    tmax_dummy = 35;
                    if (TA_8 != null)
                    {
                        TA_1.Content = (0).ToString("F0");
                        TA_2.Content = (5).ToString("F0");
                        TA_3.Content = (10).ToString("F0");
                        TA_4.Content = (15).ToString("F0");
                        TA_5.Content = (20).ToString("F0");
                        TA_6.Content = (25).ToString("F0");
                        TA_7.Content = (30).ToString("F0");
                        TA_8.Content = (35).ToString("F0");
                    }
                }
            }
            else
            {
                if (TAScale_1 != null && TAScale_1.IsChecked == true)
                {
                    tmin_dummy = 60.8;
                    tmax_dummy = 89.6;

                    if (TA_8 != null)
                    {
                        TA_1.Content = (64.4).ToString("F1");
                        TA_2.Content = (68.0).ToString("F1");
                        TA_3.Content = (71.6).ToString("F1");
                        TA_4.Content = (75.2).ToString("F1");
                        TA_5.Content = (78.8).ToString("F1");
                        TA_6.Content = (82.4).ToString("F1");
                        TA_7.Content = (86.0).ToString("F1");
                        TA_8.Content = (89.6).ToString("F1");
                    }
                }
                else
                {
                    tmin_dummy = 23;
                    tmax_dummy = 95;
                    if (TA_8 != null)
                    {
                        TA_1.Content = (32.0).ToString("F1");
                        TA_2.Content = (41.0).ToString("F1");
                        TA_3.Content = (50.0).ToString("F1");
                        TA_4.Content = (59.0).ToString("F1");
                        TA_5.Content = (68.0).ToString("F1");
                        TA_6.Content = (77.0).ToString("F1");
                        TA_7.Content = (86.0).ToString("F1");
                        TA_8.Content = (95.0).ToString("F1");
                    }
                }
            }

            // The range maps onto 8/9 of R_Graph, one ninth per tick step, and values above tmax
            // are capped at 8/9. Example: width 270, the 16 to 32 scale and TA 24 give 270 * (24 -
            // 16) * 8 / 16 / 9 = 120, the fourth tick. Values at or below tmin, and label text
            // that does not parse such as the sensor messages, give width 0.
            for (int i = 0; i < TABar.Count; i++)
            {
                if (m_cmnInfo._InDoorData.InDoorUnitCheckBox[i].IsChecked == true)
                {
                    double dummy = 0;
                    if (double.TryParse(InUnitTA_Label[i].Content.ToString(), out dummy))
                    {
                        if (tmin_dummy < dummy && dummy <= tmax_dummy)
                            TABar[i].Width = R_Graph.ActualWidth * (dummy - tmin_dummy) * 8 / (tmax_dummy - tmin_dummy) / 9;
                        else if (tmax_dummy < dummy)
                            TABar[i].Width = R_Graph.ActualWidth * 8 / 9;
                        else
                            TABar[i].Width = 0;
                    }
                    else
                    {
                        TABar[i].Width = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Checked units cycle through eight colors by index mod 8, so index 8 repeats DarkBlue;
        /// unchecked units get Transparent.
        /// </summary>
        private Brush BarBrush(int i)
        {
            Brush Bar_Brush = Brushes.Transparent;

            if (m_cmnInfo._InDoorData.InDoorUnitCheckBox[i].IsChecked == true)
            {
                if (i % 8 == 0) Bar_Brush = Brushes.DarkBlue;
                else if (i % 8 == 1) Bar_Brush = Brushes.DodgerBlue;
                else if (i % 8 == 2) Bar_Brush = Brushes.DeepSkyBlue;
                else if (i % 8 == 3) Bar_Brush = Brushes.PowderBlue;
                else if (i % 8 == 4) Bar_Brush = Brushes.MediumTurquoise;
                else if (i % 8 == 5) Bar_Brush = Brushes.SteelBlue;
                else if (i % 8 == 6) Bar_Brush = Brushes.SeaGreen;
                else if (i % 8 == 7) Bar_Brush = Brushes.DarkSlateGray;
            }

            return Bar_Brush;
        }

        private void TimeBottunUpDown(object sender, RoutedEventArgs e)
        {
            if (sender == TimeDown) TimeSlider.Value--;
            if (sender == TimeUp) TimeSlider.Value++;
        }

        /// <summary>
        /// Selects a record: it clamps the slider to the last UnitDataSet index, stores the value
        /// in SelectedId and shows it 1-based. It shows the elapsed time since the first record and
        /// the record's timestamp, then pushes the position to the history bar slider. Finally it
        /// calls TimeSlider_Changed on the system config page and redraws through DataChange. It is
        /// also called with null arguments to force a refresh.
        /// </summary>
        private void TimeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            int count = m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1;
            if (TimeSlider.Value > count) TimeSlider.Value = count;

            // SelectedId is what the constructor and TA_CF_Change read as the current record.
            m_cmnInfo._SystemConfigPage.SelectedId = (int)TimeSlider.Value;

            RecordNoTextBox.Text = (TimeSlider.Value + 1).ToString("F0");

            TimeSpan passedtime =
                m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time -
                m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time;

            // Hours are not wrapped at 24, so 27 h 5 min after the first record shows as 27:05.
            PassedTimeTextBox.Text = ((int)passedtime.TotalHours).ToString("D2") + passedtime.ToString(@"\:mm");

            TimeTextBox.Text =
                m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("d") + " " +
                m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("HH:mm:ss");

            // Keeps the history bar slider on the same record before TimeSlider_Changed runs.
            m_cmnInfo._HistoryBar.TimeSlider.Value = TimeSlider.Value;
            m_cmnInfo._SystemConfigPage.TimeSlider_Changed();

            DataChange(m_cmnInfo._SystemConfigPage.SelectedId);
        }

        /// <summary>
        /// Draws record 0 whatever the slider position.
        /// </summary>
        public void SetPlotCOM()
        {
            DataChange(0);
        }

        /// <summary>
        /// Rewrites every row for record SelectID from the precomputed lists, so SelectID must be a
        /// valid UnitDataSet index. Unchecked units get empty text and zero values, which shrinks
        /// their bars to 0. Unlike TAScale_Checked, this reads TAScale_1 without a null check, so
        /// the named controls must already exist.
        /// </summary>
        public void DataChange(int SelectID)
        {
            for (int i = 0; i < m_cmnInfo._InDoorData.InDoorUnitNo.Count; i++)
            {
                string b_temp = "";
                double b_data = 0;

                string ta_temp = "";
                double ta_data = 0;

                if (m_cmnInfo._InDoorData.InDoorUnitCheckBox[i].IsChecked == true)
                {
                    b_data = InUnitCapa_Data[SelectID][i];
                    b_temp = b_data.ToString("F1") + "%";

                    ta_data = InUnitTA_Data[SelectID][i];
                    ta_temp = ta_data.ToString("F1");
                }

                // The label keeps a negative Capa. Only the bar width is clamped to 0, using the
                // same 120 full scale as L_Graph_SizeChanged.
                InUnitCapa_Label[i].Content = b_temp;
                b_data = b_data < 0 ? 0 : b_data;
                CapaBar[i].Width = L_Graph.ActualWidth * b_data / 120;

                // This is the same range table as TAScale_Checked, and the two must match or the
                // bars would change size when the scale is toggled.
                double tmin_dummy, tmax_dummy;
                if (m_cmnInfo.temperatureUnit == 0)
                {
                    if (TAScale_1.IsChecked == true)
                    {
                        tmin_dummy = 16;
                        tmax_dummy = 32;
                    }
                    else
                    {
                        tmin_dummy = -5;
                        tmax_dummy = 35;
                    }
                }
                else
                {
                    if (TAScale_1.IsChecked == true)
                    {
                        tmin_dummy = 60.8;
                        tmax_dummy = 89.6;
                    }
                    else
                    {
                        tmin_dummy = 23;
                        tmax_dummy = 95;
                    }
                }

                if (tmin_dummy < ta_data && ta_data <= tmax_dummy)
                    TABar[i].Width = R_Graph.ActualWidth * (ta_data - tmin_dummy) * 8 / (tmax_dummy - tmin_dummy) / 9;
                else if (ta_data > tmax_dummy)
                    TABar[i].Width = R_Graph.ActualWidth * 8 / 9;
                else
                    TABar[i].Width = 0;

                // For valid data, TAtemp 0 and 255 replace the number with the NoSensor or
                // SonsorError resource text through a one-way binding, left-aligned and with no
                // bar. Assigning Text directly in the other branches replaces any such binding
                // left over from an earlier record.
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].InDoorData_get(i + 1).IsValid == true)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].InDoorData_get(i + 1).TAtemp != null
                        && (int)m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].InDoorData_get(i + 1).TAtemp == 0)
                    {
                        Binding ratio = new Binding
                        {
                            Source = ResourceService.Current,
                            Mode = BindingMode.OneWay,
                            Path = new PropertyPath("Resources.NoSensor")
                        };
                        InUnitTA_Text[i].SetBinding(TextBox.TextProperty, ratio);
                        InUnitTA_Label[i].HorizontalContentAlignment = HorizontalAlignment.Left;
                        TABar[i].Width = 0;
                    }
                    else if (m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].InDoorData_get(i + 1).TAtemp != null
                             && (int)m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].InDoorData_get(i + 1).TAtemp == 255)
                    {
                        Binding ratio = new Binding
                        {
                            Source = ResourceService.Current,
                            Mode = BindingMode.OneWay,
                            Path = new PropertyPath("Resources.SonsorError")
                        };
                        InUnitTA_Text[i].SetBinding(TextBox.TextProperty, ratio);
                        InUnitTA_Label[i].HorizontalContentAlignment = HorizontalAlignment.Left;
                        TABar[i].Width = 0;
                    }
                    else
                    {
                        InUnitTA_Text[i].Text = ta_temp;
                        InUnitTA_Label[i].HorizontalContentAlignment = HorizontalAlignment.Right;
                    }
                }
                else
                {
                    InUnitTA_Text[i].Text = "";
                    TABar[i].Width = 0;
                }

                // Copies the final text, bound or assigned, into the visible label; TextChanged
                // does the same for later changes.
                InUnitTA_Label[i].Content = InUnitTA_Text[i].Text;
            }
        }

        /// <summary>
        /// Re-reads every TA value from the current TA strings, using the same rules as the
        /// constructor, then relabels the scale choices and redraws. Only TA is re-read;
        /// InUnitCapa_Data keeps its constructor values.
        /// </summary>
        public void TA_CF_Change()
        {
            int SelectID = m_cmnInfo._SystemConfigPage.SelectedId;

            for (int unit = 0; unit < InUnitTA_Data.Count; unit++)
            {
                for (int i = 0; i < InUnitTA_Data[unit].Count; i++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[unit].InDoorData_get(i + 1).TA_strval != "")
                    {
                        if (m_cmnInfo._SystemConfigPage.UnitDataSet[unit].InDoorData_get(i + 1).TAtemp != 0)
                        {
                            if (m_cmnInfo._SystemConfigPage.UnitDataSet[unit].InDoorData_get(i + 1).TAtemp != 255)
                            {
                                InUnitTA_Data[unit][i] = double.Parse(
                                    m_cmnInfo._SystemConfigPage.UnitDataSet[unit].InDoorData_get(i + 1).TA_strval);
                            }
                            else
                            {
                                InUnitTA_Data[unit][i] = 0;
                            }
                        }
                        else
                        {
                            InUnitTA_Data[unit][i] = 0;
                        }
                    }
                    else
                    {
                        InUnitTA_Data[unit][i] = 0;
                    }
                }
            }

            // Content receives the raw double rather than an F1 string. R_Graph_SizeChanged sizes
            // the bars from it, and DataChange reformats it when TimeSlider_ValueChanged runs
            // below.
            for (int i = 0; i < InUnitTA_Label.Count; i++)
            {
                InUnitTA_Label[i].Content = InUnitTA_Data[SelectID][i];
            }

            if (m_cmnInfo.temperatureUnit == 0)
            {
                TAScale_1.Content = "16 to 32C";
                TAScale_2.Content = "-5 to 35C";
            }
            else
            {
                TAScale_1.Content = "60.8 to 89.6F";
                TAScale_2.Content = "23 to 95F";
            }

            R_Graph_SizeChanged(null, null);
            TimeBottunUpDown(null, null);
            TimeSlider_ValueChanged(null, null);
        }

        /// <summary>
        /// Copies every TextBox's text into its label, not just the sender's, so a resource binding
        /// update also shows in the label.
        /// </summary>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            for (int i = 0; i < m_cmnInfo._InDoorData.InDoorUnitNo.Count; i++)
            {
                InUnitTA_Label[i].Content = InUnitTA_Text[i].Text;
            }
        }

        /// <summary>
        /// Cool-mode factor from TC1 - TCJ in one-degree bands: 1.0 below 6, falling to 0.3 at 20
        /// and above. For example, 12.5 falls in [12, 13) and gives 0.85. NaN matches no band and
        /// keeps 1.0.
        /// </summary>
        private double CoolModeHosei(double value)
        {
            double hosei = 1.0;

            if (value < 5) hosei = 1.0;
            else if (5 <= value && value < 6) hosei = 1.0;
            else if (6 <= value && value < 7) hosei = 0.98;
            else if (7 <= value && value < 8) hosei = 0.96;
            else if (8 <= value && value < 9) hosei = 0.94;
            else if (9 <= value && value < 10) hosei = 0.92;
            else if (10 <= value && value < 11) hosei = 0.9;
            else if (11 <= value && value < 12) hosei = 0.87;
            else if (12 <= value && value < 13) hosei = 0.85;
            else if (13 <= value && value < 14) hosei = 0.82;
            else if (14 <= value && value < 15) hosei = 0.8;
            else if (15 <= value && value < 16) hosei = 0.75;
            else if (16 <= value && value < 17) hosei = 0.7;
            else if (17 <= value && value < 18) hosei = 0.6;
            else if (18 <= value && value < 19) hosei = 0.5;
            else if (19 <= value && value < 20) hosei = 0.4;
            else if (20 <= value) hosei = 0.3;

            return hosei;
        }

        /// <summary>
        /// Heat-mode factor from TG minus TCJ or TC2: 1.0 below 9, one-degree bands up to 16, then
        /// two-degree bands from 16 to 30, and 0.3 at 30 and above. For example, 17 falls in [16,
        /// 18) and gives 0.7, and 10 gives 0.95.
        /// </summary>
        private double HeatModeHosei(double value)
        {
            double hosei = 1.0;

            if (value < 8) hosei = 1.0;
            else if (8 <= value && value < 9) hosei = 1.0;
            else if (9 <= value && value < 10) hosei = 0.96;
            else if (10 <= value && value < 11) hosei = 0.95;
            else if (11 <= value && value < 12) hosei = 0.92;
            else if (12 <= value && value < 13) hosei = 0.88;
            else if (13 <= value && value < 14) hosei = 0.84;
            else if (14 <= value && value < 15) hosei = 0.8;
            else if (15 <= value && value < 16) hosei = 0.75;
            else if (16 <= value && value < 18) hosei = 0.7;
            else if (18 <= value && value < 20) hosei = 0.65;
            else if (20 <= value && value < 22) hosei = 0.6;
            else if (22 <= value && value < 24) hosei = 0.54;
            else if (24 <= value && value < 26) hosei = 0.48;
            else if (26 <= value && value < 28) hosei = 0.42;
            else if (28 <= value && value < 30) hosei = 0.36;
            else if (30 <= value) hosei = 0.3;

            return hosei;
        }
    }
}

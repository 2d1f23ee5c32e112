/*
 * A floating time bar that steps through the recorded history shown in several graph windows. Its
 * slider position is the record index: each move writes it into the shared CmnInfo singleton as
 * SelectedId, mirrors it onto the main history bar's slider, and makes every open graph re-plot
 * around that record before the system config page is told. On opening, the menu check flag of
 * each open graph is set, and on closing these flags and each graph's G_His flag are cleared. The
 * Max and Min menu items behave like a radio pair that jumps the slider to the record each graph
 * reports. Printing screen-captures a graph window whose G_His flag is set and sends that image to
 * the printer.
 */
using OxyPlot;
using OxyPlot.Wpf;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Threading;

namespace LinkToolUv
{
    /// <summary>
    /// HistoryBar_Graph.xaml の相互作用ロジック
    /// </summary>
    public partial class HistoryBar_Graph : System.Windows.Window
    {
        /// <summary>
        /// Win32 PostMessage, used only by Border_MouseDown to queue a message to this window's own
        /// handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool PostMessage(
            IntPtr hWnd,
            uint Msg,
            IntPtr wParam,
            IntPtr lParam);

        /// <summary>
        /// Shared state hub: graph windows, the record list and the main history bar are all
        /// reached through this one instance.
        /// </summary>
        readonly CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        public HistoryBar_Graph()
        {
            // Generated controls must exist before they are touched below.
            InitializeComponent();
            // ウィンドウサイズをコンテンツに合わせる
            this.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;

            // Each graph whose static viewing flag is set gets its menu check flag raised while
            // this bar is open; Window_Closed lowers the same flags.
            if (OutDoorWindowGraph.f_OutDoorGraphViewing == true)
            {
                m_cmnInfo._OutDoorGraph.f_MenuCheck = true;
            }
            if (InDoorCycleDataGraph.f_InDoorCycleDataGraphViewing == true)
            {
                m_cmnInfo._InDoorCycleDataGraph.f_MenuCheck = true;
            }
            if (InDoorControlDataGraph.f_InDoorControlDataGraphViewing == true)
            {
                m_cmnInfo._InDoorControlDataGraph.f_MenuCheck = true;
            }
            if (InDoorCompression1Graph.f_InDoorCompression1GraphViewing == true)
            {
                m_cmnInfo._InDoorCompression1Graph.f_MenuCheck = true;
            }
            if (InDoorHwmGraph.f_InDoorHwmGraphGraphViewing == true)
            {
                m_cmnInfo._InDoorHwmGraph.f_MenuCheck = true;
            }
            m_cmnInfo._HistoryBar_Graph = this;

            // Reads UnitDataSet[0], so at least one record must be loaded before this window is
            // built.
            this.TimeTextBox_Graph.Text = m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time.ToString("d") + " "
                + m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time.ToString("HH:mm:ss");
            // The record number is shown 1-based: slider value 0 displays as "1".
            this.RecordNoTextBox_Graph.Text = (this.TimeSlider_Graph.Value + 1).ToString("F0");
            // The slider runs over indices 0 to Count - 1; with 50 records the maximum is 49.
            this.TimeSlider_Graph.Maximum = m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1;
            // Starts at the main history bar's position so both bars agree from the outset.
            this.TimeSlider_Graph.Value = this.m_cmnInfo._HistoryBar.TimeSlider.Value;
            // Called directly so the text boxes, SelectedId and open graphs all reflect the
            // starting position.
            TimeSlider_ValueChanged(null, null);
        }

        /// <summary>
        /// Shared click handler for both step buttons, told apart by the sender; each click moves
        /// one record.
        /// </summary>
        private void TimeBottunUpDown(object sender, System.Windows.RoutedEventArgs e)
        {
            if (sender == TimeDown_Graph)
            {
                this.TimeSlider_Graph.Value--;
            }

            if (sender == TimeUp_Graph)
            {
                this.TimeSlider_Graph.Value++;
            }
        }

        /// <summary>
        /// Central update, run on slider moves and called directly with null arguments by the
        /// constructor and Window_Closed, so it must not use sender or e.
        /// </summary>
        public void TimeSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Highest valid record index; the clamp below keeps SelectedId inside UnitDataSet.
            int limit = m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1;

            if (this.TimeSlider_Graph.Value > limit)
            {
                this.TimeSlider_Graph.Value = limit;
            }

            // Truncated to int because SelectedId indexes UnitDataSet directly.
            m_cmnInfo._SystemConfigPage.SelectedId = (int)this.TimeSlider_Graph.Value;

            this.RecordNoTextBox_Graph.Text = (this.TimeSlider_Graph.Value + 1).ToString("F0");

            // Elapsed time from the first record to the selected one; the outdoor graph gets it in
            // minutes, the text box as hours:minutes.
            TimeSpan span = m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time
                - m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time;

            // Hours come from TotalHours so they go past 24: a span of 1 day 3 h 5 min gives 27
            // and ":05", shown as "27:05".
            this.PassedTimeTextBox_Graph.Text = ((int)span.TotalHours).ToString("00") + span.ToString("\\:mm");
            this.TimeTextBox_Graph.Text = m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("d") + " "
                + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("HH:mm:ss");
            // Keeps the main history bar in step with this one.
            m_cmnInfo._HistoryBar.TimeSlider.Value = this.TimeSlider_Graph.Value;

            int dummy;
            // The outdoor graph is positioned by elapsed minutes and not by record index; a span
            // of 2 h 30 min sets X_SearchSpan to 150.
            if (OutDoorWindowGraph.f_OutDoorGraphViewing == true)
            {
                m_cmnInfo._OutDoorGraph.X_SearchSpan = span.TotalMinutes;
                m_cmnInfo._OutDoorGraph.Plot_DataSearch();
            }
            if (InDoorCycleDataGraph.f_InDoorCycleDataGraphViewing == true)
            {
                // Scales SelectedId by (Count - 1) / (Count - 1); with 101 records and SelectedId
                // 40 this is 100 * 40 / 100 = 40. Math.Max keeps the divisor at least 1, so a
                // single record gives 0 * 0 / 1 = 0 instead of dividing by zero.
                dummy = (m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1) * m_cmnInfo._SystemConfigPage.SelectedId
                    / Math.Max(m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1, 1);

                // The indoor graphs are given a record index before being asked to re-plot.
                m_cmnInfo._InDoorCycleDataGraph.X_Search = dummy;
                m_cmnInfo._InDoorCycleDataGraph.Plot_DataSearch();
            }
            if (InDoorControlDataGraph.f_InDoorControlDataGraphViewing == true)
            {
                dummy = (m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1) * m_cmnInfo._SystemConfigPage.SelectedId
                    / Math.Max(m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1, 1);

                m_cmnInfo._InDoorControlDataGraph.X_Search = dummy;
                m_cmnInfo._InDoorControlDataGraph.Plot_DataSearch();
            }
            if (InDoorCompression1Graph.f_InDoorCompression1GraphViewing == true)
            {
                dummy = (m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1) * m_cmnInfo._SystemConfigPage.SelectedId
                    / Math.Max(m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1, 1);

                m_cmnInfo._InDoorCompression1Graph.X_Search = dummy;
                m_cmnInfo._InDoorCompression1Graph.Plot_DataSearch();
            }
            if (InDoorHwmGraph.f_InDoorHwmGraphGraphViewing == true)
            {
                dummy = (m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1) * m_cmnInfo._SystemConfigPage.SelectedId
                    / Math.Max(m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1, 1);

                m_cmnInfo._InDoorHwmGraph.X_Search = dummy;
                m_cmnInfo._InDoorHwmGraph.Plot_DataSearch();
            }
            // Runs last, after every open graph has been updated for the new SelectedId.
            m_cmnInfo._SystemConfigPage.TimeSlider_Changed();
        }

        /// <summary>
        /// Posting WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat a press on the border as a
        /// press on the title bar, so dragging it moves the window.
        /// </summary>
        private void Border_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            IntPtr hWnd = new WindowInteropHelper(this).Handle;
            const uint WM_NCLBUTTONDOWN = 0xA1;
            IntPtr HTCAPTION = 2;
            IntPtr NULL = 0;
            PostMessage(hWnd, WM_NCLBUTTONDOWN, HTCAPTION, NULL);
        }

        /// <summary>
        /// Undoes what opening set up: first the history flag on every existing graph, then the
        /// menu check flags on the graphs still being viewed.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Null-checked because a graph window may never have been created; the later
            // viewing-flag blocks do not check for null.
            if (m_cmnInfo._OutDoorGraph != null)
            {
                if (m_cmnInfo._OutDoorGraph.G_His == true)
                {
                    m_cmnInfo._OutDoorGraph.G_His = false;
                }
            }
            if (m_cmnInfo._InDoorCycleDataGraph != null)
            {
                if (m_cmnInfo._InDoorCycleDataGraph.G_His == true)
                {
                    m_cmnInfo._InDoorCycleDataGraph.G_His = false;
                }
            }
            if (m_cmnInfo._InDoorControlDataGraph != null)
            {
                if (m_cmnInfo._InDoorControlDataGraph.G_His == true)
                {
                    m_cmnInfo._InDoorControlDataGraph.G_His = false;
                }
            }
            if (m_cmnInfo._InDoorCompression1Graph != null)
            {
                if (m_cmnInfo._InDoorCompression1Graph.G_His == true)
                {
                    m_cmnInfo._InDoorCompression1Graph.G_His = false;
                }
            }
            if (m_cmnInfo._InDoorHwmGraph != null)
            {
                if (m_cmnInfo._InDoorHwmGraph.G_His == true)
                {
                    m_cmnInfo._InDoorHwmGraph.G_His = false;
                }
            }
            if (OutDoorWindowGraph.f_OutDoorGraphViewing == true)
            {
                m_cmnInfo._OutDoorGraph.f_MenuCheck = false;
            }
            if (InDoorCycleDataGraph.f_InDoorCycleDataGraphViewing == true)
            {
                m_cmnInfo._InDoorCycleDataGraph.f_MenuCheck = false;
            }
            if (InDoorControlDataGraph.f_InDoorControlDataGraphViewing == true)
            {
                m_cmnInfo._InDoorControlDataGraph.f_MenuCheck = false;
            }
            if (InDoorCompression1Graph.f_InDoorCompression1GraphViewing == true)
            {
                m_cmnInfo._InDoorCompression1Graph.f_MenuCheck = false;
            }
            if (InDoorHwmGraph.f_InDoorHwmGraphGraphViewing == true)
            {
                m_cmnInfo._InDoorHwmGraph.f_MenuCheck = false;
            }
            // Runs the update after the flags are cleared, so the graphs re-plot with history mode
            // off.
            TimeSlider_ValueChanged(null, null);
        }

        /// <summary>
        /// Jumps the slider to the record reported by the graphs. If none has G_His set, temp stays
        /// at the current value and the slider does not move.
        /// </summary>
        private void Menu_Max_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            double temp = this.TimeSlider_Graph.Value;

            // The check guards against running while the XAML is still loading, before Menu_Min
            // has been created.
            if (this.Menu_Min != null)
            {
                if (this.Menu_Min.IsChecked == true)
                {
                    // Unchecking the partner fires Menu_Min_Unchecked; it sees Menu_Max already
                    // checked and leaves it alone.
                    this.Menu_Min.IsChecked = false;
                }
            }

            // Each graph with G_His set overwrites temp, so when several are in history mode the
            // last one in this order, the Hwm graph, decides the position.
            if (m_cmnInfo._OutDoorGraph != null)
            {
                if (m_cmnInfo._OutDoorGraph.G_His == true)
                {
                    temp = m_cmnInfo._OutDoorGraph.Plot_Value_MaxMinSearch();
                }
            }
            if (m_cmnInfo._InDoorCycleDataGraph != null)
            {
                if (m_cmnInfo._InDoorCycleDataGraph.G_His == true)
                {
                    temp = m_cmnInfo._InDoorCycleDataGraph.Plot_Value_MaxMinSearch();
                }
            }
            if (m_cmnInfo._InDoorControlDataGraph != null)
            {
                if (m_cmnInfo._InDoorControlDataGraph.G_His == true)
                {
                    temp = m_cmnInfo._InDoorControlDataGraph.Plot_Value_MaxMinSearch();
                }
            }
            if (m_cmnInfo._InDoorCompression1Graph != null)
            {
                if (m_cmnInfo._InDoorCompression1Graph.G_His == true)
                {
                    temp = m_cmnInfo._InDoorCompression1Graph.Plot_Value_MaxMinSearch();
                }
            }
            if (m_cmnInfo._InDoorHwmGraph != null)
            {
                if (m_cmnInfo._InDoorHwmGraph.G_His == true)
                {
                    temp = m_cmnInfo._InDoorHwmGraph.Plot_Value_MaxMinSearch();
                }
            }
            // Setting Value raises the slider's change event when the handler is wired to it,
            // which runs the full update.
            this.TimeSlider_Graph.Value = temp;
        }

        /// <summary>
        /// Same sequence as Menu_Max_Checked, but temp starts at 0, so with no graph in history
        /// mode the slider goes to the first record. The same Plot_Value_MaxMinSearch call serves
        /// both menu items; this handler passes nothing that says which extreme is wanted.
        /// </summary>
        private void Menu_Min_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            double temp = 0;

            if (this.Menu_Max != null)
            {
                if (this.Menu_Max.IsChecked == true)
                {
                    this.Menu_Max.IsChecked = false;
                }
            }

            if (m_cmnInfo._OutDoorGraph != null)
            {
                if (m_cmnInfo._OutDoorGraph.G_His == true)
                {
                    temp = m_cmnInfo._OutDoorGraph.Plot_Value_MaxMinSearch();
                }
            }
            if (m_cmnInfo._InDoorCycleDataGraph != null)
            {
                if (m_cmnInfo._InDoorCycleDataGraph.G_His == true)
                {
                    temp = m_cmnInfo._InDoorCycleDataGraph.Plot_Value_MaxMinSearch();
                }
            }
            if (m_cmnInfo._InDoorControlDataGraph != null)
            {
                if (m_cmnInfo._InDoorControlDataGraph.G_His == true)
                {
                    temp = m_cmnInfo._InDoorControlDataGraph.Plot_Value_MaxMinSearch();
                }
            }
            if (m_cmnInfo._InDoorCompression1Graph != null)
            {
                if (m_cmnInfo._InDoorCompression1Graph.G_His == true)
                {
                    temp = m_cmnInfo._InDoorCompression1Graph.Plot_Value_MaxMinSearch();
                }
            }
            if (m_cmnInfo._InDoorHwmGraph != null)
            {
                if (m_cmnInfo._InDoorHwmGraph.G_His == true)
                {
                    temp = m_cmnInfo._InDoorHwmGraph.Plot_Value_MaxMinSearch();
                }
            }
            this.TimeSlider_Graph.Value = temp;
        }

        /// <summary>
        /// Re-checks Max when both items would end up unchecked, so one of the pair always stays
        /// selected; the re-check runs Menu_Max_Checked again and re-seeks.
        /// </summary>
        private void Menu_Max_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.Menu_Min != null)
            {
                if (this.Menu_Min.IsChecked == false)
                {
                    this.Menu_Max.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Mirror of Menu_Max_Unchecked, keeping Min selected when Max is not.
        /// </summary>
        private void Menu_Min_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.Menu_Max != null)
            {
                if (this.Menu_Max.IsChecked == false)
                {
                    this.Menu_Min.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Prints a screen capture of a graph window, so the order matters: hide overlapping
        /// controls, capture, print, then show them again.
        /// </summary>
        private void Menu_Print_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Hidden first so this bar does not appear in the captured screen region.
            m_cmnInfo._HistoryBar_Graph.Visibility = System.Windows.Visibility.Hidden;

            if (m_cmnInfo._OutDoorGraph != null)
            {
                if (m_cmnInfo._OutDoorGraph.G_His == true)
                {
                    // Max_Check_Count from the outdoor data is taken as the number of
                    // GraphDataListView entries whose buttons are hidden.
                    for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
                    {
                        m_cmnInfo._OutDoorGraph.GraphDataListView[i].CnangeButton.Visibility = System.Windows.Visibility.Hidden;
                    }
                }
            }
            var p = new System.Windows.Controls.PrintDialog();
            // Cancelling the dialog skips capture and printing, but the visibility restore below
            // still runs.
            if (p.ShowDialog() == true)
            {
                var size = p.PrintQueue.GetPrintCapabilities().PageImageableArea;
                double Image_width = 0, wide = 0, canvas_Width = 0, canvas_Height = 0;
                // Landscape swaps the axes compared with portrait: the image width comes from
                // ExtentHeight and the canvas width from the height values. In portrait, with
                // ExtentWidth 700 and OriginWidth 48, the image is 680 wide on a 748-wide canvas.
                if (p.PrintTicket.PageOrientation == System.Printing.PageOrientation.Landscape)
                {
                    Image_width = size.ExtentHeight - 20;
                    wide = size.ExtentWidth + size.OriginWidth;
                    canvas_Width = size.ExtentHeight + size.OriginHeight;
                }
                else
                {
                    Image_width = size.ExtentWidth - 20;
                    wide = size.ExtentHeight + size.OriginHeight;
                    canvas_Width = size.ExtentWidth + size.OriginWidth;
                }
                System.Windows.Point point = new System.Windows.Point();
                System.Windows.Rect rect = new System.Windows.Rect();
                System.Windows.Media.Imaging.BitmapSource bitmapSource = null;

                // Each graph in history mode is captured in turn into the same bitmapSource, so
                // only the last one captured is printed.
                if (m_cmnInfo._OutDoorGraph != null)
                {
                    if (m_cmnInfo._OutDoorGraph.G_His == true)
                    {
                        // The capture starts 20 units below the window's top-left corner, and the
                        // rect is cut by 30 in width and 60 in height.
                        point = m_cmnInfo._OutDoorGraph.PointToScreen(new System.Windows.Point(0, 20));
                        rect = new System.Windows.Rect(point.X, point.Y, m_cmnInfo._OutDoorGraph.ActualWidth - 30, m_cmnInfo._OutDoorGraph.ActualHeight - 60);
                        // Topmost is raised during the copy so no other window covers the graph's
                        // pixels on screen.
                        m_cmnInfo._OutDoorGraph.Topmost = true;
                        bitmapSource = CaptureScreen(rect);
                        m_cmnInfo._OutDoorGraph.Topmost = false;
                    }
                }

                if (m_cmnInfo._InDoorCycleDataGraph != null)
                {
                    if (m_cmnInfo._InDoorCycleDataGraph.G_His == true)
                    {
                        point = m_cmnInfo._InDoorCycleDataGraph.PointToScreen(new System.Windows.Point(0, 20));
                        rect = new System.Windows.Rect(point.X, point.Y, m_cmnInfo._InDoorCycleDataGraph.ActualWidth - 30, m_cmnInfo._InDoorCycleDataGraph.ActualHeight - 60);
                        m_cmnInfo._InDoorCycleDataGraph.Topmost = true;
                        bitmapSource = CaptureScreen(rect);
                        m_cmnInfo._InDoorCycleDataGraph.Topmost = false;
                    }
                }

                if (m_cmnInfo._InDoorControlDataGraph != null)
                {
                    if (m_cmnInfo._InDoorControlDataGraph.G_His == true)
                    {
                        point = m_cmnInfo._InDoorControlDataGraph.PointToScreen(new System.Windows.Point(0, 20));
                        rect = new System.Windows.Rect(point.X, point.Y, m_cmnInfo._InDoorControlDataGraph.ActualWidth - 30, m_cmnInfo._InDoorControlDataGraph.ActualHeight - 60);
                        m_cmnInfo._InDoorControlDataGraph.Topmost = true;
                        bitmapSource = CaptureScreen(rect);
                        m_cmnInfo._InDoorControlDataGraph.Topmost = false;
                    }
                }

                if (m_cmnInfo._InDoorCompression1Graph != null)
                {
                    if (m_cmnInfo._InDoorCompression1Graph.G_His == true)
                    {
                        point = m_cmnInfo._InDoorCompression1Graph.PointToScreen(new System.Windows.Point(0, 20));
                        rect = new System.Windows.Rect(point.X, point.Y, m_cmnInfo._InDoorCompression1Graph.ActualWidth - 30, m_cmnInfo._InDoorCompression1Graph.ActualHeight - 60);
                        m_cmnInfo._InDoorCompression1Graph.Topmost = true;
                        bitmapSource = CaptureScreen(rect);
                        m_cmnInfo._InDoorCompression1Graph.Topmost = false;
                    }
                }

                if (m_cmnInfo._InDoorHwmGraph != null)
                {
                    if (m_cmnInfo._InDoorHwmGraph.G_His == true)
                    {
                        point = m_cmnInfo._InDoorHwmGraph.PointToScreen(new System.Windows.Point(0, 20));
                        rect = new System.Windows.Rect(point.X, point.Y, m_cmnInfo._InDoorHwmGraph.ActualWidth - 30, m_cmnInfo._InDoorHwmGraph.ActualHeight - 60);
                        m_cmnInfo._InDoorHwmGraph.Topmost = true;
                        bitmapSource = CaptureScreen(rect);
                        m_cmnInfo._InDoorHwmGraph.Topmost = false;
                    }
                }

                // Nothing is printed if no graph was in history mode.
                if(bitmapSource != null)
                {
                    // Sized to the page's printable width minus 20, matching the canvas's 20-unit
                    // left margin.
                    var img = new System.Windows.Controls.Image
                    {
                        Width = Image_width,
                        Source = bitmapSource,
                        Stretch = System.Windows.Media.Stretch.UniformToFill,
                    };

                    var canvas = new System.Windows.Controls.Canvas
                    {
                        Margin = new System.Windows.Thickness(20, 20, 0, 0),
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                        Width = canvas_Width,
                        Height = wide,
                    };

                    canvas.Children.Add(img);

                    // The canvas is passed to PrintVisual directly, with no measure or arrange
                    // step beforehand.
                    p.PrintVisual(canvas, "Print");
                }
            }

            // Restores the buttons hidden before the capture, using the same G_His condition.
            if (m_cmnInfo._OutDoorGraph != null)
            {
                if (m_cmnInfo._OutDoorGraph.G_His == true)
                {
                    for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
                    {
                        m_cmnInfo._OutDoorGraph.GraphDataListView[i].CnangeButton.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }

            m_cmnInfo._HistoryBar_Graph.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Copies the given screen rectangle into a 32-bit GDI bitmap and converts it to a WPF
        /// BitmapSource for printing. The rect coordinates and size are truncated to int.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapSource CaptureScreen(System.Windows.Rect rect)
        {
            using (var bitmap = new Bitmap((int)rect.Width, (int)rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    // Copies from the rect's screen origin to the bitmap's top-left, so the bitmap
                    // holds exactly the rect's pixels.
                    graphics.CopyFromScreen((int)rect.X, (int)rect.Y, 0, 0, bitmap.Size);
                    // GetHbitmap creates a GDI bitmap handle that CreateBitmapSourceFromHBitmap
                    // reads before the using blocks dispose the GDI+ bitmap.
                    var handle = bitmap.GetHbitmap();
                    return System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                        handle,
                        IntPtr.Zero,
                        System.Windows.Int32Rect.Empty,
                        System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                }
            }
        }
    }
}

/*
 * Floating time bar for viewing history. Its slider picks an index into the system configuration
 * page's UnitDataSet and writes it to SelectedId. It then shows that record's time and asks the
 * page to redraw through TimeSlider_Changed. The bar places itself near the bottom centre of the
 * main window when loaded and whenever ResetHomePosition is called.
 */
using System.Windows;
using System.Windows.Input;

namespace LinkToolUv
{
    /// <summary>
    /// 履歴参照の時間指定バーです。選んだ記録をシステム構成画面に表示させます。
    /// </summary>
    public partial class HistoryBar : Window
    {
        readonly CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        public HistoryBar()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ResetHomePosition();
        }

        /// <summary>
        /// メイン画面の下部中央（ホームポジション）に戻します。
        /// </summary>
        public void ResetHomePosition()
        {
            Window main = m_cmnInfo._MainLinkToolUvWindow;
            if (main == null)
            {
                return;
            }
            // A maximized window still reports its restored Left and Top, so the work area is used
            // instead. Example: bounds at 100,50 with size 800x600 and a 400x60 bar give Left =
            // 100 + 200 = 300 and Top = 650 - 60 - 40 = 550.
            Rect bounds = (main.WindowState == WindowState.Maximized)
                ? SystemParameters.WorkArea
                : new Rect(main.Left, main.Top, main.ActualWidth, main.ActualHeight);
            Left = bounds.Left + (bounds.Width - ActualWidth) / 2;
            Top = bounds.Bottom - ActualHeight - 40;
        }

        private void TimeBottunUpDown(object sender, RoutedEventArgs e)
        {
            if (sender == TimeDown)
            {
                TimeSlider.Value--;
            }
            if (sender == TimeUp)
            {
                TimeSlider.Value++;
            }
        }

        private void TimeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ISystemConfigPage page = m_cmnInfo._SystemConfigPage;
            if (page == null || page.UnitDataSet == null || page.UnitDataSet.Count == 0)
            {
                return;
            }
            // The slider value is clamped to the last record: with 10 records, a value of 12
            // selects index 9.
            int id = (int)TimeSlider.Value;
            if (id >= page.UnitDataSet.Count)
            {
                id = page.UnitDataSet.Count - 1;
            }
            page.SelectedId = id;
            // The date uses the current culture's short date pattern, followed by the time in
            // 24-hour form.
            TimeTextBox.Text = page.UnitDataSet[id].Time.ToString("d") + " " + page.UnitDataSet[id].Time.ToString("HH:mm:ss");
            page.TimeSlider_Changed();
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }
    }
}

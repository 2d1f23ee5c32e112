// Stand-in for OxyPlot.Wpf's LineSeries element (OxyPlot.Wpf is not served by any registry; see README).
// Written from LinkToolUv's XAML and code: an ItemsControl (Items, ItemsSource of DataPoint) whose
// properties are those of the OxyPlot.Core LineSeries that Plot draws.
using System.Windows.Controls;
using System.Windows.Media;

namespace OxyPlot.Wpf
{
    public class LineSeries : ItemsControl
    {
        private readonly OxyPlot.Series.LineSeries series = new OxyPlot.Series.LineSeries();

        public string Title
        {
            get => this.series.Title;
            set => this.series.Title = value;
        }

        public bool RenderInLegend
        {
            get => this.series.RenderInLegend;
            set => this.series.RenderInLegend = value;
        }

        public string YAxisKey
        {
            get => this.series.YAxisKey;
            set => this.series.YAxisKey = value;
        }

        public bool CanTrackerInterpolatePoints
        {
            get => this.series.CanTrackerInterpolatePoints;
            set => this.series.CanTrackerInterpolatePoints = value;
        }

        public Color Color
        {
            get => Axis.ToColor(this.series.Color);
            set => this.series.Color = Axis.ToOxyColor(value);
        }

        /// <summary>The OxyPlot.Core series, with the items of this element.</summary>
        internal OxyPlot.Series.LineSeries ToSeries()
        {
            this.series.ItemsSource = this.ItemsSource ?? this.Items;
            return this.series;
        }
    }
}

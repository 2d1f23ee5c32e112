// Stand-in for OxyPlot.Wpf's Axis and LinearAxis elements (OxyPlot.Wpf is not served by any registry; see README).
// Written from LinkToolUv's XAML and code: their properties are those of one OxyPlot.Core axis, InternalAxis,
// which Plot puts in its model (Zoom, ActualMinimum/ActualMaximum and AxisChanged are the core's).
using System;
using System.Windows;
using System.Windows.Media;
using OxyPlot.Axes;

namespace OxyPlot.Wpf
{
    /// <summary>
    /// These properties are plain CLR properties that read and write InternalAxis, whereas in
    /// OxyPlot.Wpf they are dependency properties, so here they cannot be the target of a data
    /// binding, a style setter or an animation.
    /// </summary>
    public abstract class Axis : FrameworkElement
    {
        protected Axis(OxyPlot.Axes.Axis axis)
        {
            this.InternalAxis = axis;
        }

        public OxyPlot.Axes.Axis InternalAxis { get; }

        public AxisPosition Position
        {
            get => this.InternalAxis.Position;
            set => this.InternalAxis.Position = value;
        }

        public string Key
        {
            get => this.InternalAxis.Key;
            set => this.InternalAxis.Key = value;
        }

        public double MajorStep
        {
            get => this.InternalAxis.MajorStep;
            set => this.InternalAxis.MajorStep = value;
        }

        public double MinorStep
        {
            get => this.InternalAxis.MinorStep;
            set => this.InternalAxis.MinorStep = value;
        }

        public double AbsoluteMinimum
        {
            get => this.InternalAxis.AbsoluteMinimum;
            set => this.InternalAxis.AbsoluteMinimum = value;
        }

        public double AbsoluteMaximum
        {
            get => this.InternalAxis.AbsoluteMaximum;
            set => this.InternalAxis.AbsoluteMaximum = value;
        }

        public double MinimumRange
        {
            get => this.InternalAxis.MinimumRange;
            set => this.InternalAxis.MinimumRange = value;
        }

        public double IntervalLength
        {
            get => this.InternalAxis.IntervalLength;
            set => this.InternalAxis.IntervalLength = value;
        }

        public double Angle
        {
            get => this.InternalAxis.Angle;
            set => this.InternalAxis.Angle = value;
        }

        public Func<double, string> LabelFormatter
        {
            get => this.InternalAxis.LabelFormatter;
            set => this.InternalAxis.LabelFormatter = value;
        }

        public Color TextColor
        {
            get => ToColor(this.InternalAxis.TextColor);
            set => this.InternalAxis.TextColor = ToOxyColor(value);
        }

        public LineStyle MajorGridlineStyle
        {
            get => this.InternalAxis.MajorGridlineStyle;
            set => this.InternalAxis.MajorGridlineStyle = value;
        }

        public Color MajorGridlineColor
        {
            get => ToColor(this.InternalAxis.MajorGridlineColor);
            set => this.InternalAxis.MajorGridlineColor = ToOxyColor(value);
        }

        public LineStyle MinorGridlineStyle
        {
            get => this.InternalAxis.MinorGridlineStyle;
            set => this.InternalAxis.MinorGridlineStyle = value;
        }

        public Color MinorGridlineColor
        {
            get => ToColor(this.InternalAxis.MinorGridlineColor);
            set => this.InternalAxis.MinorGridlineColor = ToOxyColor(value);
        }

        internal static Color ToColor(OxyColor c) => Color.FromArgb(c.A, c.R, c.G, c.B);

        internal static OxyColor ToOxyColor(Color c) => OxyColor.FromArgb(c.A, c.R, c.G, c.B);
    }

    public class LinearAxis : Axis
    {
        public LinearAxis()
            : base(new OxyPlot.Axes.LinearAxis())
        {
        }
    }
}

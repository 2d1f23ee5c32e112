// Part of the OxyPlot.Wpf stand-in (see README): draws what OxyPlot.Core renders onto a WPF DrawingContext.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace OxyPlot.Wpf
{
    internal class WpfRenderContext : RenderContextBase
    {
        private readonly DrawingContext dc;

        private readonly double pixelsPerDip;

        private int clips;

        public WpfRenderContext(DrawingContext dc, double pixelsPerDip)
        {
            this.dc = dc;
            this.pixelsPerDip = pixelsPerDip;
        }

        /// <summary>
        /// The edgeRenderingMode argument is ignored here and in DrawPolygon, whereas OxyPlot.Wpf's
        /// CanvasRenderContext applies it to the edge mode of each shape it draws.
        /// </summary>
        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray, LineJoin lineJoin)
        {
            this.DrawFigure(points, false, OxyColors.Undefined, stroke, thickness, dashArray, lineJoin);
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray, LineJoin lineJoin)
        {
            this.DrawFigure(points, true, fill, stroke, thickness, dashArray, lineJoin);
        }

        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotation, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || !fill.IsVisible())
            {
                return;
            }

            var ft = this.Format(text, fontFamily, fontSize, fontWeight, Brush(fill));
            if (maxSize.HasValue && maxSize.Value.Width > 0 && maxSize.Value.Height > 0)
            {
                ft.MaxTextWidth = maxSize.Value.Width;
                ft.MaxTextHeight = maxSize.Value.Height;
            }

            double dx = halign == HorizontalAlignment.Center ? -ft.Width / 2 : halign == HorizontalAlignment.Right ? -ft.Width : 0;
            double dy = valign == VerticalAlignment.Middle ? -ft.Height / 2 : valign == VerticalAlignment.Bottom ? -ft.Height : 0;
            this.dc.PushTransform(new RotateTransform(rotation, p.X, p.Y));
            this.dc.DrawText(ft, new Point(p.X + dx, p.Y + dy));
            this.dc.Pop();
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text))
            {
                return OxySize.Empty;
            }

            var ft = this.Format(text, fontFamily, fontSize, fontWeight, Brushes.Black);
            return new OxySize(ft.Width, ft.Height);
        }

        public override int ClipCount => this.clips;

        public override void PushClip(OxyRect clippingRectangle)
        {
            this.clips++;
            this.dc.PushClip(new RectangleGeometry(new Rect(clippingRectangle.Left, clippingRectangle.Top, clippingRectangle.Width, clippingRectangle.Height)));
        }

        public override void PopClip()
        {
            this.clips--;
            this.dc.Pop();
        }

        private void DrawFigure(IList<ScreenPoint> points, bool closed, OxyColor fill, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin)
        {
            if (points.Count < 2)
            {
                return;
            }

            var geometry = new StreamGeometry();
            using (var ctx = geometry.Open())
            {
                ctx.BeginFigure(new Point(points[0].X, points[0].Y), fill.IsVisible(), closed);
                ctx.PolyLineTo(points.Skip(1).Select(p => new Point(p.X, p.Y)).ToList(), true, false);
            }

            Pen pen = null;
            if (stroke.IsVisible() && thickness > 0)
            {
                pen = new Pen(Brush(stroke), thickness)
                {
                    LineJoin = lineJoin == LineJoin.Round ? PenLineJoin.Round : lineJoin == LineJoin.Bevel ? PenLineJoin.Bevel : PenLineJoin.Miter,
                };
                if (dashArray != null)
                {
                    pen.DashStyle = new DashStyle(dashArray, 0);
                }
            }

            this.dc.DrawGeometry(fill.IsVisible() ? Brush(fill) : null, pen, geometry);
        }

        private FormattedText Format(string text, string fontFamily, double fontSize, double fontWeight, Brush brush)
        {
            var typeface = new Typeface(new FontFamily(fontFamily ?? "Segoe UI"), FontStyles.Normal, FontWeight.FromOpenTypeWeight((int)fontWeight), FontStretches.Normal);
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, fontSize, brush, this.pixelsPerDip);
        }

        private static Brush Brush(OxyColor c) => new SolidColorBrush(Axis.ToColor(c));
    }
}

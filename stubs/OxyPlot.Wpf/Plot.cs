// Stand-in for OxyPlot.Wpf's Plot element (OxyPlot.Wpf is not served by any registry; see README).
// Written from LinkToolUv's XAML and code: a WPF control that puts its Series and Axes into an
// OxyPlot.Core PlotModel, lets OxyPlot.Core lay it out and draws it through WpfRenderContext.
// Mouse input goes to OxyPlot.Core's PlotController (ActualController), so pan and zoom work.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using OxyPlot.Legends;

[assembly: XmlnsDefinition("http://oxyplot.org/wpf", "OxyPlot.Wpf")]

namespace OxyPlot.Wpf
{
    /// <summary>
    /// Only mouse button, move and wheel events reach the controller in this stub, whereas
    /// OxyPlot.Wpf's plot view also passes key presses to it, so the default controller's key
    /// gestures, such as panning with the arrow keys, do nothing here.
    /// </summary>
    public class Plot : Control, IPlotView
    {
        private readonly PlotModel model = new PlotModel();

        private readonly PlotController controller = new PlotController();

        private bool updated;

        public Plot()
        {
            this.Padding = new Thickness(8);
            this.Focusable = true;
            this.model.Legends.Add(new Legend());
            ((IPlotModel)this.model).AttachPlotView(this);
        }

        public ObservableCollection<LineSeries> Series { get; } = new ObservableCollection<LineSeries>();

        public ObservableCollection<Axis> Axes { get; } = new ObservableCollection<Axis>();

        public IPlotController ActualController => this.controller;

        public PlotModel ActualModel => this.model;

        Model IView.ActualModel => this.model;

        IController IView.ActualController => this.controller;

        public OxyRect ClientArea => new OxyRect(0, 0, this.ActualWidth, this.ActualHeight);

        /// <summary>Takes the elements' values into the model, updates it and draws it again.</summary>
        public void InvalidatePlot(bool updateData = true)
        {
            var series = this.Series.Select(s => s.ToSeries()).ToList();
            if (!this.model.Series.SequenceEqual(series))
            {
                this.model.Series.Clear();
                series.ForEach(this.model.Series.Add);
            }

            var axes = this.Axes.Select(a => a.InternalAxis).ToList();
            if (!this.model.Axes.SequenceEqual(axes))
            {
                this.model.Axes.Clear();
                axes.ForEach(this.model.Axes.Add);
            }

            var p = this.Padding;
            this.model.Padding = new OxyThickness(p.Left, p.Top, p.Right, p.Bottom);
            ((IPlotModel)this.model).Update(updateData || !this.updated);
            this.updated = true;
            this.InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            dc.DrawRectangle(this.Background ?? Brushes.Transparent, null, new Rect(this.RenderSize));
            if (!this.updated)
            {
                this.InvalidatePlot(true);
            }

            var rc = new WpfRenderContext(dc, VisualTreeHelper.GetDpi(this).PixelsPerDip);
            ((IPlotModel)this.model).Render(rc, this.ClientArea);
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            this.CaptureMouse();
            var button = e.ChangedButton == MouseButton.Left ? OxyMouseButton.Left
                : e.ChangedButton == MouseButton.Right ? OxyMouseButton.Right
                : e.ChangedButton == MouseButton.Middle ? OxyMouseButton.Middle : OxyMouseButton.None;
            e.Handled = this.controller.HandleMouseDown(this, new OxyMouseDownEventArgs
            {
                ChangedButton = button,
                ClickCount = e.ClickCount,
                Position = this.Position(e),
                ModifierKeys = Modifiers(),
            });
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            e.Handled = this.controller.HandleMouseMove(this, new OxyMouseEventArgs { Position = this.Position(e), ModifierKeys = Modifiers() });
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
            this.ReleaseMouseCapture();
            e.Handled = this.controller.HandleMouseUp(this, new OxyMouseEventArgs { Position = this.Position(e), ModifierKeys = Modifiers() });
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            e.Handled = this.controller.HandleMouseWheel(this, new OxyMouseWheelEventArgs { Delta = e.Delta, Position = this.Position(e), ModifierKeys = Modifiers() });
        }

        private ScreenPoint Position(MouseEventArgs e)
        {
            var point = e.GetPosition(this);
            return new ScreenPoint(point.X, point.Y);
        }

        private static OxyModifierKeys Modifiers()
        {
            var keys = OxyModifierKeys.None;
            if ((Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Control) != 0) keys |= OxyModifierKeys.Control;
            if ((Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Shift) != 0) keys |= OxyModifierKeys.Shift;
            if ((Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Alt) != 0) keys |= OxyModifierKeys.Alt;
            return keys;
        }

        // The tracker, zoom rectangle, cursor and clipboard are not drawn by this stand-in.
        public void HideTracker()
        {
        }

        public void ShowTracker(TrackerHitResult trackerHitResult)
        {
        }

        /// <summary>
        /// The text is dropped here, whereas OxyPlot.Wpf's view puts it on the clipboard.
        /// </summary>
        public void SetClipboardText(string text)
        {
        }

        /// <summary>
        /// The cursor never changes here, whereas OxyPlot.Wpf's view switches it to match the
        /// cursor type it is given for panning or zooming.
        /// </summary>
        public void SetCursorType(CursorType cursorType)
        {
        }

        public void HideZoomRectangle()
        {
        }

        public void ShowZoomRectangle(OxyRect rectangle)
        {
        }
    }
}

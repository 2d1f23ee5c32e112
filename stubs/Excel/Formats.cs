// Replacement for Microsoft.Office.Interop.Excel (not served by any registry; see README): the first commit's
// Font, Interior and Characters interfaces over ClosedXML styles. Colours are Excel's numbers (red + green*256 + blue*65536).
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The font of a range's style, or of the runs of some characters: read from the first, set on all.</summary>
    internal class RangeFont : Font
    {
        private readonly IXLFontBase[] fonts;

        internal RangeFont(params IXLFontBase[] fonts)
        {
            this.fonts = fonts;
        }

        public object Bold
        {
            get => this.fonts[0].Bold;
            set => System.Array.ForEach(this.fonts, f => f.Bold = System.Convert.ToBoolean(value));
        }

        public object Color
        {
            get => ExcelColor.ToNumber(this.fonts[0].FontColor);
            set => System.Array.ForEach(this.fonts, f => f.FontColor = ExcelColor.FromNumber(value));
        }

        public object Name
        {
            get => this.fonts[0].FontName;
            set => System.Array.ForEach(this.fonts, f => f.FontName = value.ToString());
        }

        public object Size
        {
            get => this.fonts[0].FontSize;
            set => System.Array.ForEach(this.fonts, f => f.FontSize = System.Convert.ToDouble(value));
        }
    }

    internal class RangeCharacters : Characters
    {
        internal RangeCharacters(IXLFormattedText<IXLRichText> text)
        {
            this.Font = new RangeFont(System.Linq.Enumerable.ToArray<IXLFontBase>(text));
        }

        public Font Font { get; }
    }

    internal class RangeInterior : Interior
    {
        private readonly IXLFill fill;

        internal RangeInterior(IXLFill fill)
        {
            this.fill = fill;
        }

        public object Color
        {
            get => ExcelColor.ToNumber(this.fill.BackgroundColor);
            set => this.fill.BackgroundColor = ExcelColor.FromNumber(value);
        }
    }

    internal static class ExcelColor
    {
        internal static XLColor FromNumber(object value)
        {
            long n = System.Convert.ToInt64(value);
            return XLColor.FromArgb((int)(n & 0xFF), (int)((n >> 8) & 0xFF), (int)((n >> 16) & 0xFF));
        }

        internal static double ToNumber(XLColor color)
        {
            var c = color.ColorType == XLColorType.Color ? color.Color : System.Drawing.Color.Black;
            return c.R + c.G * 256 + c.B * 65536;
        }
    }
}

// Replacement for Microsoft.Office.Interop.Excel (not served by any registry; see README), written from
// LinkToolUv's ExcelIf: a Range is a block of cells of a ClosedXML worksheet. As in Excel, Value and Value2
// of one cell are its value (double, string, bool or null) and of several cells a 1-based object[,].
using System;
using System.Globalization;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private readonly IXLWorksheet sheet;

        private readonly int row2;

        private readonly int column2;

        private readonly int count;

        internal Range(IXLWorksheet sheet, int row1, int column1, int row2, int column2, int count = 0)
        {
            this.sheet = sheet;
            this.Row = row1;
            this.Column = column1;
            this.row2 = row2;
            this.column2 = column2;
            this.count = count > 0 ? count : (row2 - row1 + 1) * (column2 - column1 + 1);
            this.Resize = new RangeAccessor((rows, columns) => new Range(sheet, row1, column1, row1 + Convert.ToInt32(rows) - 1, column1 + Convert.ToInt32(columns) - 1));
        }

        public int Row { get; }

        public int Column { get; }

        /// <summary>The number of cells (of rows in Rows, of columns in Columns).</summary>
        public int Count => this.count;

        public Range Rows => new Range(this.sheet, this.Row, this.Column, this.row2, this.column2, this.row2 - this.Row + 1);

        public Range Columns => new Range(this.sheet, this.Row, this.Column, this.row2, this.column2, this.column2 - this.Column + 1);

        /// <summary>Resize[rows, columns]: the block of that size from this range's first cell.</summary>
        public RangeAccessor Resize { get; }

        /// <summary>The cell at a 1-based row and column of this range; setting it sets that cell's value.</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get => this.Cell(RowIndex, ColumnIndex);
            set => this.Cell(RowIndex, ColumnIndex).Value2 = value;
        }

        public dynamic Value
        {
            get => this.Read(true);
            set => this.Write((object)value);
        }

        public dynamic Value2
        {
            get => this.Read(false);
            set => this.Write((object)value);
        }

        /// <summary>The first cell's value as shown.</summary>
        public string Text => this.sheet.Cell(this.Row, this.Column).GetFormattedString();

        public double ColumnWidth
        {
            // Gives the first column's width even when the range spans several columns; Excel
            // gives null when their widths differ.
            get => this.sheet.Column(this.Column).Width;
            set => this.sheet.Columns(this.Column, this.column2).Width = value;
        }

        public string NumberFormatLocal
        {
            get => this.Style.NumberFormat.Format;
            set => this.Style.NumberFormat.Format = value;
        }

        public Font Font => new RangeFont(this.Style.Font);

        public Interior Interior => new RangeInterior(this.Style.Fill);

        private bool IsCell => this.Row == this.row2 && this.Column == this.column2;

        /// <summary>The style of the one cell, or the style that sets every cell of the block.</summary>
        private IXLStyle Style => this.IsCell ? this.sheet.Cell(this.Row, this.Column).Style
            : this.sheet.Range(this.Row, this.Column, this.row2, this.column2).Style;

        /// <summary>Length characters of the first cell's text from the 1-based Start.</summary>
        public Characters get_Characters(object Start, object Length)
        {
            var text = this.sheet.Cell(this.Row, this.Column).GetRichText();
            return new RangeCharacters(text.Substring(Convert.ToInt32(Start) - 1, Convert.ToInt32(Length)));
        }

        /// <summary>The first cell, row by row, whose shown text contains What (case ignored), or null.</summary>
        public Range Find(object What, object After, object LookIn, object LookAt, object SearchOrder, XlSearchDirection SearchDirection,
            object MatchCase, object MatchByte, object SearchFormat)
        {
            // Only What is used. After, LookIn, LookAt, MatchCase, SearchDirection and the rest
            // are ignored, unlike Excel, which starts after After, wraps around and honors them.
            var used = this.sheet.RangeUsed();
            if (used == null)
            {
                return null;
            }

            int lastRow = Math.Min(this.row2, used.RangeAddress.LastAddress.RowNumber);
            int lastColumn = Math.Min(this.column2, used.RangeAddress.LastAddress.ColumnNumber);
            for (int row = this.Row; row <= lastRow; row++)
            {
                for (int column = this.Column; column <= lastColumn; column++)
                {
                    if (this.sheet.Cell(row, column).GetFormattedString().IndexOf(What.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return new Range(this.sheet, row, column, row, column);
                    }
                }
            }

            return null;
        }

        /// <summary>Range[Cell1, Cell2] of a worksheet: the block that holds both (Cell2 may be Type.Missing).</summary>
        internal static Range Between(IXLWorksheet sheet, object Cell1, object Cell2)
        {
            var first = Block(sheet, Cell1);
            var last = Cell2 == null || Cell2 == Type.Missing ? first : Block(sheet, Cell2);
            return new Range(sheet, Math.Min(first.Row, last.Row), Math.Min(first.Column, last.Column),
                Math.Max(first.row2, last.row2), Math.Max(first.column2, last.column2));
        }

        private static Range Block(IXLWorksheet sheet, object cell)
        {
            if (cell is Range range)
            {
                return range;
            }

            var address = sheet.Range((string)cell).RangeAddress;
            return new Range(sheet, address.FirstAddress.RowNumber, address.FirstAddress.ColumnNumber, address.LastAddress.RowNumber, address.LastAddress.ColumnNumber);
        }

        private Range Cell(object rowIndex, object columnIndex)
        {
            int row = this.Row + Convert.ToInt32(rowIndex) - 1;
            int column = this.Column + Convert.ToInt32(columnIndex) - 1;
            return new Range(this.sheet, row, column, row, column);
        }

        private object Read(bool dates)
        {
            if (this.IsCell)
            {
                return ToObject(this.sheet.Cell(this.Row, this.Column).Value, dates);
            }

            var values = (object[,])Array.CreateInstance(typeof(object), new[] { this.row2 - this.Row + 1, this.column2 - this.Column + 1 }, new[] { 1, 1 });
            for (int row = 1; row <= values.GetLength(0); row++)
            {
                for (int column = 1; column <= values.GetLength(1); column++)
                {
                    values[row, column] = ToObject(this.sheet.Cell(this.Row + row - 1, this.Column + column - 1).Value, dates);
                }
            }

            return values;
        }

        /// <summary>A 2-D array fills the cells it covers, a 1-D array the first row, one value every cell.</summary>
        private void Write(object value)
        {
            for (int row = this.Row; row <= this.row2; row++)
            {
                for (int column = this.Column; column <= this.column2; column++)
                {
                    object item = value;
                    if (value is Array array)
                    {
                        int i = row - this.Row;
                        int j = column - this.Column;
                        // A 1-D array fills only the first row here. Excel repeats it in every row
                        // of the range.
                        if (array.Rank == 2 && i < array.GetLength(0) && j < array.GetLength(1))
                        {
                            item = array.GetValue(array.GetLowerBound(0) + i, array.GetLowerBound(1) + j);
                        }
                        else if (array.Rank == 1 && i == 0 && j < array.Length)
                        {
                            item = array.GetValue(array.GetLowerBound(0) + j);
                        }
                        else
                        {
                            // Cells past the array's bounds stay unchanged here; Excel writes #N/A
                            // into them.
                            continue;
                        }
                    }

                    this.sheet.Cell(row, column).Value = XLCellValue.FromObject(item, CultureInfo.CurrentCulture);
                }
            }
        }

        private static object ToObject(XLCellValue value, bool dates)
        {
            switch (value.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return value.GetBoolean();
                case XLDataType.Text: return value.GetText();
                case XLDataType.Error: return value.ToString();
                case XLDataType.DateTime when dates: return value.GetDateTime();
                default: return value.GetUnifiedNumber();
            }
        }
    }

    /// <summary>An indexed property of the interop (Worksheet.Range[…], Range.Resize[…]): [a, b] gives a Range.</summary>
    public class RangeAccessor
    {
        private readonly Func<object, object, Range> get;

        internal RangeAccessor(Func<object, object, Range> get)
        {
            this.get = get;
        }

        public Range this[object a, object b] => this.get(a, b);
    }
}

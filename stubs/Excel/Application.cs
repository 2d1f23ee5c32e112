// Replacement for Microsoft.Office.Interop.Excel (not served by any registry; see README), written from
// LinkToolUv's ExcelIf: Application, Workbooks, Workbook, Sheets and Worksheet over a ClosedXML workbook.
// No Excel runs: Visible and Quit have nothing to show or end.
using System.Collections;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }

        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename) => new Workbook(new XLWorkbook(Filename));

        public Workbook Add() => new Workbook(new XLWorkbook());
    }

    public class Workbook
    {
        private readonly XLWorkbook book;

        internal Workbook(XLWorkbook book)
        {
            this.book = book;
            this.Sheets = new Sheets(book);
        }

        public Sheets Sheets { get; }

        public Sheets Worksheets => this.Sheets;

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            this.book.SaveAs((string)Filename);
        }

        public void Save()
        {
            this.book.Save();
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is true)
            {
                this.book.Save();
            }

            this.book.Dispose();
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly XLWorkbook book;

        internal Sheets(XLWorkbook book)
        {
            this.book = book;
        }

        /// <summary>The sheet at a 1-based position, or of that name.</summary>
        public Worksheet this[object Index] => new Worksheet(Index is string name ? this.book.Worksheet(name) : this.book.Worksheet((int)Index));

        public Worksheet Add() => new Worksheet(this.book.AddWorksheet());

        public IEnumerator GetEnumerator()
        {
            foreach (var sheet in this.book.Worksheets)
            {
                yield return new Worksheet(sheet);
            }
        }
    }

    public class Worksheet
    {
        private readonly IXLWorksheet sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
            this.Range = new RangeAccessor((a, b) => Excel.Range.Between(sheet, a, b));
        }

        public string Name
        {
            get => this.sheet.Name;
            set => this.sheet.Name = value;
        }

        /// <summary>All cells of the sheet; Cells[row, column] is one cell.</summary>
        public Range Cells => new Range(this.sheet, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber);

        /// <summary>Range[Cell1, Cell2]: the cells from Cell1 to Cell2 (addresses such as "A1" or "A1:C3", or Ranges).</summary>
        public RangeAccessor Range { get; }

        /// <summary>The cells from the first to the last that hold something (A1 alone on an empty sheet).</summary>
        public Range UsedRange
        {
            get
            {
                var used = this.sheet.RangeUsed();
                return used == null ? new Range(this.sheet, 1, 1, 1, 1)
                    : new Range(this.sheet, used.RangeAddress.FirstAddress.RowNumber, used.RangeAddress.FirstAddress.ColumnNumber,
                        used.RangeAddress.LastAddress.RowNumber, used.RangeAddress.LastAddress.ColumnNumber);
            }
        }

        public void Select(object Replace)
        {
            this.sheet.SetTabActive();
        }
    }
}

/*
 * Drives Excel through COM interop: one hidden Excel application, one workbook and at most one
 * current worksheet are held in fields and shared by every method. ExcelOpen or ExcelNewOpen
 * starts Excel. After ExcelOpen, SelectSheet must pick a sheet before any cell method can work,
 * since only ExcelNewOpen and SelectSheet set the current worksheet. Cell methods address cells by
 * A1-style strings or by 1-based row and column numbers. Most of them check for a current sheet,
 * then create a temporary Range, read or write it, release it and return true. ExcelSave or
 * ExcelSaveAs must come before ExcelClose, which discards unsaved changes, quits Excel and
 * releases the COM references.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace LinkToolUv
{
    /// <summary>
    /// The public fields below hold Excel border position, line style and weight values as instance
    /// members, so callers can pass them without referring to the interop enums themselves.
    /// </summary>
    public class ExcelIf
    {
        /// <summary>Excel</summary>
        private Microsoft.Office.Interop.Excel.Application m_Excel;

        /// <summary>Workbook</summary>
        private Workbook m_Workbook;

        /// <summary>Worksheet</summary>
        private Worksheet m_Worksheet;

        /// <summary>表線位置 上限</summary>
        public XlBordersIndex xlEdgeTop = XlBordersIndex.xlEdgeTop;

        /// <summary>表線位置 セル内 水平線</summary>
        public XlBordersIndex xlInsideHorizontal = XlBordersIndex.xlInsideHorizontal;

        /// <summary>表線位置 下限</summary>
        public XlBordersIndex xlEdgeBottom = XlBordersIndex.xlEdgeBottom;

        /// <summary>表線位置 左限</summary>
        public XlBordersIndex xlEdgeLeft = XlBordersIndex.xlEdgeLeft;

        /// <summary>表線位置 セル内 垂直線</summary>
        public XlBordersIndex xlInsideVertical = XlBordersIndex.xlInsideVertical;

        /// <summary>表線位置 右限</summary>
        public XlBordersIndex xlEdgeRight = XlBordersIndex.xlEdgeRight;

        /// <summary>表線位置 ↘</summary>
        public XlBordersIndex xlDiagonalDown = XlBordersIndex.xlDiagonalDown;

        /// <summary>表線位置 ↗</summary>
        public XlBordersIndex xlDiagonalUp = XlBordersIndex.xlDiagonalUp;

        /// <summary>表線スタイル 実線</summary>
        public XlLineStyle xlContinuous = XlLineStyle.xlContinuous;

        /// <summary>表線スタイル 破線</summary>
        public XlLineStyle xlDash = XlLineStyle.xlDash;

        /// <summary>表線スタイル　一点鎖線</summary>
        public XlLineStyle xlDashDot = XlLineStyle.xlDashDot;

        /// <summary>表線スタイル　二点鎖線</summary>
        public XlLineStyle xlDashDotDot = XlLineStyle.xlDashDotDot;

        /// <summary>表線スタイル　点線</summary>
        public XlLineStyle xlDot = XlLineStyle.xlDot;

        /// <summary>表線スタイル　二重線</summary>
        public XlLineStyle xlDouble = XlLineStyle.xlDouble;

        /// <summary>表線スタイル　斜め破線</summary>
        public XlLineStyle xlSlantDashDot = XlLineStyle.xlSlantDashDot;

        /// <summary>表線太さ　極細線</summary>
        public XlBorderWeight xlHairline = XlBorderWeight.xlHairline;

        /// <summary>表線太さ　細線</summary>
        public XlBorderWeight xlThin = XlBorderWeight.xlThin;

        /// <summary>表線太さ　中太線</summary>
        public XlBorderWeight xlMedium = XlBorderWeight.xlMedium;

        /// <summary>表線太さ　太線</summary>
        public XlBorderWeight xlThick = XlBorderWeight.xlThick;

        /// <summary>
        /// Excelオープン
        /// </summary>
        /// <param name="Filename"></param>
        public void ExcelOpen(string Filename)
        {
            // Creating the Application starts an Excel process, which stays hidden. m_Worksheet is
            // not set here, so cell methods return false until SelectSheet succeeds.
            m_Excel = new Microsoft.Office.Interop.Excel.Application();
            m_Excel.Visible = false;
            m_Workbook = m_Excel.Workbooks.Open(Filename);
        }

        /// <summary>
        /// 新規Excel作成
        /// </summary>
        /// <param name="Filename">ファイル名</param>
        /// <param name="SheetName">シート名</param>
        public void ExcelNewOpen(string Filename, string SheetName)
        {
            //Excelオブジェクト作成
            m_Excel = new Microsoft.Office.Interop.Excel.Application();

            //Workbookオブジェクト
            m_Workbook = m_Excel.Workbooks.Add();

            //Worksheetオブジェクト
            m_Worksheet = m_Workbook.Worksheets.Add();
            // The new sheet is added to a fresh workbook that keeps its default sheets. Excel
            // rejects a name already used by another sheet in the book and raises a COM exception.
            m_Worksheet.Name = SheetName;

            //非表示
            m_Excel.Visible = false;
        }

        /// <summary>
        /// ファイル保存
        /// </summary>
        public void ExcelSaveAs(string Filename)
        {
            // With no open workbook this does nothing. In the SaveAs call, Type.Missing leaves
            // each other optional argument at Excel's default.
            if (m_Excel == null || m_Workbook == null) return;

            //ファイル保存
            m_Workbook.SaveAs(
                Filename,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                XlSaveAsAccessMode.xlNoChange,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing);
        }

        /// <summary>
        /// 上書き保存
        /// </summary>
        public void ExcelSave(string Filename)
        {
            // The Filename argument is not used. Save writes to the path the workbook already has.
            if (m_Excel == null || m_Workbook == null) return;

            //ファイル保存
            m_Workbook.Save();
        }

        /// <summary>
        /// ファイルクローズ
        /// </summary>
        public void ExcelClose()
        {
            // Close(false) discards unsaved changes, so the save methods must run first. The
            // references are released child first (sheet, workbook, then application), and the
            // fields are nulled so later calls hit their guards and a second ExcelClose returns at
            // once. GC.Collect then lets the runtime finalize any remaining interop wrappers.
            if (m_Excel == null || m_Workbook == null) return;

            //ブック閉じる
            m_Workbook.Close(false, Type.Missing, Type.Missing);

            //Excel 終了
            m_Excel.Quit();

            //解放処理
            if (m_Worksheet != null)
            {
                ReleaseComObject(m_Worksheet);
                m_Worksheet = null;
            }
            ReleaseComObject(m_Workbook);
            m_Workbook = null;
            ReleaseComObject(m_Excel);
            m_Excel = null;

            //ゴミ掃除
            GC.Collect();
        }

        /// <summary>
        /// 指定したシートを選択状態にする
        /// </summary>
        /// <param name="sheetName">シート名</param>
        public bool SelectSheet(string sheetName)
        {
            // A null, empty or whitespace-only name returns false before the current sheet is
            // touched.
            if (string.IsNullOrEmpty(sheetName) || string.IsNullOrWhiteSpace(sheetName))
            {
                return false;
            }

            //解放処理
            if (m_Worksheet != null)
            {
                // The old sheet is released before the lookup. If the name is not found,
                // m_Worksheet stays null and later cell methods return false until a successful
                // SelectSheet.
                ReleaseComObject(m_Worksheet);
                m_Worksheet = null;
            }


            //シートを順に見ていって、該当するシートを探す
            int i = getSheetIndex(sheetName);

            // getSheetIndex returns a 1-based position or -1. For example, the third sheet gives
            // 3, which matches Sheets[3].
            if (i < 0)
            {
                return false;
            }

            //見つかったら、アクティブにする
            m_Worksheet = m_Workbook.Sheets[i];
            // Select makes this the selected sheet inside the hidden Excel window.
            m_Worksheet.Select(Type.Missing);

            return true;

        }

        /// <summary>
        /// sheetNameと一致するシートのインデックスを返す
        /// </summary>
        /// <param name="sheetName">シート名</param>
        /// <returns>index</returns>
        private int getSheetIndex(string sheetName)
        {
            // The counter starts at 0 and i + 1 is returned because Excel collections are 1-based.
            // The comparison is an exact, case-sensitive string match, the first match wins, and
            // -1 means no sheet matched.
            int i = 0;

            //シートを順に見ていって、該当するシートを探す
            foreach (Worksheet sheet in m_Workbook.Sheets)
            {
                if (sheetName == sheet.Name)
                {
                    return i + 1;
                }

                i++;
            }

            return -1;
        }

        /// <summary>
        /// 値取得
        /// </summary>
        /// <param name="RowNum">取得行</param>
        /// <param name="ColNum">取得列</param>
        /// <param name="Value">取得値</param>
        /// <param name="BoldFlg">太字フラグ</param>
        /// <returns>正常：True　異常：False</returns>
        public bool GetValue(int RowNum, int ColNum, ref string Value, ref bool BoldFlg)
        {
            if (m_Worksheet == null)
                return false;

            // Cells takes 1-based indices, so row 1 and column 1 is cell A1.
            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Cells[RowNum, ColNum];

            // The cast to object lets the null-conditional work. An empty cell leaves Value null,
            // and otherwise it is the underlying value's ToString, not the text Excel displays.
            Value = ((object)range.Value)?.ToString();
            // The cell's Bold font setting is unboxed into the caller's flag.
            BoldFlg = (bool)range.Font.Bold;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// 値取得
        /// </summary>
        /// <param name="RowNum">取得行</param>
        /// <param name="ColNum">取得列</param>
        /// <param name="Value">取得値</param>
        /// <returns>正常：True　異常：False</returns>
        public bool GetValue(int RowNum, int ColNum, ref string Value)
        {
            if (m_Worksheet == null)
                return false;

            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Cells[RowNum, ColNum];

            // Text returns the displayed, formatted string. For example, 0.5 formatted as a
            // percentage reads as "50%". An empty cell gives an empty string.
            Value = range.Text;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// 値一括取得
        /// </summary>
        /// <param name="RowNum">行</param>
        /// <param name="StColNum">開始列</param>
        /// <param name="EndColNum">終了列</param>
        /// <param name="Value">取得値</param>
        /// <returns>正常：True　異常：False</returns>
        public bool GetRangeValue(int RowNum, int StColNum, int EndColNum, List<string> Value)
        {
            if (m_Worksheet == null)
                return false;

            // The range covers one row from StColNum to EndColNum, so range.Count is EndColNum -
            // StColNum + 1. For example, columns 2 to 4 give 3 cells. Value2 then yields a 1-based
            // [row, column] array.
            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[m_Worksheet.Cells[RowNum, StColNum], m_Worksheet.Cells[RowNum, EndColNum]];

            for (int i = 0; i < range.Count; i++)
            {
                string value;

                // Empty cells become "". Results are appended to the caller's list without
                // clearing it, in column order.
                if (range.Value2[1, i + 1] == null)
                {
                    value = "";
                }
                else
                {
                    // Value2 returns numbers as double and dates as their serial number rather
                    // than a date string. If Convert.ToString throws FormatException, the value is
                    // converted to double and formatted instead.
                    try
                    {
                        value = Convert.ToString(range.Value2[1, i + 1]);
                    }
                    catch (System.FormatException)
                    {
                        value = Convert.ToDouble(range.Value2[1, i + 1]).ToString();
                    }
                }

                Value.Add(value);
            }

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// 列幅設定
        /// </summary>
        /// <param name="StartCell">開始セル位置</param>
        /// <param name="EndCell">終了セル位置</param>
        /// <param name="Width">列幅</param>
        /// <returns>正常：True　異常：False</returns>
        public bool SetColumnWidth(string StartCell, string EndCell, int Width)
        {
            if (m_Worksheet == null) return false;

            // StartCell and EndCell are A1-style corners. For example, "A1" and "C1" span columns
            // A to C, and every spanned column gets the width, which is measured in characters of
            // the standard font.
            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[StartCell, EndCell];
            range.ColumnWidth = Width;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// 表示形式の設定
        /// </summary>
        /// <param name="StartCell">開始セル位置</param>
        /// <param name="EndCell">終了セル位置</param>
        /// <param name="Format">表示形式</param>
        /// <returns></returns>
        public bool SetFormat(string StartCell, string EndCell, string Format)
        {
            if (m_Worksheet == null) return false;

            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[StartCell, EndCell];
            // NumberFormatLocal takes format codes written in the Excel user interface's locale,
            // unlike NumberFormat, which takes English codes.
            range.NumberFormatLocal = Format;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// Font設定
        /// </summary>
        /// <param name="StartCell">開始セル位置</param>
        /// <param name="EndCell">終了セル位置</param>
        /// <param name="Size">字高</param>
        /// <param name="Font">フォント名</param>
        /// <param name="Bold">太字</param>
        /// <returns></returns>
        public bool SetFont(string StartCell, string EndCell, int Size, string Font, bool Bold)
        {
            if (m_Worksheet == null) return false;

            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[StartCell, EndCell];

            // Size is in points. All three font settings apply to every cell in the range.
            range.Font.Size = Size;
            range.Font.Name = Font;
            range.Font.Bold = Bold;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// BackColor設定
        /// </summary>
        /// <param name="StartCell">開始セル位置</param>
        /// <param name="EndCell">終了セル位置</param>
        /// <param name="Color">カラー</param>
        /// <returns></returns>
        public bool SetBackColor(string StartCell, string EndCell, uint Color)
        {
            if (m_Worksheet == null) return false;

            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[StartCell, EndCell];
            // Excel colour values are ordered blue-green-red. For example, 0x0000FF gives red and
            // 0xFF0000 gives blue.
            range.Interior.Color = Color;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// FontColor設定
        /// </summary>
        /// <param name="StartCell">開始セル位置</param>
        /// <param name="EndCell">終了セル位置</param>
        /// <param name="Color">カラー</param>
        /// <returns></returns>
        public bool SetFontColor(string StartCell, string EndCell, uint Color)
        {
            if (m_Worksheet == null) return false;

            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[StartCell, EndCell];
            // Uses the same blue-green-red encoding as SetBackColor. For example, 0x00FF00 gives
            // green.
            range.Font.Color = Color;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="StartCell">おき位置</param>
        /// <param name="EndCell">終了位置</param>
        /// <param name="Value">値</param>
        /// <returns></returns>
        public bool SetValue(string StartCell, string EndCell, string Value)
        {
            if (m_Worksheet == null) return false;

            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[StartCell, EndCell];
            // A single value assigned to a multi-cell range goes into every cell. For example,
            // "A1" and "B3" fill six cells with the same string.
            range.Value2 = Value;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="StartCell">おき位置</param>
        /// <param name="EndCell">終了位置</param>
        /// <param name="Value">値</param>
        /// <returns></returns>
        public bool SetValue(string StartCell, string EndCell, int Value)
        {
            if (m_Worksheet == null) return false;

            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[StartCell, EndCell];
            // Same as the string overload, but the cells receive a number.
            range.Value2 = Value;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="StartCell">おき位置</param>
        /// <param name="EndCell">終了位置</param>
        /// <param name="Value">値</param>
        /// <returns></returns>
        public bool SetValue(string StartCell, string EndCell, uint Value)
        {
            if (m_Worksheet == null) return false;

            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[StartCell, EndCell];
            // Same as the int overload, for an unsigned value.
            range.Value2 = Value;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// 値設定(横)
        /// </summary>
        /// <param name="BaseCell">開始位置（左上）</param>
        /// <param name="Column">列数</param>
        /// <param name="Value">値</param>
        /// <returns></returns>
        public bool SetValue(string BaseCell, short Column, string[] Value)
        {
            if (m_Worksheet == null) return false;

            //開始セル位置
            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[BaseCell, Type.Missing];

            //格納範囲を指定
            range = range.Resize[1, Column];

            // A one-dimensional array fills one row, with element 0 in the first column. Array
            // elements beyond the range are dropped, and range cells beyond a shorter array get
            // #N/A.
            range.Value = Value;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="BaseCell">開始位置（左上）</param>
        /// <param name="Row">行数</param>
        /// <param name="Column">列数</param>
        /// <param name="Value">値</param>
        /// <returns></returns>
        public bool SetValue(string BaseCell, int Row, int Column, string[,] Value)
        {
            if (m_Worksheet == null) return false;

            //開始セル位置
            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[BaseCell, Type.Missing];

            //格納範囲を指定
            range = range.Resize[Row, Column];

            // Array elements map by position, so Value[0, 2] goes to C1 and Value[1, 0] goes to A2
            // in that example.
            range.Value = Value;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="BaseCell">開始位置（左上）</param>
        /// <param name="Row">行数</param>
        /// <param name="Column">列数</param>
        /// <param name="Value">値</param>
        /// <returns></returns>
        public bool SetValue(string BaseCell, int Row, int Column, string Value)
        {
            if (m_Worksheet == null) return false;

            //開始セル位置
            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[BaseCell, Type.Missing];

            //格納範囲を指定
            range = range.Resize[Row, Column];

            // One string is written to every cell of the resized block.
            range.Value = Value;

            ReleaseComObject(range);

            return true;
        }
        /// <summary>
        /// 値一括設定
        /// </summary>
        /// <param name="RowNum">行</param>
        /// <param name="StColNum">開始列</param>
        /// <param name="EndColNum">終了列</param>
        /// <param name="Value">設定値</param>
        /// <returns>正常：True　異常：False</returns>
        public bool SetRangeValue(int RowNum, int StColNum, int EndColNum, List<string> Value)
        {
            if (m_Worksheet == null) return false;

            // The range spans one row from StColNum to EndColNum, and range[1, i + 1] addresses
            // cells relative to its top-left corner.
            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[m_Worksheet.Cells[RowNum, StColNum], m_Worksheet.Cells[RowNum, EndColNum]];

            for (int i = 0; i < Value.Count; i++)
            {
                // Writing stops at EndColNum even if the list is longer. For example, StColNum 2,
                // EndColNum 4 and a list of 5 items writes only the first three. A shorter list
                // leaves the remaining cells unchanged.
                if ((StColNum + i) > EndColNum) break;
                if (Value[i] == null)
                {
                    // A null entry clears the cell by writing an empty string.
                    range[1, i + 1] = "";
                }
                else
                {
                    range[1, i + 1] = Value[i];
                }
            }

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// 値追加
        /// </summary>
        /// <param name="Cell">位置</param>
        /// <param name="Value">値</param>
        /// <returns></returns>
        public bool AddValue(string Cell, string Value)
        {
            if (m_Worksheet == null) return false;

            string tmp = "";

            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[Cell, Cell];
            // The existing content is read through Text, so the displayed form is what gets
            // extended. For example, a cell showing "50%" plus "x" becomes the text "50%x", and
            // any formula in the cell is replaced.
            tmp = range.Text.ToString();

            range.Value2 = tmp + Value;

            ReleaseComObject(range);

            return true;
        }

        /// <summary>
        /// 文字列長取得
        /// </summary>
        /// <param name="Cell"></param>
        /// <param name="Length"></param>
        public void GetStringLength(string Cell, out int Length)
        {
            if (m_Worksheet == null)
            {
                // With no current sheet, the length is 0.
                Length = 0;
                return;
            }

            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[Cell, Cell];

            // The length is that of the displayed text, not the underlying value.
            Length = range.Text.Length;

            ReleaseComObject(range);

        }

        /// <summary>
        /// 一部フォント変更
        /// </summary>
        /// <param name="Cell">セル位置</param>
        /// <param name="Start">開始位置</param>
        /// <param name="Length">文字数</param>
        /// <param name="Size">字高</param>
        /// <param name="Font">フォント</param>
        /// <param name="Bold">太字</param>
        /// <returns></returns>
        public bool ChangeFont(string Cell, int Start, int Length, int Size, string Font, bool Bold)
        {
            if (m_Worksheet == null) return false;

            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[Cell, Cell];

            // Start is a 1-based character position. For example, Start 3 with Length 2 changes
            // only the third and fourth characters.
            Microsoft.Office.Interop.Excel.Characters character = range.get_Characters(Start, Length);
            character.Font.Size = Size;
            character.Font.Name = Font;
            character.Font.Bold = Bold;

            // The Characters object is released before the Range it came from.
            ReleaseComObject(character);
            ReleaseComObject(range);

            return (true);
        }

        /// <summary>
        /// COMオブジェクト解放
        /// </summary>
        /// <param name="Obj"></param>
        private void ReleaseComObject(object Obj)
        {
            // IsComObject guards the call, because ReleaseComObject throws for objects that are
            // not COM wrappers. Each call drops one reference from the wrapper's count.
            if (Marshal.IsComObject(Obj)) Marshal.ReleaseComObject(Obj);
        }

        /// <summary>
        /// 数値をアルファベットに変換
        /// </summary>
        /// <param name="Column"></param>
        /// <returns></returns>
        public string ToAlphabet(int Column)
        {
            // Column is zero-based: 0 gives "A", 25 gives "Z" and 26 gives "AA". Tracing 27: 27 %
            // 26 = 1 gives 'B' and Column becomes 0. Then 0 % 26 = 0 gives 'A' and Column becomes
            // -1, ending the loop with "AB". A 1-based Cells column therefore needs 1 subtracted
            // first.
            string result = "";

            do
            {
                result = Convert.ToChar(Column % 26 + 0x41) + result;
                Column = Column / 26 - 1;
            }
            while (Column != -1);

            return result;
        }

        public int GetUsedRangeRowsCount()
        {
            // There is no sheet guard here, so calling with no current sheet throws
            // NullReferenceException. UsedRange starts at the first used cell, not at row 1. For
            // example, used cells B3:D10 give 8 rows.
            return m_Worksheet.UsedRange.Rows.Count;
        }

        public int GetUsedRangeColumnsCount()
        {
            // Counts the same way as the row count, so in the B3:D10 example this returns 3
            // columns, not the last column number 4.
            return m_Worksheet.UsedRange.Columns.Count;
        }

        /// <summary>
        /// 指定範囲で検索し、見つかったセルの Column と Row を引数に設定する。
        /// </summary>
        /// <param name="findStr">文字列</param>
        /// <param name="Start">開始位置</param>
        /// <param name="End">終了位置</param>
        /// <param name="Column">検出毛の列[ref]</param>
        /// <param name="Row">検出毛の行[ref]</param>
        /// <returns>正常：True　異常：False</returns>
        public bool Find(string findStr, string Start, string End, ref int Column, ref int Row)
        {
            if (m_Worksheet == null)
                return false;

            Microsoft.Office.Interop.Excel.Range range = null;
            Microsoft.Office.Interop.Excel.Range findCell = null;

            // 指定範囲検索
            if (End == null)
                range = m_Worksheet.Range[Start, Type.Missing];
            else
                range = m_Worksheet.Range[Start, End];

            // Options passed as Type.Missing use Excel's persisted search settings, such as whole
            // or partial match and case sensitivity, from its last search. The search begins after
            // the range's top-left cell, so a match there is found last.
            findCell = range.Find(
                findStr,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                XlSearchDirection.xlNext,
                Type.Missing,
                Type.Missing,
                Type.Missing);

            // No match returns false and leaves Column and Row unchanged.
            if (findCell == null)
                return false;

            // 取得
            Column = findCell.Column;
            // Row and Column are absolute 1-based sheet coordinates, not offsets within the
            // searched range.
            Row = findCell.Row;

            // オブジェクト解放
            ReleaseComObject(range);
            ReleaseComObject(findCell);

            return true;
        }

        /// <summary>
        /// 値一括取得
        /// </summary>
        /// <param name="StRowNum">開始行</param>
        /// <param name="EndRowNum">終了行</param>
        /// <param name="StColNum">開始列</param>
        /// <param name="EndColNum">終了列</param>
        /// <param name="Value">取得値</param>
        /// <returns>正常：True　異常：False</returns>
        public bool GetRangeValueList(int StRowNum, int EndRowNum, int StColNum, int EndColNum, ref object[,] Value)
        {
            if (m_Worksheet == null)
                return false;

            // The block runs from (StRowNum, StColNum) to (EndRowNum, EndColNum).
            Microsoft.Office.Interop.Excel.Range range = m_Worksheet.Range[m_Worksheet.Cells[StRowNum, StColNum], m_Worksheet.Cells[EndRowNum, EndColNum]];

            // Value2 returns a 1-based array. For example, rows 2 to 4 and columns 1 to 3 put cell
            // A2 at Value[1, 1] and C4 at Value[3, 3]. Empty cells are null and numbers are
            // double.
            Value = (object[,])range.Value2;

            ReleaseComObject(range);

            return true;
        }
    }
}

/*
 * Fills the page's unit data at start-up from one of three sources: a spreadsheet workbook,
 * another load file handled by the frame loader, or a live data-creation run started through
 * CreateDataVM. For a workbook, two sheet pairs are read into object grids. Each sheet column
 * becomes one outdoor or indoor unit record, and the records are stored as timed snapshots in
 * UnitDataSet; the first snapshot also feeds the button and cycle binding lists and the outdoor
 * totals. For other files, the loader fills the indoor and outdoor frame lists, CreateDataVM turns
 * them into snapshots, and the outdoor frame count decides how the totals are refreshed at the
 * end. Apart from the early return on a missing file path, every path then runs
 * DetailInfomationKindSetting and adds an empty placeholder snapshot when UnitDataSet is still
 * empty.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Shapes;
using DataFrames;
using CreateData;
using System.Windows.Interop;
using LinkToolUv.Common;
using Communication;
using OxyPlot.Wpf;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;
using System.Windows.Threading;
using OxyPlot.Annotations;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_a : Page, ISystemConfigPage
    {
        /// <summary>
        /// Loads the initial unit data according to m_cmnInfo.ActionType, then refreshes the
        /// detail-kind setting and the outdoor totals. It reads and writes page fields
        /// (UnitDataSet, the ViewKind lists, the four binding lists, OutUnitTotal and the config
        /// infos) and drives the main window's loading indicator, status bar and buttons.
        /// </summary>
        private void InitInfoRead()
        {
            // Holds the outdoor frame count from the non-workbook loader. It stays -1 on the
            // workbook and data-creation paths, so the totals block at the end changes nothing
            // there; 0 means the file loaded no outdoor frames and clears the totals.
            int status = -1;
            // Set when any outdoor unit read from a workbook reports an undefined type code;
            // indoor units are not checked. Only the workbook path passes the result on, to
            // SwitchDetailInfoLabel.
            bool TypeCodeWarning = false;
            // File reference mode loads recorded data from LoadFilePath; any other mode starts
            // live data creation in the else branch.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
            {
                //=============LogDBのDBファイル名クリア===========
                model.CreateDataRun = false;
                // Clearing the log DB name and sequence number marks that no log DB is open while
                // a file is being viewed.
                model.NewLogDBFile = null;
                model.NewLogDBSeqNO = 0;
                //=============LogDBのDBファイル名クリア===========
                if (m_cmnInfo.LoadFilePath == null)
                {
                    // Returning here happens before the loading indicator is switched on, and
                    // before the detail-kind setup and placeholder snapshot at the end, so
                    // UnitDataSet is left as it was.
                    return;
                }
                // Only the file name is shown in the status bar; the full path goes into the
                // tooltips below.
                string draw_filename = System.IO.Path.GetFileName(m_cmnInfo.LoadFilePath);
                // WPF labels treat a single underscore as an access-key marker, so each underscore
                // is doubled to show the name literally. For example, log_01.xlsx is set as
                // log__01.xlsx and displays as log_01.xlsx.
                m_cmnInfo._MainLinkToolUvWindow.StatusBarOpenFilename.Content = draw_filename.Replace("_", "__");
                m_cmnInfo._MainLinkToolUvWindow.StatusBarOpenFilename.ToolTip = m_cmnInfo.LoadFilePath;
                m_cmnInfo._MainLinkToolUvWindow.StatusBarActionMode.ToolTip = m_cmnInfo.LoadFilePath;

                // The indicator is switched off again after either file branch finishes, including
                // after workbook read errors.
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(true);
                // The extension test ignores case, so .XLSX also takes the workbook path; every
                // other extension goes to the frame loader.
                if (System.IO.Path.GetExtension(m_cmnInfo.LoadFilePath).ToLower() == ".xlsx")
                {
                    string path = m_cmnInfo.LoadFilePath;
                    // The row and column counts and the grids are reused by the second sheet pair,
                    // which overwrites them.
                    int rowcnt_o = 0;
                    int colcnt_o = 0;
                    // Empty grids stand until GetRangeValueList replaces them with the sheet's
                    // used range.
                    object[,] values1_o = new object[0, 0];
                    int rowcnt_i = 0;
                    int colcnt_i = 0;
                    object[,] values1_i = new object[0, 0];
                    // Shared by both reads and never reset to false, so a failure in the first
                    // read also skips parsing of the second sheet pair.
                    bool xlsxReadError = false;
                    // One outdoor and one indoor record object are reused for every column of both
                    // snapshots. The valid and None branches assign the same set of fields, so no
                    // value is carried over from the previous column.
                    OutDoorUnitClass OutData = new OutDoorUnitClass();
                    InDoorUnitClass InData = new InDoorUnitClass();
                    // The workbook is opened and closed separately for each sheet pair.
                    ExcelIf openBook = new ExcelIf();
                    if (File.Exists(path))
                    {
                        try
                        {
                            // Both sheets of a pair are read inside one open, so the workbook is
                            // closed again before any parsing starts.
                            openBook.ExcelOpen(path);
                            openBook.SelectSheet("OutDoorInfo");
                            rowcnt_o = openBook.GetUsedRangeRowsCount();
                            colcnt_o = openBook.GetUsedRangeColumnsCount();
                            // The loops below index this grid from 1 up to the row and column
                            // counts, so it is used as 1-based. Column 1 holds the item labels,
                            // each later column holds one unit, and unit values start at row 2.
                            openBook.GetRangeValueList(1, rowcnt_o, 1, colcnt_o, ref values1_o);
                            openBook.SelectSheet("InDoorInfo");
                            rowcnt_i = openBook.GetUsedRangeRowsCount();
                            colcnt_i = openBook.GetUsedRangeColumnsCount();
                            // The indoor sheet is read the same way into its own grid and counts.
                            openBook.GetRangeValueList(1, rowcnt_i, 1, colcnt_i, ref values1_i);
                            openBook.ExcelClose();
                        }
                        catch
                        {
                            // The workbook is closed on any failure in opening, sheet selection or
                            // range reading, before the error is shown.
                            openBook.ExcelClose();
                            System.Windows.MessageBox.Show("File Read Error");
                            xlsxReadError = true;
                        }
                    }
                    else
                    {
                        // A missing file is reported here and again by the second read below,
                        // which repeats the same existence check.
                        System.Windows.MessageBox.Show("No File");
                        xlsxReadError = true;
                    }
                    if ((xlsxReadError == false))
                    {
                        // Each sheet needs at least two used rows and one used column. Otherwise
                        // an error is shown and no snapshot is added for this pair.
                        if ((rowcnt_o < 2) || (colcnt_o < 1))
                        {
                            System.Windows.MessageBox.Show("OutUnit Data Error");
                        }
                        else if ((rowcnt_i < 2) || (colcnt_i < 1))
                        {
                            System.Windows.MessageBox.Show("InUnit Data Error");
                        }
                        else
                        {
                            try
                            {
                                #region CreateDataVM.CreateOutData/CreateDataVM.CreateInData

                                // The first snapshot is added before parsing, so it stays in
                                // UnitDataSet even if a parse below throws.
                                UnitDataSet.Add(new UnitStatusClass());
                                // A fixed timestamp is used; the second and third snapshots are
                                // stamped one and two minutes later.
                                UnitDataSet[0].Time = new DateTime(2020, 02, 25, 13, 0, 0);

                                // Collects the item labels from column 1, rows 2 to rowcnt_o. For
                                // example, rowcnt_o = 40 gives rows 2 through 40, which is 39
                                // labels.
                                for (int i_row = 0; i_row < rowcnt_o - 1; i_row++)
                                {
                                    ViewKind_O.Add(values1_o[i_row + 2, 1].ToString());
                                }
                                // Each column from 2 to colcnt_o is one outdoor unit. For example,
                                // colcnt_o = 4 reads columns 2, 3 and 4, and colcnt_o = 1 reads
                                // none.
                                for (int i_col = 0; i_col < colcnt_o - 1; i_col++)
                                {
                                    // Rows are read in a fixed order starting at row 2, so
                                    // inserting or moving a row in the sheet shifts every later
                                    // field.
                                    int i_row = 2;
                                    // A cell that does not convert or parse throws, which ends the
                                    // whole snapshot in the Data Read Error catch below.
                                    OutData.No = int.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                    OutData.ModelName = values1_o[i_row++, 2 + i_col].ToString();
                                    // A model name of exactly "None" marks an empty unit slot.
                                    // Only No and ModelName are read for that column, and the
                                    // remaining fields are zeroed.
                                    if (OutData.ModelName != "None")
                                    {
                                        OutData.IsValid = true;
                                        OutData.SerialNumber = values1_o[i_row++, 2 + i_col].ToString();
                                        // Hp is parsed as an int, while the sensor-style values
                                        // after it are parsed as doubles.
                                        OutData.Hp = int.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Cmp1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Cmp2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Fan = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Pd = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Ps = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tu = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Td1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Td2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Te1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Te2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Te3 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tl1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tl2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tl3 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tg1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tg2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tg3 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Ts1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Ts3 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.To = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tk1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tk2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.i1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.i2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        // The four Pmv values are parsed as ints.
                                        OutData.Pmv1 = int.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Pmv2 = int.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Pmv3 = int.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Pmv4 = int.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        // Switch cells are compared against the exact text "ON".
                                        // Any other text, including lower-case "on", gives 0.
                                        OutData.Sv41 = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv42 = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv2 = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv3D = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv3F = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv5B = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv51 = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv52 = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        // One byte cell carries two codes: the low nibble becomes
                                        // CheckCode[0] and the high nibble becomes NoticeCode[0].
                                        // For example, 0x35 (53) gives CheckCode[0] = 5 and
                                        // NoticeCode[0] = 3. byte.Parse rejects values above 255.
                                        byte temp = byte.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        // New five-entry arrays are made for each column, so one
                                        // unit's arrays are not reused for the next. Entries 1 to
                                        // 4 stay 0.
                                        byte[] temp2 = new byte[5];
                                        byte[] temp3 = new byte[5];
                                        temp2[0] = (byte)(temp & 0x0f);
                                        temp3[0] = (byte)((temp & 0xf0) >> 4);
                                        OutData.CheckCode = temp2;
                                        OutData.NoticeCode = temp3;
                                        // BackUp is kept as raw cell text, without parsing.
                                        OutData.BackUp = values1_o[i_row++, 2 + i_col].ToString();
                                        OutData.FourWay = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        // TypeCode is the last outdoor row read, so each valid
                                        // outdoor column spans rows 2 to 44 of the grid.
                                        OutData.TypeCode = byte.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        // One undefined code anywhere in either snapshot raises
                                        // the warning for the whole load.
                                        if (OutData.IsUndefinedTypeCode())
                                        {
                                            TypeCodeWarning = true;
                                        }
                                    }
                                    else
                                    {
                                        // Empty slots get zero values and empty code arrays.
                                        OutData.IsValid = false;
                                        OutData.SerialNumber = "0";
                                        OutData.Hp = 0;
                                        OutData.Cmp1 = 0;
                                        OutData.Cmp2 = 0;
                                        OutData.Fan = 0;
                                        OutData.Pd = 0;
                                        OutData.Ps = 0;
                                        OutData.Tu = 0;
                                        OutData.Td1 = 0;
                                        OutData.Td2 = 0;
                                        OutData.Te1 = 0;
                                        OutData.Te2 = 0;
                                        OutData.Te3 = 0;
                                        OutData.Tl1 = 0;
                                        OutData.Tl2 = 0;
                                        OutData.Tl3 = 0;
                                        OutData.Tg1 = 0;
                                        OutData.Tg2 = 0;
                                        OutData.Tg3 = 0;
                                        OutData.Ts1 = 0;
                                        OutData.Ts3 = 0;
                                        OutData.To = 0;
                                        OutData.Tk1 = 0;
                                        OutData.Tk2 = 0;
                                        OutData.i1 = 0;
                                        OutData.i2 = 0;
                                        OutData.Pmv1 = 0;
                                        OutData.Pmv2 = 0;
                                        OutData.Pmv3 = 0;
                                        OutData.Pmv4 = 0;
                                        OutData.Sv41 = 0;
                                        OutData.Sv42 = 0;
                                        OutData.Sv2 = 0;
                                        OutData.Sv3D = 0;
                                        OutData.Sv3F = 0;
                                        OutData.Sv5B = 0;
                                        OutData.Sv51 = 0;
                                        OutData.Sv52 = 0;
                                        byte[] temp2 = new byte[5];
                                        byte[] temp3 = new byte[5];
                                        OutData.CheckCode = temp2;
                                        OutData.NoticeCode = temp3;
                                        OutData.BackUp = "";
                                        OutData.FourWay = 0;
                                        OutData.TypeCode = 0;
                                        // The zero type code of an empty slot is checked too, so
                                        // whether empty slots raise the warning depends on how
                                        // IsUndefinedTypeCode treats 0.
                                        if (OutData.IsUndefinedTypeCode())
                                        {
                                            TypeCodeWarning = true;
                                        }
                                    }
                                    // The record is stored in snapshot 0 and then read back by
                                    // unit number to build the button and cycle view items. Only
                                    // this first snapshot feeds the binding lists.
                                    UnitDataSet[0].OutDoorData_set(OutData);
                                    // No is a nullable value here; .Value uses the number parsed
                                    // at the top of the column.
                                    BindOutUnitButtonInfoList.Add(new OutUnitButtonInfo(UnitDataSet[0].OutDoorData_get(OutData.No.Value)));
                                    BindOutUnitCycleInfoList.Add(new OutUnitCycleInfo(UnitDataSet[0].OutDoorData_get(OutData.No.Value)));
                                }
                                // Totals are taken from snapshot 0 after all outdoor columns are
                                // stored.
                                OutUnitTotal.TotalHp = UnitDataSet[0].OutTotalHP_strval;
                                OutUnitTotal.TotalOutUnit = UnitDataSet[0].OutDoorCount.ToString();

                                // Indoor labels come from column 1 of the indoor grid, in the same
                                // way as the outdoor labels.
                                for (int i_row = 0; i_row < rowcnt_i - 1; i_row++)
                                {
                                    ViewKind_I.Add(values1_i[i_row + 2, 1].ToString());
                                }
                                // Each indoor column from 2 to colcnt_i is one indoor unit.
                                for (int i_col = 0; i_col < colcnt_i - 1; i_col++)
                                {
                                    int i_row = 2;
                                    // Indoor columns have an address row between No and ModelName
                                    // that outdoor columns lack.
                                    InData.No = int.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                    InData.Addr = ushort.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                    InData.ModelName = values1_i[i_row++, 2 + i_col].ToString();
                                    if (InData.ModelName != "None")
                                    {
                                        InData.IsValid = true;
                                        InData.SerialNumber = values1_i[i_row++, 2 + i_col].ToString();
                                        // The row after the serial number is skipped without being
                                        // read, so Type comes from row 7: No at 2, Addr at 3,
                                        // ModelName at 4, serial at 5, skipped at 6.
                                        i_row++;
                                        InData.Type = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.Ability = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TempSetting = double.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.RealRun = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        // Run and RealTher use the same exact "ON" match as the
                                        // outdoor switches.
                                        InData.Run = (byte)(values1_i[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        InData.RealTher = (byte)(values1_i[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        InData.Fan = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.Pmv = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TC2temp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TCJtemp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TC1temp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TAtemp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TOAtemp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TSAtemp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.Tf = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        // The same packed byte is used as for outdoor units, but
                                        // the nibbles go the other way: the low nibble goes to
                                        // NoticeCode[0] and the high nibble to CheckCode[0]. For
                                        // example, 0x21 gives NoticeCode[0] = 1 and CheckCode[0] =
                                        // 2.
                                        byte temp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        byte[] temp2 = new byte[5];
                                        byte[] temp3 = new byte[5];
                                        temp2[0] = (byte)(temp & 0x0f);
                                        temp3[0] = (byte)((temp & 0xf0) >> 4);
                                        InData.NoticeCode = temp2;
                                        InData.CheckCode = temp3;
                                        InData.OutAirProcess = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        // Indoor Hp is parsed as a double, unlike the outdoor int.
                                        InData.Hp = double.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TypeCode = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.RequirementCapa = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                    }
                                    else
                                    {
                                        InData.IsValid = false;
                                        InData.SerialNumber = "0";
                                        // Empty indoor slots get Type 100 rather than 0; the other
                                        // fields are zeroed.
                                        InData.Type = 100;
                                        InData.Ability = 0;
                                        InData.TempSetting = 0;
                                        InData.RealRun = 0;
                                        InData.Run = 0;
                                        InData.RealTher = 0;
                                        InData.Fan = 0;
                                        InData.Pmv = 0;
                                        InData.TC2temp = 0;
                                        InData.TCJtemp = 0;
                                        InData.TC1temp = 0;
                                        InData.TAtemp = 0;
                                        InData.TOAtemp = 0;
                                        InData.TSAtemp = 0;
                                        InData.Tf = 0;
                                        byte[] temp2 = new byte[5];
                                        byte[] temp3 = new byte[5];
                                        InData.NoticeCode = temp2;
                                        InData.CheckCode = temp3;
                                        InData.OutAirProcess = 0;
                                        InData.Hp = 0;
                                        InData.TypeCode = 0;
                                        InData.RequirementCapa = 0;
                                    }
                                    // The indoor record is stored in snapshot 0 and read back by
                                    // unit number for the indoor button and cycle items, in the
                                    // same way as the outdoor units.
                                    UnitDataSet[0].InDoorData_set(InData);
                                    BindInUnitButtonInfoList.Add(new InUnitButtonInfo(UnitDataSet[0].InDoorData_get(InData.No.Value)));
                                    BindInUnitCycleInfoList.Add(new InUnitCycleInfo(UnitDataSet[0].InDoorData_get(InData.No.Value)));
                                }

                                #endregion
                            }
                            catch
                            {
                                // Any exception while parsing is shown once and stops the rest of
                                // this snapshot; entries already stored in UnitDataSet and the
                                // binding lists remain.
                                System.Windows.MessageBox.Show("Data Read Error");
                            }
                        }
                    }

                    // The second snapshot repeats the read from the sheet pair with the 2 suffix,
                    // reusing the same grids and counts.
                    if (File.Exists(path))
                    {
                        try
                        {
                            openBook.ExcelOpen(path);
                            openBook.SelectSheet("OutDoorInfo2");
                            rowcnt_o = openBook.GetUsedRangeRowsCount();
                            colcnt_o = openBook.GetUsedRangeColumnsCount();
                            openBook.GetRangeValueList(1, rowcnt_o, 1, colcnt_o, ref values1_o);
                            openBook.SelectSheet("InDoorInfo2");
                            rowcnt_i = openBook.GetUsedRangeRowsCount();
                            colcnt_i = openBook.GetUsedRangeColumnsCount();
                            openBook.GetRangeValueList(1, rowcnt_i, 1, colcnt_i, ref values1_i);
                            openBook.ExcelClose();
                        }
                        catch
                        {
                            openBook.ExcelClose();
                            System.Windows.MessageBox.Show("File Read Error");
                            // Setting the flag here skips the parse of the second pair only; the
                            // first snapshot is already stored.
                            xlsxReadError = true;
                        }
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("No File");
                        xlsxReadError = true;
                    }
                    // This is also false when the first read failed, because the flag is never
                    // reset.
                    if ((xlsxReadError == false))
                    {
                        if ((rowcnt_o < 2) || (colcnt_o < 1))
                        {
                            System.Windows.MessageBox.Show("OutUnit Data Error");
                        }
                        else if ((rowcnt_i < 2) || (colcnt_i < 1))
                        {
                            System.Windows.MessageBox.Show("InUnit Data Error");
                        }
                        else
                        {
                            try
                            {
                                // Indexing with 1 assumes that the first snapshot's entry sits at
                                // index 0 and this one at index 1.
                                UnitDataSet.Add(new UnitStatusClass());
                                // Stamped one minute after the first snapshot.
                                UnitDataSet[1].Time = new DateTime(2020, 02, 25, 13, 1, 0);

                                // Uses the same column layout as the first outdoor sheet, but only
                                // the record is stored. Labels, binding lists and totals are not
                                // rebuilt from this snapshot.
                                for (int i_col = 0; i_col < colcnt_o - 1; i_col++)
                                {
                                    int i_row = 2;
                                    OutData.No = int.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                    OutData.ModelName = values1_o[i_row++, 2 + i_col].ToString();
                                    if (OutData.ModelName != "None")
                                    {
                                        OutData.IsValid = true;
                                        OutData.SerialNumber = values1_o[i_row++, 2 + i_col].ToString();
                                        OutData.Hp = int.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Cmp1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Cmp2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Fan = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Pd = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Ps = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tu = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Td1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Td2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Te1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Te2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Te3 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tl1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tl2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tl3 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tg1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tg2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tg3 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Ts1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Ts3 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.To = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tk1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Tk2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.i1 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.i2 = double.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Pmv1 = int.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Pmv2 = int.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Pmv3 = int.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Pmv4 = int.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        OutData.Sv41 = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv42 = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv2 = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv3D = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv3F = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv5B = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv51 = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.Sv52 = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        byte temp = byte.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        byte[] temp2 = new byte[5];
                                        byte[] temp3 = new byte[5];
                                        temp2[0] = (byte)(temp & 0x0f);
                                        temp3[0] = (byte)((temp & 0xf0) >> 4);
                                        OutData.CheckCode = temp2;
                                        OutData.NoticeCode = temp3;
                                        OutData.BackUp = values1_o[i_row++, 2 + i_col].ToString();
                                        OutData.FourWay = (byte)(values1_o[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        OutData.TypeCode = byte.Parse(values1_o[i_row++, 2 + i_col].ToString());
                                        if (OutData.IsUndefinedTypeCode())
                                        {
                                            TypeCodeWarning = true;
                                        }
                                    }
                                    else
                                    {
                                        OutData.IsValid = false;
                                        OutData.SerialNumber = "0";
                                        OutData.Hp = 0;
                                        OutData.Cmp1 = 0;
                                        OutData.Cmp2 = 0;
                                        OutData.Fan = 0;
                                        OutData.Pd = 0;
                                        OutData.Ps = 0;
                                        OutData.Tu = 0;
                                        OutData.Td1 = 0;
                                        OutData.Td2 = 0;
                                        OutData.Te1 = 0;
                                        OutData.Te2 = 0;
                                        OutData.Te3 = 0;
                                        OutData.Tl1 = 0;
                                        OutData.Tl2 = 0;
                                        OutData.Tl3 = 0;
                                        OutData.Tg1 = 0;
                                        OutData.Tg2 = 0;
                                        OutData.Tg3 = 0;
                                        OutData.Ts1 = 0;
                                        OutData.Ts3 = 0;
                                        OutData.To = 0;
                                        OutData.Tk1 = 0;
                                        OutData.Tk2 = 0;
                                        OutData.i1 = 0;
                                        OutData.i2 = 0;
                                        OutData.Pmv1 = 0;
                                        OutData.Pmv2 = 0;
                                        OutData.Pmv3 = 0;
                                        OutData.Pmv4 = 0;
                                        OutData.Sv41 = 0;
                                        OutData.Sv42 = 0;
                                        OutData.Sv2 = 0;
                                        OutData.Sv3D = 0;
                                        OutData.Sv3F = 0;
                                        OutData.Sv5B = 0;
                                        OutData.Sv51 = 0;
                                        OutData.Sv52 = 0;
                                        byte[] temp2 = new byte[5];
                                        byte[] temp3 = new byte[5];
                                        OutData.CheckCode = temp2;
                                        OutData.NoticeCode = temp3;
                                        OutData.BackUp = "";
                                        OutData.FourWay = 0;
                                        OutData.TypeCode = 0;
                                        if (OutData.IsUndefinedTypeCode())
                                        {
                                            TypeCodeWarning = true;
                                        }
                                    }
                                    // Stored in snapshot 1 only; no button or cycle items are
                                    // added for it.
                                    UnitDataSet[1].OutDoorData_set(OutData);
                                }

                                // This if governs only the following for loop. Labels are
                                // collected here only when the first indoor read produced none.
                                if (ViewKind_I.Count == 0)
                                for (int i_row = 0; i_row < rowcnt_i - 1; i_row++)
                                {
                                    ViewKind_I.Add(values1_i[i_row + 2, 1].ToString());
                                }
                                // Uses the same indoor layout as the first read, including the
                                // skipped row after the serial number.
                                for (int i_col = 0; i_col < colcnt_i - 1; i_col++)
                                {
                                    int i_row = 2;
                                    InData.No = int.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                    InData.Addr = ushort.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                    InData.ModelName = values1_i[i_row++, 2 + i_col].ToString();
                                    if (InData.ModelName != "None")
                                    {
                                        InData.IsValid = true;
                                        InData.SerialNumber = values1_i[i_row++, 2 + i_col].ToString();
                                        i_row++;
                                        InData.Type = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.Ability = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TempSetting = double.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.RealRun = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.Run = (byte)(values1_i[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        InData.RealTher = (byte)(values1_i[i_row++, 2 + i_col].ToString() == "ON" ? 1 : 0);
                                        InData.Fan = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.Pmv = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TC2temp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TCJtemp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TC1temp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TAtemp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TOAtemp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TSAtemp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.Tf = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        byte temp = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        byte[] temp2 = new byte[5];
                                        byte[] temp3 = new byte[5];
                                        temp2[0] = (byte)(temp & 0x0f);
                                        temp3[0] = (byte)((temp & 0xf0) >> 4);
                                        InData.NoticeCode = temp2;
                                        InData.CheckCode = temp3;
                                        InData.OutAirProcess = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.Hp = double.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.TypeCode = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                        InData.RequirementCapa = byte.Parse(values1_i[i_row++, 2 + i_col].ToString());
                                    }
                                    else
                                    {
                                        InData.IsValid = false;
                                        InData.SerialNumber = "0";
                                        InData.Type = 100;
                                        InData.Ability = 0;
                                        InData.TempSetting = 0;
                                        InData.RealRun = 0;
                                        InData.Run = 0;
                                        InData.RealTher = 0;
                                        InData.Fan = 0;
                                        InData.Pmv = 0;
                                        InData.TC2temp = 0;
                                        InData.TCJtemp = 0;
                                        InData.TC1temp = 0;
                                        InData.TAtemp = 0;
                                        InData.TOAtemp = 0;
                                        InData.TSAtemp = 0;
                                        InData.Tf = 0;
                                        byte[] temp2 = new byte[5];
                                        byte[] temp3 = new byte[5];
                                        InData.NoticeCode = temp2;
                                        InData.CheckCode = temp3;
                                        InData.OutAirProcess = 0;
                                        InData.Hp = 0;
                                        InData.TypeCode = 0;
                                        InData.RequirementCapa = 0;
                                    }
                                    // The indoor record is stored in snapshot 1 only.
                                    UnitDataSet[1].InDoorData_set(InData);
                                }
                            }
                            catch
                            {
                                System.Windows.MessageBox.Show("Data Read Error");
                            }
                        }
                    }


                    // With two or more entries, a third snapshot is produced from the first.
                    if (UnitDataSet.Count >= 2)
                    {
                        UnitDataSet.Add(new UnitStatusClass());
                        // Replaces the newly added empty entry with a clone of snapshot 0. This
                        // lands on the new entry only when Count was exactly 2 before the Add.
                        UnitDataSet[2] = UnitDataSet[0].DeepClone();
                        // Stamped two minutes after the first snapshot.
                        UnitDataSet[2].Time = new DateTime(2020, 02, 25, 13, 2, 0);
                    }

                    // Passes the type-code warning collected from both snapshots to the main
                    // window; only the workbook path does this.
                    m_cmnInfo._MainLinkToolUvWindow.SwitchDetailInfoLabel(TypeCodeWarning);
                }
                else
                {
                    //=============XLSX種別ではない場合ファイル読み込み（CreateData.dllを利用）===========
                    System.Collections.Generic.Dictionary<string, FrameList> framelistdic =
                        new System.Collections.Generic.Dictionary<string, FrameList>();
                    // The indoor and outdoor frame lists are registered under fixed keys, and the
                    // dictionary is handed to the loader before start.
                    framelistdic["内部機器リスト"] = InDoorUnitClassframeList;
                    framelistdic["外部機器リスト"] = OutDoorUnitClassframeList;
                    // New config objects are created for each load and passed to the loader
                    // together with the file path, the data-definition DB path and the checksum
                    // mode.
                    OutConfigInfo = new ConfigInfo();
                    InConfigInfo = new ConfigInfo();
                    LoadData load = new LoadData(m_cmnInfo.LoadFilePath, m_cmnInfo.DataDefinitionDBPath,
                        OutConfigInfo, InConfigInfo, m_cmnInfo.NoChecksumMode);
                    int DBKind = 0; ///< 読み込んだファイルがDB形式かどうか判別するフラグ
                    long seqno = 0; ///< 読み込んだファイルがログ形式の場合，ファイルに既に保存されてるシーケンス番号取得
                    string tempFilename = "";
                    bool bLogFile = false;
                    bool AutoLog = false;
                    // getLoadInfo fills the ref locals with the file's kind and log details before
                    // loading starts.
                    load.getLoadInfo(ref DBKind, ref seqno, ref tempFilename, ref bLogFile, ref AutoLog);
                    load.setFameListDictionary(framelistdic);
                    // The frame-list counts below are taken as soon as start returns.
                    load.start();

                    int count_i = InDoorUnitClassframeList.get().Count;
                    // The outdoor frame count becomes status for the totals step at the end: 0
                    // blanks the totals, and any larger value fills them from snapshot 0.
                    status = OutDoorUnitClassframeList.get().Count;

                    // Turns the loaded frame lists into UnitDataSet entries.
                    CreateDataVM.addToUnitDataSet(OutDoorUnitClassframeList, InDoorUnitClassframeList);
                    //=============XLSX種別ではない場合ファイル読み込み（CreateData.dllを利用）===========
                    //一旦DisplaySpanを1以上とすることで，グラフ表示時にUpdateを画面側から出さないこととする
                    //DisplaySpanが1以上となることでグラフリフレッシュはしない形に変更
                    m_cmnInfo.DisplaySpan = 1.0;
                }
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);
                // Switches the main window's buttons to the state used for an opened reference
                // file.
                m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_REF_Open();
            }
            else
            {
                //=============LogDBを開かない状態であるため，DBファイル名クリア===========
                model.CreateDataRun = true;
                // Marks that no log DB file is open in this mode, while CreateDataRun is set to
                // true.
                model.NewLogDBFile = null;
                model.NewLogDBSeqNO = 0; ///< 開いているLogDBのファイル名が未設定であることを示すフラグ
                                               //=============LogDBを開かない状態であるため，DBファイル名クリア===========
                m_cmnInfo.DisplaySpan = 0.0;
                // CreateDataVM receives the data-definition DB path, timing settings and fresh
                // config objects before its command is executed.
                CreateDataVM.DataDefinitionDb = m_cmnInfo.DataDefinitionDBPath;
                CreateDataVM.ClearFlag = true; //通信起動時常にTrue
                // TimeSpan is taken as seconds and converted to milliseconds; for example, 5
                // becomes 5000.
                CreateDataVM.UpdateSpan = System.Convert.ToInt32(m_cmnInfo.TimeSpan) * 1000;
                CreateDataVM.UpdateCount = m_cmnInfo.UpdateCount;
                CreateDataVM.DisplaySpan = m_cmnInfo.DisplaySpan;
                // Each new config object is stored on the page and also handed to CreateDataVM.
                OutConfigInfo = new ConfigInfo();
                CreateDataVM.OutConfigInfo = OutConfigInfo;
                InConfigInfo = new ConfigInfo();
                CreateDataVM.InConfigInfo = InConfigInfo;
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(true);
                // Starts data creation with the settings above. status stays -1 on this path, so
                // the totals are left untouched at the end.
                CreateDataVM.CreateDataCommand.Execute(null);
                //一旦DisplaySpanを1以上とすることで，グラフ表示時にUpdateを画面側から出さないこととする
                //DisplaySpanが1以上となることでグラフリフレッシュはしない形に変更
                m_cmnInfo.DisplaySpan = 1.0;
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);
                // Switches the main window's buttons to the state used for a communication
                // connection.
                m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_COM_Connect();
                // No file is open in this mode, so the action-mode tooltip is cleared.
                m_cmnInfo._MainLinkToolUvWindow.StatusBarActionMode.ToolTip = "";
            }
            // Runs on every path that did not return early.
            DetailInfomationKindSetting();
            // A status of 0 or more comes only from the non-workbook file load. The workbook and
            // data-creation paths keep -1 and leave the totals as they are.
            if (UnitDataSet.Count != 0)
            {
                if (status == 0)
                {
                    // The loaded file had no outdoor frames, so the totals and line address are
                    // blanked.
                    OutUnitTotal.TotalHp = "";
                    OutUnitTotal.TotalOutUnit = "";
                    OutUnitTotal.LineAddr = "";
                }
                else if (status > 0)
                {
                    try
                    {
                        // Each total is read in its own try, so one that throws is blanked while
                        // the others are still filled.
                        OutUnitTotal.TotalHp = UnitDataSet[0].OutTotalHP_strval;
                    }
                    catch (System.Exception)
                    {
                        OutUnitTotal.TotalHp = "";
                    }
                    try
                    {
                        OutUnitTotal.TotalOutUnit = UnitDataSet[0].OutDoorCount.ToString();
                    }
                    catch (System.Exception)
                    {
                        OutUnitTotal.TotalOutUnit = "";
                    }
                    //1011【OP対応】Fi-Fc対応×HD202実施時 LINEADDRESSの表示処理を追加
                    try
                    {
                        // The line address shown comes from outdoor unit number 1 of snapshot 0;
                        // if that lookup throws, the address is blank.
                        OutUnitTotal.LineAddr = UnitDataSet[0].OutDoorData_get(1).LINEADDRESS_strval;
                    }
                    catch (System.Exception)
                    {
                        OutUnitTotal.LineAddr = "";
                    }
                }
            }
            else
            {
                // When no path produced a snapshot, an empty one built with the four binding lists
                // is added, so UnitDataSet has at least one entry afterwards.
                UnitDataSet.Add(createEmptyUnitStatusClass(BindOutUnitButtonInfoList, BindInUnitButtonInfoList, BindOutUnitCycleInfoList, BindInUnitCycleInfoList));
            }
        }
    }
}

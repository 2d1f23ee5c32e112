/*
 * Loads the unit data the page displays, choosing between reading a saved file and starting live
 * data creation. In file mode, an .xlsx workbook is parsed column by column into outdoor and
 * indoor unit objects, which build up to three timed snapshots in UnitDataSet plus the bound
 * button and cycle lists. Any other file is decoded by LoadData into the indoor and outdoor frame
 * lists, which CreateDataVM then converts into UnitDataSet. In the other action mode, settings are
 * copied into CreateDataVM and its create command is run. Both paths end by setting the detail
 * kinds and filling or clearing the outdoor totals shown on the page.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Net.Http;

using CreateData;
using DataFrames;
using Communication;
using LinkToolUv.Common;

namespace LinkToolUv
{
    /// <summary>
    /// Interaction logic for SystemConfigPage_shrm_u.xaml
    /// </summary>
    public partial class SystemConfigPage_shrm_u : Page, ISystemConfigPage
    {
        /// <summary>
        /// Fills UnitDataSet, the bound unit lists and the status bar for the current action type,
        /// then updates the outdoor totals. It adds to UnitDataSet and the bound lists without
        /// clearing them, so the fixed indexes 0, 1 and 2 used in the workbook path rely on
        /// UnitDataSet being empty on entry.
        /// </summary>
        void InitInfoRead()
        {
            // Stays -1 unless the non-workbook file path sets it to the outdoor frame count, so
            // the total-update branches at the end run only for that path.
            int outcount = -1;
            // Set when any parsed outdoor unit reports an undefined type code; its final value
            // chooses the detail label through SwitchDetailInfoLabel.
            bool undefined_flg = false;

            // File reference mode reads saved data and turns data creation off; every other action
            // type takes the live creation path in the else branch.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
            {
                // The new log DB fields are cleared before the null check, so they are reset even
                // when no file has been chosen.
                model.CreateDataRun = false;
                model.NewLogDBFile = null;
                model.NewLogDBSeqNO = 0;

                // The early return comes before the loading UI is shown, so the UI is never left
                // in its loading state, and the final detail and total steps are skipped.
                if (m_cmnInfo.LoadFilePath == null)
                    return;

                string file_name = System.IO.Path.GetFileName(m_cmnInfo.LoadFilePath);
                // WPF label content treats a single underscore as an access-key marker, so each
                // underscore is doubled to show it literally; for example "log_01.xlsx" becomes
                // "log__01.xlsx" and displays as "log_01.xlsx".
                m_cmnInfo._MainLinkToolUvWindow.StatusBarOpenFilename.Content = file_name.Replace("_", "__");
                m_cmnInfo._MainLinkToolUvWindow.StatusBarOpenFilename.ToolTip = m_cmnInfo.LoadFilePath;

                // Both the file name and the action mode items show the full path as a tooltip,
                // while the label itself shows only the name.
                m_cmnInfo._MainLinkToolUvWindow.StatusBarActionMode.ToolTip = m_cmnInfo.LoadFilePath;

                // ローディングUIを表示
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(true);

                // The extension is lowered before the compare, so ".XLSX" also takes the workbook
                // path; every other extension goes to LoadData.
                if (System.IO.Path.GetExtension(m_cmnInfo.LoadFilePath).ToLower() == ".xlsx")
                {
                    string path = m_cmnInfo.LoadFilePath;

                    // Row count, column count and cell array for the outdoor sheet (O) and indoor
                    // sheet (I); the empty arrays stay in place if a read fails before filling
                    // them.
                    int Ort = 0; int Orc = 0; object[,] objsOData = new object[0, 0];
                    int Irt = 0; int Irc = 0; object[,] objsIData = new object[0, 0];

                    // Once set, this flag is never cleared, so a failure on the first read also
                    // skips parsing of the second sheet pair.
                    bool abort_flg = false;
                    // One outdoor and one indoor object are refilled for every column of both
                    // sheet pairs and passed to the set methods each time.
                    OutDoorUnitClass odu = new OutDoorUnitClass();
                    InDoorUnitClass idu = new InDoorUnitClass();

                    ExcelIf excel = new ExcelIf();

                    // A missing file shows "No File" and skips parsing but still runs the second
                    // read block, which shows the same message again.
                    if (System.IO.File.Exists(path))
                    {
                        try
                        {
                            // The workbook is opened, both sheets are read in full, and it is
                            // closed before any parsing, so parse errors never leave it open.
                            excel.ExcelOpen(path);
                            excel.SelectSheet("OutDoorInfo");                // OutDoorSheet
                            Ort = excel.GetUsedRangeRowsCount();             // Row range 
                            Orc = excel.GetUsedRangeColumnsCount();          // Column range
                            // Reads rows 1..Ort and columns 1..Orc of the used range; the loops
                            // index the array as [row, column], with row 1 as headers, column 1 as
                            // the field names and each later column as one unit.
                            excel.GetRangeValueList(1, Ort, 1, Orc, ref objsOData);

                            excel.SelectSheet("InDoorInfo"); // InDoorSheet
                            Irt = excel.GetUsedRangeRowsCount();             // Row range 
                            Irc = excel.GetUsedRangeColumnsCount();          // Column range
                            excel.GetRangeValueList(1, Irt, 1, Irc, ref objsIData);

                            excel.ExcelClose();
                        }
                        catch
                        {
                            // Closes the workbook on any open, select or read failure before
                            // reporting it, then marks the load as aborted.
                            excel.ExcelClose();
                            MessageBox.Show("File Read Error");
                            abort_flg = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("No File");
                        abort_flg = true;
                    }

                    if (!abort_flg)
                    {
                        // At least two rows, a header and one field, are required; one column
                        // passes the check but yields no units, since the unit loops run Orc - 1
                        // times.
                        if ((Ort < 2) || (Orc < 1))
                        {
                            MessageBox.Show("OutUnit Data Error");
                        }
                        else if ((Irt < 2) || (Irc < 1))
                        {
                            MessageBox.Show("InUnit Data Error");
                        }
                        else
                        {
                            // Any exception in parsing, such as a cell that is not a number for
                            // Parse or an empty cell whose null value has ToString called on it,
                            // ends up here, and whatever was added before the failure stays in
                            // UnitDataSet and the lists.
                            try
                            {
                                // Outdoor データ取得
                                UnitDataSet.Add(new UnitStatusClass());
                                // Snapshots get fixed timestamps one minute apart rather than
                                // times from the file, so the first sheet pair is snapshot 0 and
                                // the second is snapshot 1.
                                UnitDataSet[0].Time = new DateTime(2020, 2, 25, 13, 0, 0);

                                // Binding 用のリストへの展開
                                for (int i = 0; i < Ort - 1; i++)
                                {
                                    // Column 1 of rows 2..Ort holds the field names; for example,
                                    // Ort = 45 adds the 44 names in rows 2 to 45.
                                    ViewKind_O.Add(objsOData[i + 2, 1].ToString());
                                }

                                // Each column from 2 onward is one outdoor unit, read top to
                                // bottom with u advancing one row per field, so the order of the
                                // assignments below must match the row order of the sheet.
                                for (int i = 0; i < (Orc - 1); i++)
                                {
                                    //2行目を飛ばしていく
                                    int u = 2;

                                    // The unit number comes first and is later the key for
                                    // OutDoorData_get when the bound entries are built.
                                    odu.No = Int32.Parse(objsOData[u++, 2 + i].ToString());
                                    odu.ModelName = objsOData[u++, 2 + i].ToString();
                                    // A model name of exactly "None" marks an empty slot; the
                                    // remaining rows of that column are then not read and every
                                    // field gets a fixed default.
                                    if (odu.ModelName != "None")
                                    {
                                        odu.IsValid = true;
                                        odu.SerialNumber = objsOData[u++, 2 + i].ToString();
                                        odu.Hp = Int32.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Cmp1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Cmp2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Fan = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Pd = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Ps = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tu = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Td1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Td2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Te1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Te2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Te3 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tl1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tl2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tl3 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tg1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tg2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tg3 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Ts1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Ts3 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.To = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tk1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tk2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.i1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.i2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Pmv1 = Int32.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Pmv2 = Int32.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Pmv3 = Int32.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Pmv4 = Int32.Parse(objsOData[u++, 2 + i].ToString());
                                        // Switch rows hold text, and only the exact string "ON"
                                        // gives 1; "OFF", "on" or any other text gives 0.
                                        odu.Sv41 = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv42 = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv2 = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv3D = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv3F = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv5B = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv51 = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv52 = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        // One cell packs two codes in one byte: the low nibble
                                        // becomes CheckCode[0] and the high nibble NoticeCode[0],
                                        // for example 58 (0x3A) gives 10 and 3, and the other four
                                        // bytes of each array stay 0.
                                        byte codepack = byte.Parse(objsOData[u++, 2 + i].ToString());
                                        byte[] codearray = new byte[5];
                                        byte[] dummy = new byte[5];
                                        codearray[0] = (byte)(codepack & 0x0F);
                                        dummy[0] = (byte)((codepack & 0xF0) >> 4);
                                        odu.CheckCode = codearray;
                                        odu.NoticeCode = dummy;

                                        // Backup is kept as raw text, while four-way is read as an
                                        // ON flag like the switch rows.
                                        odu.BackUp = objsOData[u++, 2 + i].ToString();
                                        odu.FourWay = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);

                                        odu.TypeCode = byte.Parse(objsOData[u++, 2 + i].ToString());

                                        // The result depends only on the TypeCode just parsed; one
                                        // unit with an undefined code is enough to set the flag
                                        // for the whole load.
                                        if (odu.IsUndefinedTypeCode())
                                        {
                                            undefined_flg = true;
                                        }
                                    }
                                    else
                                    {
                                        // For an empty slot, every field is reset explicitly
                                        // because the same object still holds the previous
                                        // column's values.
                                        odu.IsValid = false;
                                        odu.SerialNumber = "0";
                                        odu.Hp = 0;
                                        odu.Cmp1 = 0;
                                        odu.Cmp2 = 0;
                                        odu.Fan = 0;
                                        odu.Pd = 0;
                                        odu.Ps = 0;
                                        odu.Tu = 0;
                                        odu.Td1 = 0;
                                        odu.Td2 = 0;
                                        odu.Te1 = 0;
                                        odu.Te2 = 0;
                                        odu.Te3 = 0;
                                        odu.Tl1 = 0;
                                        odu.Tl2 = 0;
                                        odu.Tl3 = 0;
                                        odu.Tg1 = 0;
                                        odu.Tg2 = 0;
                                        odu.Tg3 = 0;
                                        odu.Ts1 = 0;
                                        odu.Ts3 = 0;
                                        odu.To = 0;
                                        odu.Tk1 = 0;
                                        odu.Tk2 = 0;
                                        odu.i1 = 0;
                                        odu.i2 = 0;
                                        odu.Pmv1 = 0;
                                        odu.Pmv2 = 0;
                                        odu.Pmv3 = 0;
                                        odu.Pmv4 = 0;
                                        odu.Sv41 = 0;
                                        odu.Sv42 = 0;
                                        odu.Sv2 = 0;
                                        odu.Sv3D = 0;
                                        odu.Sv3F = 0;
                                        odu.Sv5B = 0;
                                        odu.Sv51 = 0;
                                        odu.Sv52 = 0;
                                        byte[] codearray = new byte[5];
                                        byte[] dummy = new byte[5];
                                        odu.CheckCode = codearray;
                                        odu.NoticeCode = dummy;
                                        odu.BackUp = "";
                                        odu.FourWay = 0;
                                        odu.TypeCode = 0;

                                        if (odu.IsUndefinedTypeCode())
                                        {
                                            undefined_flg = true;
                                        }
                                    }

                                    // The snapshot's outdoor entry is stored first and then read
                                    // back by unit number, so the button and cycle items are built
                                    // from what UnitDataSet holds.
                                    UnitDataSet[0].OutDoorData_set(odu);
                                    // Button and cycle items are added only for the first
                                    // snapshot; the second sheet pair updates snapshot 1 and adds
                                    // no bound items.
                                    BindOutUnitButtonInfoList.Add(new OutUnitButtonInfo(UnitDataSet[0].OutDoorData_get((int)odu.No)));
                                    BindOutUnitCycleInfoList.Add(new OutUnitCycleInfo(UnitDataSet[0].OutDoorData_get((int)odu.No)));
                                }

                                // Totals are taken from snapshot 0 only after all outdoor columns
                                // are stored, so they reflect every unit in the sheet.
                                OutUnitTotal.TotalHp = UnitDataSet[0].OutTotalHP_strval;
                                OutUnitTotal.TotalOutUnit = UnitDataSet[0].OutDoorCount.ToString();

                                /////

                                // Binding 用のリストへの展開
                                for (int i = 0; i < Irt - 1; i++)
                                {
                                    // Indoor field names come from column 1 of rows 2..Irt, the
                                    // same layout as the outdoor sheet.
                                    ViewKind_I.Add(objsIData[i + 2, 1].ToString());
                                }

                                // Each indoor column from 2 onward is one unit; the row order read
                                // here must match the sheet exactly because u only counts forward.
                                for (int i = 0; i < (Irc - 1); i++)
                                {
                                    //2行目を飛ばしていく
                                    int u = 2;

                                    // Number, address and model name are read for every column,
                                    // including empty slots, so an empty slot keeps its own number
                                    // and address.
                                    idu.No = Int32.Parse(objsIData[u++, 2 + i].ToString());
                                    idu.Addr = UInt16.Parse(objsIData[u++, 2 + i].ToString());
                                    idu.ModelName = objsIData[u++, 2 + i].ToString();
                                    if (idu.ModelName != "None")
                                    {
                                        idu.IsValid = true;
                                        idu.SerialNumber = objsIData[u++, 2 + i].ToString();
                                        // The row after the serial number is skipped and its cell
                                        // is never read.
                                        u++;
                                        // These fields use byte.Parse, so a cell must hold a whole
                                        // number from 0 to 255; a decimal or negative value throws
                                        // and ends the parse.
                                        idu.Type = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.Ability = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TempSetting = double.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.RealRun = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        // Run and thermo are ON flags, while RealRun, just above,
                                        // is parsed as a number.
                                        idu.Run = (byte)(objsIData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        idu.RealTher = (byte)(objsIData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        idu.Fan = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.Pmv = byte.Parse(objsIData[u++, 2 + i].ToString());

                                        idu.TC2temp = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TCJtemp = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TC1temp = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TAtemp = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TOAtemp = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TSAtemp = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.Tf = byte.Parse(objsIData[u++, 2 + i].ToString());

                                        // Indoor code packing is assigned the other way round from
                                        // outdoor: the low nibble goes to NoticeCode[0] and the
                                        // high nibble to CheckCode[0], so 0x3A gives NoticeCode[0]
                                        // = 10 and CheckCode[0] = 3.
                                        byte codepack = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        byte[] codearray = new byte[5];
                                        byte[] dummy = new byte[5];
                                        codearray[0] = (byte)(codepack & 0x0F);
                                        dummy[0] = (byte)((codepack & 0xF0) >> 4);
                                        idu.NoticeCode = codearray;
                                        idu.CheckCode = dummy;

                                        idu.OutAirProcess = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.Hp = double.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TypeCode = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.RequirementCapa = byte.Parse(objsIData[u++, 2 + i].ToString());
                                    }
                                    else
                                    {
                                        // An empty indoor slot is not checked for an undefined
                                        // type code, so only outdoor units affect the detail label
                                        // flag.
                                        idu.IsValid = false;
                                        idu.SerialNumber = "0";
                                        // An empty indoor slot gets Type 100 while all other
                                        // fields are set to 0.
                                        idu.Type = 100;
                                        idu.Ability = 0;
                                        idu.TempSetting = 0;
                                        idu.RealRun = 0;
                                        idu.Run = 0;
                                        idu.RealTher = 0;
                                        idu.Fan = 0;
                                        idu.Pmv = 0;
                                        idu.TC2temp = 0;
                                        idu.TCJtemp = 0;
                                        idu.TC1temp = 0;
                                        idu.TAtemp = 0;
                                        idu.TOAtemp = 0;
                                        idu.TSAtemp = 0;
                                        idu.Tf = 0;
                                        byte[] codearray = new byte[5];
                                        byte[] dummy = new byte[5];
                                        idu.NoticeCode = codearray;
                                        idu.CheckCode = dummy;
                                        idu.OutAirProcess = 0;
                                        idu.Hp = 0;
                                        idu.TypeCode = 0;
                                        idu.RequirementCapa = 0;
                                    }

                                    // Stored in snapshot 0 and then read back by unit number to
                                    // build the bound indoor items.
                                    UnitDataSet[0].InDoorData_set(idu);

                                    BindInUnitButtonInfoList.Add(new InUnitButtonInfo(UnitDataSet[0].InDoorData_get((int)idu.No)));

                                    BindInUnitCycleInfoList.Add(new InUnitCycleInfo(UnitDataSet[0].InDoorData_get((int)idu.No)));
                                }
                            }
                            catch
                            {
                                // The message does not tell which sheet or cell failed, and the
                                // second sheet pair is still read afterwards.
                                MessageBox.Show("Data Read Error");
                            }
                        }
                    }

                    // The second read takes the "...2" sheets of the same file, reusing the row,
                    // column and array variables, which replaces the first pair's data.
                    if (System.IO.File.Exists(path))
                    {
                        try
                        {
                            excel.ExcelOpen(path);
                            excel.SelectSheet("OutDoorInfo2");                // OutDoorSheet
                            Ort = excel.GetUsedRangeRowsCount();             // Row range 
                            Orc = excel.GetUsedRangeColumnsCount();          // Column range
                            excel.GetRangeValueList(1, Ort, 1, Orc, ref objsOData);

                            excel.SelectSheet("InDoorInfo2"); // InDoorSheet
                            Irt = excel.GetUsedRangeRowsCount();             // Row range 
                            Irc = excel.GetUsedRangeColumnsCount();          // Column range
                            excel.GetRangeValueList(1, Irt, 1, Irc, ref objsIData);

                            excel.ExcelClose();
                        }
                        catch
                        {
                            excel.ExcelClose();
                            MessageBox.Show("File Read Error");
                            // Sets the shared abort flag, which may already be true from the first
                            // read.
                            abort_flg = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("No File");
                        abort_flg = true;
                    }

                    if (!abort_flg)
                    {

                        // The same size checks as the first pair are applied to the second pair's
                        // sheets.
                        if ((Ort < 2) || (Orc < 1))
                        {
                            MessageBox.Show("OutUnit Data Error");
                        }
                        else if ((Irt < 2) || (Irc < 1))
                        {
                            MessageBox.Show("InUnit Data Error");
                        }
                        else
                        {
                            try
                            {

                                // Outdoorデータ取得(次のデータを作成)
                                UnitDataSet.Add(new UnitStatusClass());
                                // Index 1 assumes snapshot 0 was added by the first parse; if the
                                // first pair was rejected by a size check, the list holds one
                                // entry, so this throws and is reported as "Data Read Error".
                                UnitDataSet[1].Time = new DateTime(2020, 2, 25, 13, 1, 0);

                                // The outdoor parse repeats the first pass row for row but only
                                // stores units into snapshot 1, with no bound items or field
                                // names.
                                for (int i = 0; i < (Orc - 1); i++)
                                {
                                    //2行目を飛ばしていく
                                    int u = 2;

                                    odu.No = Int32.Parse(objsOData[u++, 2 + i].ToString());
                                    odu.ModelName = objsOData[u++, 2 + i].ToString();
                                    if (odu.ModelName != "None")
                                    {
                                        odu.IsValid = true;
                                        odu.SerialNumber = objsOData[u++, 2 + i].ToString();
                                        odu.Hp = Int32.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Cmp1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Cmp2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Fan = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Pd = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Ps = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tu = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Td1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Td2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Te1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Te2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Te3 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tl1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tl2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tl3 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tg1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tg2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tg3 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Ts1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Ts3 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.To = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tk1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Tk2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.i1 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.i2 = double.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Pmv1 = Int32.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Pmv2 = Int32.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Pmv3 = Int32.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Pmv4 = Int32.Parse(objsOData[u++, 2 + i].ToString());
                                        odu.Sv41 = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv42 = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv2 = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv3D = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv3F = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv5B = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv51 = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        odu.Sv52 = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        byte codepack = byte.Parse(objsOData[u++, 2 + i].ToString());
                                        byte[] codearray = new byte[5];
                                        byte[] dummy = new byte[5];
                                        codearray[0] = (byte)(codepack & 0x0F);
                                        dummy[0] = (byte)((codepack & 0xF0) >> 4);
                                        odu.CheckCode = codearray;
                                        odu.NoticeCode = dummy;

                                        odu.BackUp = objsOData[u++, 2 + i].ToString();
                                        odu.FourWay = (byte)(objsOData[u++, 2 + i].ToString() == "ON" ? 1 : 0);

                                        odu.TypeCode = byte.Parse(objsOData[u++, 2 + i].ToString());

                                        if (odu.IsUndefinedTypeCode())
                                        {
                                            undefined_flg = true;
                                        }
                                    }
                                    else
                                    {
                                        odu.IsValid = false;
                                        odu.SerialNumber = "0";
                                        odu.Hp = 0;
                                        odu.Cmp1 = 0;
                                        odu.Cmp2 = 0;
                                        odu.Fan = 0;
                                        odu.Pd = 0;
                                        odu.Ps = 0;
                                        odu.Tu = 0;
                                        odu.Td1 = 0;
                                        odu.Td2 = 0;
                                        odu.Te1 = 0;
                                        odu.Te2 = 0;
                                        odu.Te3 = 0;
                                        odu.Tl1 = 0;
                                        odu.Tl2 = 0;
                                        odu.Tl3 = 0;
                                        odu.Tg1 = 0;
                                        odu.Tg2 = 0;
                                        odu.Tg3 = 0;
                                        odu.Ts1 = 0;
                                        odu.Ts3 = 0;
                                        odu.To = 0;
                                        odu.Tk1 = 0;
                                        odu.Tk2 = 0;
                                        odu.i1 = 0;
                                        odu.i2 = 0;
                                        odu.Pmv1 = 0;
                                        odu.Pmv2 = 0;
                                        odu.Pmv3 = 0;
                                        odu.Pmv4 = 0;
                                        odu.Sv41 = 0;
                                        odu.Sv42 = 0;
                                        odu.Sv2 = 0;
                                        odu.Sv3D = 0;
                                        odu.Sv3F = 0;
                                        odu.Sv5B = 0;
                                        odu.Sv51 = 0;
                                        odu.Sv52 = 0;
                                        byte[] codearray = new byte[5];
                                        byte[] dummy = new byte[5];
                                        odu.CheckCode = codearray;
                                        odu.NoticeCode = dummy;
                                        odu.BackUp = "";
                                        odu.FourWay = 0;
                                        odu.TypeCode = 0;

                                        if (odu.IsUndefinedTypeCode())
                                        {
                                            undefined_flg = true;
                                        }
                                    }

                                    // Only the snapshot is updated here; OutUnitTotal keeps the
                                    // values computed from snapshot 0.
                                    UnitDataSet[1].OutDoorData_set(odu);
                                }

                                /////

                                // Binding 用のリストへの展開
                                if (ViewKind_I.Count == 0)
                                for (int i = 0; i < Irt - 1; i++)
                                {
                                    // The if governs this loop, so indoor field names are added
                                    // only when the first pass did not add them.
                                    ViewKind_I.Add(objsIData[i + 2, 1].ToString());
                                }

                                // Indoor units of the second pair are parsed with the same row
                                // order as the first pass and stored in snapshot 1 only.
                                for (int i = 0; i < (Irc - 1); i++)
                                {
                                    //2行目を飛ばしていく
                                    int u = 2;

                                    idu.No = Int32.Parse(objsIData[u++, 2 + i].ToString());
                                    idu.Addr = UInt16.Parse(objsIData[u++, 2 + i].ToString());
                                    idu.ModelName = objsIData[u++, 2 + i].ToString();
                                    if (idu.ModelName != "None")
                                    {
                                        idu.IsValid = true;
                                        idu.SerialNumber = objsIData[u++, 2 + i].ToString();
                                        u++;
                                        idu.Type = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.Ability = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TempSetting = double.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.RealRun = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.Run = (byte)(objsIData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        idu.RealTher = (byte)(objsIData[u++, 2 + i].ToString() == "ON" ? 1 : 0);
                                        idu.Fan = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.Pmv = byte.Parse(objsIData[u++, 2 + i].ToString());

                                        idu.TC2temp = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TCJtemp = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TC1temp = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TAtemp = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TOAtemp = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TSAtemp = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.Tf = byte.Parse(objsIData[u++, 2 + i].ToString());

                                        byte codepack = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        byte[] codearray = new byte[5];
                                        byte[] dummy = new byte[5];
                                        codearray[0] = (byte)(codepack & 0x0F);
                                        dummy[0] = (byte)((codepack & 0xF0) >> 4);
                                        idu.NoticeCode = codearray;
                                        idu.CheckCode = dummy;

                                        idu.OutAirProcess = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.Hp = double.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.TypeCode = byte.Parse(objsIData[u++, 2 + i].ToString());
                                        idu.RequirementCapa = byte.Parse(objsIData[u++, 2 + i].ToString());
                                    }
                                    else
                                    {
                                        idu.IsValid = false;
                                        idu.SerialNumber = "0";
                                        idu.Type = 100;
                                        idu.Ability = 0;
                                        idu.TempSetting = 0;
                                        idu.RealRun = 0;
                                        idu.Run = 0;
                                        idu.RealTher = 0;
                                        idu.Fan = 0;
                                        idu.Pmv = 0;
                                        idu.TC2temp = 0;
                                        idu.TCJtemp = 0;
                                        idu.TC1temp = 0;
                                        idu.TAtemp = 0;
                                        idu.TOAtemp = 0;
                                        idu.TSAtemp = 0;
                                        idu.Tf = 0;
                                        byte[] codearray = new byte[5];
                                        byte[] dummy = new byte[5];
                                        idu.NoticeCode = codearray;
                                        idu.CheckCode = dummy;

                                        idu.OutAirProcess = 0;
                                        idu.Hp = 0;
                                        idu.TypeCode = 0;
                                        idu.RequirementCapa = 0;
                                    }

                                    // No bound indoor items are added from the second pair.
                                    UnitDataSet[1].InDoorData_set(idu);
                                }
                            }
                            catch
                            {
                                // Units stored before the failure stay in snapshot 1.
                                MessageBox.Show("Data Read Error");
                            }
                        }
                    }

                    // With at least two snapshots, a third is made as a deep clone of snapshot 0
                    // with a timestamp two minutes after it. The placeholder added first is
                    // replaced through index 2, which assumes exactly two entries existed.
                    if (UnitDataSet.Count >= 2)
                    {
                        UnitDataSet.Add(new UnitStatusClass());
                        UnitDataSet[2] = UnitDataSet[0].DeepClone<UnitStatusClass>();
                        UnitDataSet[2].Time = new DateTime(2020, 2, 25, 13, 2, 0);
                    }

                    // Passes whether any outdoor unit in either pass reported an undefined type
                    // code.
                    m_cmnInfo._MainLinkToolUvWindow.SwitchDetailInfoLabel(undefined_flg);
                }
                else
                {
                    //datframeDictionaryをモデルから生成し、FrameList toDictionaryを行ってlistで格納する
                    System.Collections.Generic.Dictionary<string, FrameList> datframeDictionary = new System.Collections.Generic.Dictionary<string, FrameList>();
                    // The dictionary keys associate the indoor and outdoor frame lists of this
                    // page, which LoadData fills when it runs.
                    datframeDictionary["内部機器リスト"] = this.InDoorUnitClassframeList;
                    datframeDictionary["外部機器リスト"] = this.OutDoorUnitClassframeList;
                    OutConfigInfo = new ConfigInfo();
                    InConfigInfo = new ConfigInfo();

                    // Fresh config objects are created for each load and passed to LoadData along
                    // with the data definition DB path and the checksum mode.
                    LoadData loadData = new LoadData(m_cmnInfo.LoadFilePath, m_cmnInfo.DataDefinitionDBPath, OutConfigInfo, InConfigInfo, m_cmnInfo.NoChecksumMode);

                    int retinfo = 0;
                    long totalseqno = 0;
                    string version = "";
                    bool Before36kETR = false;
                    bool TankChange = false;
                    // The ref values are filled here but not used later in this method; this call
                    // comes before the frame dictionary is set and the load is started.
                    loadData.getLoadInfo(ref retinfo, ref totalseqno, ref version, ref Before36kETR, ref TankChange);
                    loadData.setFameListDictionary(datframeDictionary);
                    // After start, the frame lists are read for their counts and converted, so the
                    // load must have filled them before the next line.
                    loadData.start();
                    var inc = this.InDoorUnitClassframeList.get().Count;
                    // The outdoor frame count chooses, at the end, whether totals are cleared (0)
                    // or read from UnitDataSet (above 0).
                    outcount = this.OutDoorUnitClassframeList.get().Count;
                    // Converts the filled outdoor and indoor frame lists into UnitDataSet entries.
                    this.CreateDataVM.addToUnitDataSet(this.OutDoorUnitClassframeList, this.InDoorUnitClassframeList);

                    // Only this file path sets the display span here; the workbook path leaves it
                    // as it was.
                    m_cmnInfo.DisplaySpan = 1.0;
                }

                // ローディングUIを非表示
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);
                // The loading UI is hidden for both workbook and other file loads before the
                // buttons switch to the file-open state.
                m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_REF_Open();
            }
            else
            {
                // Live creation mode turns data creation on and clears any new log DB reference
                // before the settings are copied.
                model.CreateDataRun = true;
                model.NewLogDBFile = null;
                model.NewLogDBSeqNO = 0;

                //通信貯める間隔　0(秒)にしている
                m_cmnInfo.DisplaySpan = 0;

                // Every view model setting is copied before the create command runs, so the
                // command sees this mode's values.
                this.CreateDataVM.DataDefinitionDb = this.m_cmnInfo.DataDefinitionDBPath;
                this.CreateDataVM.ClearFlag = true;
                // TimeSpan is converted to an int and scaled by 1000, for example 5 gives an
                // update span of 5000.
                this.CreateDataVM.UpdateSpan = 1000 * Convert.ToInt32(this.m_cmnInfo.TimeSpan);
                this.CreateDataVM.UpdateCount = this.m_cmnInfo.UpdateCount;
                // Copies the span of 0 set just above into the view model; the page's own span is
                // changed to 1.0 only after the command runs.
                this.CreateDataVM.DisplaySpan = this.m_cmnInfo.DisplaySpan;
                OutConfigInfo = new ConfigInfo();
                this.CreateDataVM.OutConfigInfo = OutConfigInfo;
                InConfigInfo = new ConfigInfo();
                this.CreateDataVM.InConfigInfo = InConfigInfo;

                // ローディングUIを表示
                this.m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(true);

                // The loading UI is shown before and hidden after this call, and the button state
                // is switched to connected afterwards.
                DelegateCommand.Execute(this.CreateDataVM.CreateDataCommand, null);

                // The page's span is set back to 1.0 after the command is started, while the view
                // model keeps the 0 it was given.
                this.m_cmnInfo.DisplaySpan = 1.0;

                // ローディングUIを非表示
                this.m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);
                // Switches the buttons to the connected state, and the action mode tooltip that
                // file mode sets to the path is cleared.
                this.m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_COM_Connect();

                m_cmnInfo._MainLinkToolUvWindow.StatusBarActionMode.ToolTip = "";
            }
            // Runs for both modes after data is loaded or creation has started.
            DetailInfomationKindSetting();

            // When nothing was loaded, for example after a read error on the first pass or when
            // creation has added no entry yet, one placeholder status is built from the four bound
            // lists so that index 0 exists.
            if (UnitDataSet.Count == 0)
            {
                // The placeholder is built from the current bound lists, which may still be empty.
                UnitDataSet.Add(createEmptyUnitStatusClass(BindOutUnitButtonInfoList,
                                                            BindInUnitButtonInfoList,
                                                            BindOutUnitCycleInfoList,
                                                            BindInUnitCycleInfoList)
                                );
            }
            else if (outcount == 0)
            {
                // A load that produced no outdoor frames blanks all three totals, including the
                // line address.
                OutUnitTotal.TotalHp = "";
                OutUnitTotal.TotalOutUnit = "";
                OutUnitTotal.LineAddr = "";
            }
            else if (outcount > 0)
            {
                // Each total is fetched in its own try block, so a failure in one blanks only that
                // value and leaves the others set.
                try
                {
                    OutUnitTotal.TotalHp = UnitDataSet[0].OutTotalHP_strval;
                }
                catch (Exception)
                {
                    OutUnitTotal.TotalHp = "";
                }

                try
                {
                    OutUnitTotal.TotalOutUnit = UnitDataSet[0].OutDoorCount.ToString();
                }
                catch (Exception)
                {
                    OutUnitTotal.TotalOutUnit = "";
                }

                try
                {
                    // The line address is taken from outdoor unit number 1; if that lookup throws,
                    // the address is left blank.
                    OutUnitTotal.LineAddr = UnitDataSet[0].OutDoorData_get(1).LINEADDRESS_strval;
                }
                catch (Exception)
                {
                    OutUnitTotal.LineAddr = "";
                }
            }
        }
    }
}

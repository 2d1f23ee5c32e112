/*
 * Loads the unit data this page displays, in one of three ways chosen from m_cmnInfo. A workbook
 * with fixed sheet names becomes snapshots in UnitDataSet, a log file is decoded through
 * CreateData.LoadData, or live collection starts through CreateDataVM's command. In the workbook
 * path, two pairs of sheets become snapshots 0 and 1, and a deep copy of snapshot 0 becomes
 * snapshot 2. Only the first pass fills the bind lists and view-kind labels the UI uses.
 * Afterwards DetailInfomationKindSetting runs, and the outdoor totals are filled or blanked, or a
 * placeholder snapshot is added if nothing loaded. createDataRefreshCount carries the log-file
 * result count to that last step and stays -1 in the other two modes.
 */
namespace LinkToolUv
{
    public partial class SystemConfigPage_smms_mini : System.Windows.Controls.Page, ISystemConfigPage
    {    
		/// <summary>
		/// Runs the whole load in a single call and works through shared page state: model,
		/// CreateDataVM, UnitDataSet, the bind lists, ViewKind_O/ViewKind_I, OutUnitTotal and the
		/// main window. Errors in the workbook path are reported with a message box and never
		/// rethrown, so the method returns normally even when no unit was read.
		/// </summary>
		private void InitInfoRead()
            {
                // -1 means no log-file count. Only the non-workbook reference branch overwrites
                // it, with the number of outdoor frames read. The final block clears the totals on
                // 0, fills them from snapshot 0 when it is positive, and leaves -1 alone, so
                // workbook and COM modes keep whatever totals they set themselves.
                int createDataRefreshCount = -1;
                // Set when any outdoor column, valid or "None", makes IsUndefinedTypeCode return
                // true. Indoor columns never touch it, and only the workbook branch passes it on,
                // to SwitchDetailInfoLabel.
                bool detailInfomationNotCorrespondTypeFlg = false;
    
                //参照オープンの場合、CreateData切り、再設定
                if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                {
                    //CreateDataを切る
                    model.CreateDataRun = false;
    
                    //CREATE INSERT設定破棄
                    model.NewLogDBFile = null;
                    model.NewLogDBSeqNO = 0;
    
                    //参照モードのパス設定がない場合は終了
                    if (m_cmnInfo.LoadFilePath == null)
                        return;
    
                    // ファイル名の取得
                    string filename = System.IO.Path.GetFileName(m_cmnInfo.LoadFilePath);
    
                    // ステータスバーのデータ変更ユニット名の表示
                    m_cmnInfo._MainLinkToolUvWindow.StatusBarOpenFilename.Content = filename.Replace("_", "__"); // アンダーバーが表示されなくなる対策
                    // The label shows only the file name, while both status-bar tooltips carry the
                    // full path so it can still be seen on hover.
                    m_cmnInfo._MainLinkToolUvWindow.StatusBarOpenFilename.ToolTip = m_cmnInfo.LoadFilePath;
                    m_cmnInfo._MainLinkToolUvWindow.StatusBarActionMode.ToolTip = m_cmnInfo.LoadFilePath;
                    // The loading indicator is switched on only after the null-path return above,
                    // so that early exit never leaves it on; the shared end of this branch
                    // switches it off again.
                    m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(true);
    
                    // GetExtension keeps the leading dot, and lowercasing lets ".XLSX" match as
                    // well. Every other extension, including none at all, goes to the log-file
                    // decoder in the else branch.
                    string extension = System.IO.Path.GetExtension(m_cmnInfo.LoadFilePath);
                    if (extension.ToLower() == ".xlsx")
                    {
                        //因果データの詳細情報読み込み
                        string fnamecsv = m_cmnInfo.LoadFilePath;
                        // Used-range sizes of each sheet. They stay 0 if the read throws, and the
                        // same variables are overwritten by the second pair of sheets below.
                        int OutDoorRowsMax = 0;
                        int OutDoorColumnMax = 0;
                        // Start as empty arrays and are replaced by GetRangeValueList through ref;
                        // the indexing below addresses them from 1, with column 1 holding row
                        // labels.
                        object[,] OutDoorValues = new object[0, 0];
                        int InDoorRowsMax = 0;
                        int InDoorColumnMax = 0;
                        object[,] InDoorValues = new object[0, 0];
                        // Shared by both workbook reads and never reset between them, so a failure
                        // in the first read also skips parsing of the second pair of sheets.
                        bool errFlag = false;
                        // One outdoor and one indoor object are refilled for every sheet column of
                        // both passes instead of being created per unit; each branch below assigns
                        // the same set of fields so values from the previous column are
                        // overwritten.
                        DataFrames.OutDoorUnitClass updateodu = new DataFrames.OutDoorUnitClass();
                        DataFrames.InDoorUnitClass updateidu = new DataFrames.InDoorUnitClass();
                        // The same ExcelIf instance opens the file twice, once per pair of sheets,
                        // and is closed after each read.
                        ExcelIf excel = new ExcelIf();
                        // Existence is checked here and again before the second read, so a missing
                        // file shows "No File" twice.
                        if (System.IO.File.Exists(fnamecsv))
                        {
                            // ファイルあれば処理
                            try
                            {
                                // Sheets are read in a fixed order: the outdoor sheet first, then
                                // the indoor sheet, each taken from row 1 and column 1 to the end
                                // of its used range.
                                excel.ExcelOpen(fnamecsv);
                                excel.SelectSheet("OutDoorInfo");
                                OutDoorRowsMax = excel.GetUsedRangeRowsCount();
                                OutDoorColumnMax = excel.GetUsedRangeColumnsCount();
                                excel.GetRangeValueList(1, OutDoorRowsMax, 1, OutDoorColumnMax, ref OutDoorValues);
                                excel.SelectSheet("InDoorInfo");
                                InDoorRowsMax = excel.GetUsedRangeRowsCount();
                                InDoorColumnMax = excel.GetUsedRangeColumnsCount();
                                excel.GetRangeValueList(1, InDoorRowsMax, 1, InDoorColumnMax, ref InDoorValues);
                                // The workbook is closed before any parsing, so the parsing below
                                // works only on the copied arrays.
                                excel.ExcelClose();
                            }
                            catch
                            {
                                // Close runs here whichever call threw, including the open itself,
                                // and errFlag then skips the parsing block.
                                excel.ExcelClose();
                                System.Windows.MessageBox.Show("File Read Error");
                                errFlag = true;
                            }
                        }
                        else
                        {
                            // ファイルがなければメッセージ表示
                            System.Windows.MessageBox.Show("No File");
                            errFlag = true;
                        }
                        if (!errFlag)
                        {
                            // A sheet needs at least two rows (row 1 plus the unit-number row) and
                            // one column. One column passes this check but leaves no unit columns,
                            // so the unit loops then run zero times.
                            if ((OutDoorRowsMax < 2) || (OutDoorColumnMax < 1))
                            {
                                System.Windows.MessageBox.Show("OutUnit Data Error");
                            }
                            else if ((InDoorRowsMax < 2) || (InDoorColumnMax < 1))
                            {
                                System.Windows.MessageBox.Show("InUnit Data Error");
                            }
                            else
                            {
                                try
                                {
                                    // Snapshot 0 is appended before any cell is parsed, so a parse
                                    // failure later leaves it in UnitDataSet holding only the
                                    // units stored so far.
                                    UnitDataSet.Add(new UnitStatusClass());
                                    // Fixed timestamp; snapshots 1 and 2 get the same time plus
                                    // one and two minutes, so the three entries are ordered a
                                    // minute apart.
                                    UnitDataSet[0].Time = new System.DateTime(2020, 2, 25, 13, 0, 0);
    
                                    #region 外部機ビューカインド
                                    // Column 1 holds one label per row from row 2 down. The loop
                                    // runs RowsMax-1 times and covers rows 2..RowsMax; for RowsMax
                                    // 50 that gives 49 labels.
                                    for (int i = 0; i < OutDoorRowsMax - 1; ++i)
                                    {
                                        ViewKind_O.Add(OutDoorValues[i + 2, 1].ToString());
                                    };
                                    #endregion
                                    #region 外部機
                                    // Each unit is one sheet column from column 2 onward. For
                                    // ColumnMax 4 the loop reads columns 2, 3 and 4, which gives
                                    // three units.
                                    for (int i = 0; i < OutDoorColumnMax - 1; ++i)
                                    {
                                        // j starts at row 2 and advances one row per field read.
                                        // The sheet's row order must therefore match the order of
                                        // the assignments below, and an inserted row shifts every
                                        // later field.
                                        int j = 2;
                                        // Row 2 holds the unit number and row 3 the model name;
                                        // these two rows are read for every column, including
                                        // empty slots.
                                        updateodu.No = int.Parse(OutDoorValues[j++, 2 + i].ToString());
                                        updateodu.ModelName = OutDoorValues[j++, 2 + i].ToString();
                                        // The exact text "None" marks an empty slot. In that case
                                        // the remaining rows of the column are not read at all, so
                                        // they may hold anything.
                                        if (updateodu.ModelName != "None")
                                        {
                                            updateodu.IsValid = true;
                                            // Each Parse throws on blank or non-numeric text, and
                                            // ToString throws on a null cell. Either exception
                                            // jumps to the "Data Read Error" catch and abandons
                                            // the rest of the pass.
                                            updateodu.SerialNumber = OutDoorValues[j++, 2 + i].ToString();
                                            updateodu.Hp = int.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Cmp1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Cmp2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Fan = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Pd = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Ps = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tu = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Td1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Td2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Te1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Te2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Te3 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tl1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tl2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tl3 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tg1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tg2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tg3 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Ts1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Ts3 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.To = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tk1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tk2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.i1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.i2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Pmv1 = int.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Pmv2 = int.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Pmv3 = int.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Pmv4 = int.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            // Switch rows compare exactly, including case, against
                                            // "ON". Any other text, such as "on" or "OFF", gives
                                            // 0.
                                            updateodu.Sv41 = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv42 = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv2 = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv3D = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv3F = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv5B = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv51 = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv52 = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            // One cell holds both codes as a byte from 0 to 255,
                                            // split into nibbles. For 37 (0x25), CheckCode[0]
                                            // becomes 5 and NoticeCode[0] becomes 2; elements 1 to
                                            // 4 of both arrays stay 0.
                                            byte inputCheckcode = byte.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            byte[] CheckCode = new byte[5];
                                            byte[] NoticeCode = new byte[5];
                                            CheckCode[0] = (byte)((inputCheckcode & 0x0f) >> 0);
                                            NoticeCode[0] = (byte)((inputCheckcode & 0xf0) >> 4);
                                            updateodu.CheckCode = CheckCode;
                                            updateodu.NoticeCode = NoticeCode;
                                            // BackUp is kept as the raw cell text, not parsed.
                                            updateodu.BackUp = OutDoorValues[j++, 2 + i].ToString();
                                            updateodu.FourWay = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            // TypeCode is read last, so IsUndefinedTypeCode sees
                                            // this column's value and not one left over from the
                                            // previous column.
                                            updateodu.TypeCode = byte.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            if (updateodu.IsUndefinedTypeCode())
                                            {
                                                detailInfomationNotCorrespondTypeFlg = true;
                                            }
                                        }
                                        else
                                        {
                                            // An empty slot gets zeros, "0" and "" for every field
                                            // the valid branch sets. This keeps the reused object
                                            // from carrying the previous column's readings into
                                            // this unit.
                                            updateodu.IsValid = false;
                                            updateodu.SerialNumber = "0";
                                            updateodu.Hp = 0;
                                            updateodu.Cmp1 = 0;
                                            updateodu.Cmp2 = 0;
                                            updateodu.Fan = 0;
                                            updateodu.Pd = 0;
                                            updateodu.Ps = 0;
                                            updateodu.Tu = 0;
                                            updateodu.Td1 = 0;
                                            updateodu.Td2 = 0;
                                            updateodu.Te1 = 0;
                                            updateodu.Te2 = 0;
                                            updateodu.Te3 = 0;
                                            updateodu.Tl1 = 0;
                                            updateodu.Tl2 = 0;
                                            updateodu.Tl3 = 0;
                                            updateodu.Tg1 = 0;
                                            updateodu.Tg2 = 0;
                                            updateodu.Tg3 = 0;
                                            updateodu.Ts1 = 0;
                                            updateodu.Ts3 = 0;
                                            updateodu.To = 0;
                                            updateodu.Tk1 = 0;
                                            updateodu.Tk2 = 0;
                                            updateodu.i1 = 0;
                                            updateodu.i2 = 0;
                                            updateodu.Pmv1 = 0;
                                            updateodu.Pmv2 = 0;
                                            updateodu.Pmv3 = 0;
                                            updateodu.Pmv4 = 0;
                                            updateodu.Sv41 = 0;
                                            updateodu.Sv42 = 0;
                                            updateodu.Sv2 = 0;
                                            updateodu.Sv3D = 0;
                                            updateodu.Sv3F = 0;
                                            updateodu.Sv5B = 0;
                                            updateodu.Sv51 = 0;
                                            updateodu.Sv52 = 0;
                                            byte[] CheckCode = new byte[5];
                                            byte[] NoticeCode = new byte[5];
                                            updateodu.CheckCode = CheckCode;
                                            updateodu.NoticeCode = NoticeCode;
                                            updateodu.BackUp = "";
                                            updateodu.FourWay = 0;
                                            updateodu.TypeCode = 0;
                                            // TypeCode is 0 here, and the check still runs;
                                            // whether 0 counts as undefined depends only on
                                            // IsUndefinedTypeCode.
                                            if (updateodu.IsUndefinedTypeCode())
                                            {
                                                detailInfomationNotCorrespondTypeFlg = true;
                                            }
                                        }
                                        // The unit is stored in snapshot 0 and then fetched back
                                        // by its number for the button and cycle bindings. The
                                        // bindings wrap what OutDoorData_get returns, so No must
                                        // be the number the snapshot stores it under.
                                        UnitDataSet[0].OutDoorData_set(updateodu);
                                        BindOutUnitButtonInfoList.Add(new OutUnitButtonInfo(UnitDataSet[0].OutDoorData_get(updateodu.No.Value)));
                                        BindOutUnitCycleInfoList.Add(new OutUnitCycleInfo(UnitDataSet[0].OutDoorData_get(updateodu.No.Value)));
                                    }
                                    // Totals are taken from snapshot 0 only after every outdoor
                                    // column has been stored; an exception inside the loop skips
                                    // this step.
                                    OutUnitTotal.TotalHp = UnitDataSet[0].OutTotalHP_strval;
                                    OutUnitTotal.TotalOutUnit = UnitDataSet[0].OutDoorCount.ToString();
                                    #endregion
    
                                    #region 内部機ビューカインド
                                    // The indoor sheet uses the same layout, with one label per
                                    // row in column 1 from row 2 down.
                                    for (int i = 0; i < InDoorRowsMax - 1; ++i)
                                    {
                                        ViewKind_I.Add(InDoorValues[i + 2, 1].ToString());
                                    };
                                    #endregion
                                    #region 内部機
                                    for (int i = 0; i < InDoorColumnMax - 1; ++i)
                                    {
                                        // The indoor layout is one row longer at the top than the
                                        // outdoor one: row 2 is the number, row 3 Addr, row 4 the
                                        // model name.
                                        int j = 2;
                                        updateidu.No = int.Parse(InDoorValues[j++, 2 + i].ToString());
    
                                        // Addr is read before the model check, so it is set even
                                        // for "None" columns.
                                        updateidu.Addr = ushort.Parse(InDoorValues[j++, 2 + i].ToString());
    
                                        updateidu.ModelName = InDoorValues[j++, 2 + i].ToString();
                                        if (updateidu.ModelName != "None")
                                        {
                                            updateidu.IsValid = true;
                                            updateidu.SerialNumber = InDoorValues[j++, 2 + i].ToString();
                                            // One row between the serial number and Type is
                                            // skipped and never read.
                                            ++j; // UnitStatus型
                                            updateidu.Type = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.Ability = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TempSetting = double.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.RealRun = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            // RealRun is parsed as a number, while Run and
                                            // RealTher are ON/OFF text and use the same exact "ON"
                                            // comparison as above.
                                            updateidu.Run = (byte)(InDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateidu.RealTher = (byte)(InDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateidu.Fan = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.Pmv = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            // Temperatures are parsed as byte, so only whole
                                            // numbers from 0 to 255 pass. Text such as "-5" or
                                            // "24.5" throws and ends the pass with "Data Read
                                            // Error".
                                            updateidu.TC2temp = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TCJtemp = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TC1temp = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TAtemp = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TOAtemp = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TSAtemp = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.Tf = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            // The nibble order is the reverse of the outdoor
                                            // sheet: the low nibble goes to NoticeCode. For 37
                                            // (0x25), NoticeCode[0] is 5 and CheckCode[0] is 2.
                                            byte chkcode303 = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            byte[] NoticeCode = new byte[5];
                                            byte[] CheckCode = new byte[5];
                                            NoticeCode[0] = (byte)((chkcode303 & 0x0f) >> 0);
                                            CheckCode[0] = (byte)((chkcode303 & 0xf0) >> 4);
                                            updateidu.NoticeCode = NoticeCode;
                                            updateidu.CheckCode = CheckCode;
                                            updateidu.OutAirProcess = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            // Indoor Hp is parsed as double, while outdoor Hp
                                            // above uses int.
                                            updateidu.Hp = double.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TypeCode = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.RequirementCapa = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                        }
                                        else
                                        {
                                            updateidu.IsValid = false;
                                            updateidu.SerialNumber = "0";
                                            // An empty indoor slot gets Type 100 rather than 0;
                                            // every other numeric field is zeroed.
                                            updateidu.Type = 100;
                                            updateidu.Ability = 0;
                                            updateidu.TempSetting = 0;
                                            updateidu.RealRun = 0;
                                            updateidu.Run = 0;
                                            updateidu.RealTher = 0;
                                            updateidu.Fan = 0;
                                            updateidu.Pmv = 0;
                                            updateidu.TC2temp = 0;
                                            updateidu.TCJtemp = 0;
                                            updateidu.TC1temp = 0;
                                            updateidu.TAtemp = 0;
                                            updateidu.TOAtemp = 0;
                                            updateidu.TSAtemp = 0;
                                            updateidu.Tf = 0;
                                            byte[] NoticeCode = new byte[5];
                                            byte[] CheckCode = new byte[5];
                                            updateidu.NoticeCode = NoticeCode;
                                            updateidu.CheckCode = CheckCode;
                                            updateidu.OutAirProcess = 0;
                                            updateidu.Hp = 0;
                                            updateidu.TypeCode = 0;
                                            updateidu.RequirementCapa = 0;
                                        }
    
                                        // As on the outdoor side, the stored unit is fetched back
                                        // by number to build the indoor button and cycle bindings.
                                        UnitDataSet[0].InDoorData_set(updateidu);
                                        BindInUnitButtonInfoList.Add(new InUnitButtonInfo(UnitDataSet[0].InDoorData_get(updateidu.No.Value)));
                                        BindInUnitCycleInfoList.Add(new InUnitCycleInfo(UnitDataSet[0].InDoorData_get(updateidu.No.Value)));
    
                                    }
                                    #endregion
                                }
                                catch
                                {
                                    // Only a message is shown. Units already stored, bind entries
                                    // already added and labels already collected all stay in
                                    // place.
                                    System.Windows.MessageBox.Show("Data Read Error");
                                }
                            }
                        }
    
    
                        //チェックコードファイル
                        if (System.IO.File.Exists(fnamecsv))
                        {
                            // ファイルあれば処理
                            try
                            {
                                excel.ExcelOpen(fnamecsv);
                                excel.SelectSheet("OutDoorInfo2");
                                OutDoorRowsMax = excel.GetUsedRangeRowsCount();
                                OutDoorColumnMax = excel.GetUsedRangeColumnsCount();
                                excel.GetRangeValueList(1, OutDoorRowsMax, 1, OutDoorColumnMax, ref OutDoorValues);
                                excel.SelectSheet("InDoorInfo2");
                                InDoorRowsMax = excel.GetUsedRangeRowsCount();
                                InDoorColumnMax = excel.GetUsedRangeColumnsCount();
                                excel.GetRangeValueList(1, InDoorRowsMax, 1, InDoorColumnMax, ref InDoorValues);
                                excel.ExcelClose();
                            }
                            catch
                            {
                                excel.ExcelClose();
                                System.Windows.MessageBox.Show("File Read Error");
                                // Setting errFlag here has the same effect as in the first read:
                                // the parsing block below is skipped.
                                errFlag = true;
                            }
                        }
                        else
                        {
                            // ファイルがなければメッセージ表示
                            System.Windows.MessageBox.Show("No File");
                            errFlag = true;
                        }
                        // errFlag can also still be true from the first read, which skips this
                        // pass even when this read succeeded.
                        if (!errFlag)
                        {
                            // The same size checks as the first pass apply, now to the second pair
                            // of sheets.
                            if ((OutDoorRowsMax < 2) || (OutDoorColumnMax < 1))
                            {
                                System.Windows.MessageBox.Show("OutUnit Data Error");
                            }
                            else if ((InDoorRowsMax < 2) || (InDoorColumnMax < 1))
                            {
                                System.Windows.MessageBox.Show("InUnit Data Error");
                            }
                            else
                            {
                                try
                                {
                                    // Index 1 is this new entry only when the first pass already
                                    // added snapshot 0. If the first pass stopped at its size
                                    // checks, this Add lands at index 0, the next line throws, and
                                    // the catch below reports "Data Read Error".
                                    UnitDataSet.Add(new UnitStatusClass());
                                    UnitDataSet[1].Time = new System.DateTime(2020, 2, 25, 13, 1, 0);
                                    #region 外部機
                                    // The outdoor layout is identical to the first pass, but this
                                    // pass stores units only in snapshot 1. It adds no bindings,
                                    // no ViewKind_O labels and no totals.
                                    for (int i = 0; i < OutDoorColumnMax - 1; ++i)
                                    {
                                        int j = 2;
                                        updateodu.No = int.Parse(OutDoorValues[j++, 2 + i].ToString());
                                        updateodu.ModelName = OutDoorValues[j++, 2 + i].ToString();
                                        if (updateodu.ModelName != "None")
                                        {
                                            updateodu.IsValid = true;
                                            updateodu.SerialNumber = OutDoorValues[j++, 2 + i].ToString();
                                            updateodu.Hp = int.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Cmp1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Cmp2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Fan = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Pd = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Ps = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tu = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Td1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Td2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Te1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Te2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Te3 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tl1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tl2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tl3 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tg1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tg2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tg3 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Ts1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Ts3 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.To = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tk1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Tk2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.i1 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.i2 = double.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Pmv1 = int.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Pmv2 = int.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Pmv3 = int.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Pmv4 = int.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            updateodu.Sv41 = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv42 = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv2 = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv3D = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv3F = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv5B = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv51 = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.Sv52 = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            byte inputCheckcode = byte.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            byte[] CheckCode = new byte[5];
                                            byte[] NoticeCode = new byte[5];
                                            CheckCode[0] = (byte)((inputCheckcode & 0x0f) >> 0);
                                            NoticeCode[0] = (byte)((inputCheckcode & 0xf0) >> 4);
                                            updateodu.CheckCode = CheckCode;
                                            updateodu.NoticeCode = NoticeCode;
                                            updateodu.BackUp = OutDoorValues[j++, 2 + i].ToString();
                                            updateodu.FourWay = (byte)(OutDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateodu.TypeCode = byte.Parse(OutDoorValues[j++, 2 + i].ToString());
                                            if (updateodu.IsUndefinedTypeCode())
                                            {
                                                detailInfomationNotCorrespondTypeFlg = true;
                                            }
                                        }
                                        else
                                        {
                                            updateodu.IsValid = false;
                                            updateodu.SerialNumber = "0";
                                            updateodu.Hp = 0;
                                            updateodu.Cmp1 = 0;
                                            updateodu.Cmp2 = 0;
                                            updateodu.Fan = 0;
                                            updateodu.Pd = 0;
                                            updateodu.Ps = 0;
                                            updateodu.Tu = 0;
                                            updateodu.Td1 = 0;
                                            updateodu.Td2 = 0;
                                            updateodu.Te1 = 0;
                                            updateodu.Te2 = 0;
                                            updateodu.Te3 = 0;
                                            updateodu.Tl1 = 0;
                                            updateodu.Tl2 = 0;
                                            updateodu.Tl3 = 0;
                                            updateodu.Tg1 = 0;
                                            updateodu.Tg2 = 0;
                                            updateodu.Tg3 = 0;
                                            updateodu.Ts1 = 0;
                                            updateodu.Ts3 = 0;
                                            updateodu.To = 0;
                                            updateodu.Tk1 = 0;
                                            updateodu.Tk2 = 0;
                                            updateodu.i1 = 0;
                                            updateodu.i2 = 0;
                                            updateodu.Pmv1 = 0;
                                            updateodu.Pmv2 = 0;
                                            updateodu.Pmv3 = 0;
                                            updateodu.Pmv4 = 0;
                                            updateodu.Sv41 = 0;
                                            updateodu.Sv42 = 0;
                                            updateodu.Sv2 = 0;
                                            updateodu.Sv3D = 0;
                                            updateodu.Sv3F = 0;
                                            updateodu.Sv5B = 0;
                                            updateodu.Sv51 = 0;
                                            updateodu.Sv52 = 0;
                                            byte[] CheckCode = new byte[5];
                                            byte[] NoticeCode = new byte[5];
                                            updateodu.CheckCode = CheckCode;
                                            updateodu.NoticeCode = NoticeCode;
                                            updateodu.BackUp = "";
                                            updateodu.FourWay = 0;
                                            updateodu.TypeCode = 0;
                                            if (updateodu.IsUndefinedTypeCode())
                                            {
                                                detailInfomationNotCorrespondTypeFlg = true;
                                            }
                                        }
                                        // Only snapshot 1 receives these units; the bind lists
                                        // keep pointing at snapshot 0's data.
                                        UnitDataSet[1].OutDoorData_set(updateodu);
                                    }
                                    #endregion
    
                                    #region 内部機ビューカインド
                                    // The indoor labels are collected here only if the first pass
                                    // did not already fill them; ViewKind_O has no such fallback.
                                    if (ViewKind_I.Count == 0)
                                    for (int i = 0; i < InDoorRowsMax - 1; ++i)
                                    {
                                        ViewKind_I.Add(InDoorValues[i + 2, 1].ToString());
                                    };
                                    #endregion
                                    #region 内部機
                                    // The indoor layout is identical to the first pass, including
                                    // the skipped row and the reversed nibble order.
                                    for (int i = 0; i < InDoorColumnMax - 1; ++i)
                                    {
                                        int j = 2;
                                        updateidu.No = int.Parse(InDoorValues[j++, 2 + i].ToString());
    
                                        //2Upchckcheckのためaddr入れておく
                                        updateidu.Addr = ushort.Parse(InDoorValues[j++, 2 + i].ToString());
    
                                        updateidu.ModelName = InDoorValues[j++, 2 + i].ToString();
                                        if (updateidu.ModelName != "None")
                                        {
                                            updateidu.IsValid = true;
                                            updateidu.SerialNumber = InDoorValues[j++, 2 + i].ToString();
                                            ++j; // UnitStatus型
                                            updateidu.Type = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.Ability = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TempSetting = double.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.RealRun = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.Run = (byte)(InDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateidu.RealTher = (byte)(InDoorValues[j++, 2 + i].ToString() == "ON" ? 1 : 0);
                                            updateidu.Fan = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.Pmv = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TC2temp = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TCJtemp = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TC1temp = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TAtemp = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TOAtemp = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TSAtemp = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.Tf = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            byte chkcode303 = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            byte[] NoticeCode = new byte[5];
                                            byte[] CheckCode = new byte[5];
                                            NoticeCode[0] = (byte)((chkcode303 & 0x0f) >> 0);
                                            CheckCode[0] = (byte)((chkcode303 & 0xf0) >> 4);
                                            updateidu.NoticeCode = NoticeCode;
                                            updateidu.CheckCode = CheckCode;
                                            updateidu.OutAirProcess = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.Hp = double.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.TypeCode = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                            updateidu.RequirementCapa = byte.Parse(InDoorValues[j++, 2 + i].ToString());
                                        }
                                        else
                                        {
                                            updateidu.IsValid = false;
                                            updateidu.SerialNumber = "0";
                                            updateidu.Type = 100;
                                            updateidu.Ability = 0;
                                            updateidu.TempSetting = 0;
                                            updateidu.RealRun = 0;
                                            updateidu.Run = 0;
                                            updateidu.RealTher = 0;
                                            updateidu.Fan = 0;
                                            updateidu.Pmv = 0;
                                            updateidu.TC2temp = 0;
                                            updateidu.TCJtemp = 0;
                                            updateidu.TC1temp = 0;
                                            updateidu.TAtemp = 0;
                                            updateidu.TOAtemp = 0;
                                            updateidu.TSAtemp = 0;
                                            updateidu.Tf = 0;
                                            byte[] NoticeCode = new byte[5];
                                            byte[] CheckCode = new byte[5];
                                            updateidu.NoticeCode = NoticeCode;
                                            updateidu.CheckCode = CheckCode;
                                            updateidu.OutAirProcess = 0;
                                            updateidu.Hp = 0;
                                            updateidu.TypeCode = 0;
                                            updateidu.RequirementCapa = 0;
                                        }
    
                                        // Indoor units of the second pass go only into snapshot 1,
                                        // with no new bindings.
                                        UnitDataSet[1].InDoorData_set(updateidu);
                                    }
                                    #endregion
                                }
                                catch
                                {
                                    // A failure here leaves snapshot 1 partly filled; the
                                    // comparison copy below still runs when two snapshots exist.
                                    System.Windows.MessageBox.Show("Data Read Error");
                                }
                            }
                        }
    
                        // 比較用ダミー
                        if (UnitDataSet.Count >= 2)
                        {
                            // The empty entry added here is replaced at once by a deep copy of
                            // snapshot 0. Index 2 is that new entry only when exactly two
                            // snapshots existed, and the copy carries snapshot 0's unit values one
                            // minute later.
                            UnitDataSet.Add(new UnitStatusClass());
                            UnitDataSet[2] = UnitDataSet[0].DeepClone();
                            UnitDataSet[2].Time = new System.DateTime(2020, 2, 25, 13, 2, 0);
                        }
    
                        // Called only at the end of the workbook branch, with the flag gathered
                        // from both passes.
                        m_cmnInfo._MainLinkToolUvWindow.SwitchDetailInfoLabel(detailInfomationNotCorrespondTypeFlg);
                    }
                    else
                    {
                        //因果切替
    
                        //基データファイルからインデックスデータへの変換処理
                        System.Collections.Generic.Dictionary<string, DataFrames.FrameList> in_ConfigDefinitionDictionary = new System.Collections.Generic.Dictionary<string, DataFrames.FrameList>();
    
                        // Two empty lists are handed to LoadData through this dictionary under the
                        // literal keys shown; after start returns, they are read back as the
                        // indoor and outdoor results.
                        DataFrames.FrameList inTargetList = new DataFrames.FrameList();
                        in_ConfigDefinitionDictionary["内部機器リスト"] = inTargetList;
                        DataFrames.FrameList outTargetList = new DataFrames.FrameList();
                        in_ConfigDefinitionDictionary["外部機器リスト"] = outTargetList;
    
                        // Fresh config objects are stored on the page and handed to LoadData,
                        // replacing any objects from a previous load.
                        OutConfigInfo = new CreateData.ConfigInfo();
                        InConfigInfo = new CreateData.ConfigInfo();
    
                        // The loader receives the file, the data-definition database path, both
                        // config objects and the checksum mode taken from m_cmnInfo.
                        CreateData.LoadData data = new CreateData.LoadData(m_cmnInfo.LoadFilePath, m_cmnInfo.DataDefinitionDBPath, OutConfigInfo, InConfigInfo, m_cmnInfo.NoChecksumMode);
                        int in_loadCycle = 0;
                        long in_LoadStartPos = 0;
                        string in_EncodingCode = "";
                        bool in_isUnitLog = false;
                        bool in_isAccessLog = false;
    
                        // getLoadInfo fills these five values by ref and is called before the
                        // dictionary is set and before start.
                        data.getLoadInfo(ref in_loadCycle, ref in_LoadStartPos, ref in_EncodingCode, ref in_isUnitLog, ref in_isAccessLog);
    
                        // The dictionary must be registered before start so that start has lists
                        // to fill; both counts are read right after start returns.
                        data.setFameListDictionary(in_ConfigDefinitionDictionary);
                        data.start();
    
                        // データ取得結果数
                        int in_inlistCnt = inTargetList.get().Count;
                        // The outdoor frame count becomes createDataRefreshCount; 0 makes the
                        // final block blank the totals.
                        createDataRefreshCount = outTargetList.get().Count;
    
                        // 親機追加
                        CreateDataVM.addToUnitDataSet(outTargetList, inTargetList);
                        // The page's log-interval display is set to 1 after the decoded data has
                        // been added.
                        m_cmnInfo.DisplaySpan = 1;
                    }
                    // Reached after either sub-branch, so the loading indicator is cleared for
                    // both workbook and log-file loads.
                    m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);
                    // The main window's buttons are switched to the reference-open state for both
                    // file types.
                    m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_REF_Open();
                }
    
                //COMモード
                else
                {
                    // CreateDataを入れる
                    model.CreateDataRun = true;
    
                    // CREATE INSERT設定破棄
                    model.NewLogDBFile = null;
                    // Live mode also discards any pending log-database insert target before
                    // collection starts.
                    model.NewLogDBSeqNO = 0;
    
                    //ログ読込間隔の表示項目初期化
                    m_cmnInfo.DisplaySpan = 0;
                    //Createdataクラス引数設定
                    CreateDataVM.DataDefinitionDb = m_cmnInfo.DataDefinitionDBPath;
                    //ログ読込間隔切り替え時フラグ
                    CreateDataVM.ClearFlag = true;
                    // TimeSpan is converted to an integer and multiplied by 1000, so a setting of
                    // 3 gives an UpdateSpan of 3000.
                    CreateDataVM.UpdateSpan = (1000 * System.Convert.ToInt32(m_cmnInfo.TimeSpan));
                    CreateDataVM.UpdateCount = m_cmnInfo.UpdateCount;
                    // DisplaySpan was just set to 0, so the view model starts with 0; the page's
                    // own value becomes 1 only after the command has been executed.
                    CreateDataVM.DisplaySpan = m_cmnInfo.DisplaySpan;
    
                    OutConfigInfo = new CreateData.ConfigInfo();
                    // The page and the view model hold the same config instances, so settings read
                    // during collection are visible through both.
                    CreateDataVM.OutConfigInfo = OutConfigInfo;
    
                    InConfigInfo = new CreateData.ConfigInfo();
                    CreateDataVM.InConfigInfo = InConfigInfo;
    
                    // The loading indicator brackets the synchronous Execute call and is cleared
                    // right after it returns.
                    m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(true);
                    //CreateData開始
                    CreateDataVM.CreateDataCommand.Execute(null);
                    //ログ読込間隔
                    m_cmnInfo.DisplaySpan = 1;
                    m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);
    
                    // The buttons are switched to the connected state only after collection has
                    // started.
                    m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_COM_Connect();
                    // Live mode has no file, so the tooltip left from an earlier file load is
                    // cleared.
                    m_cmnInfo._MainLinkToolUvWindow.StatusBarActionMode.ToolTip = "";
                }
                // Runs after either mode, but the early return on a missing reference path skips
                // it and everything below.
                DetailInfomationKindSetting();
    
    
                // 定格能力が０なら、取得失敗と判断して <off> とする
                if (0 == UnitDataSet.Count)
                {
                    // Used when no snapshot exists at all, for example after a failed workbook
                    // read. The placeholder is built from the four bind lists, so later code can
                    // always index snapshot 0.
                    UnitDataSet.Add(createEmptyUnitStatusClass(
                        BindOutUnitButtonInfoList, BindInUnitButtonInfoList,
                        BindOutUnitCycleInfoList, BindInUnitCycleInfoList
                        ));
                }
                else
                {
                    // Only the log-file branch sets this to 0 or more; workbook and COM loads keep
                    // -1 and skip both cases, leaving the totals as they are.
                    if (createDataRefreshCount == 0)
                    {
                        OutUnitTotal.TotalHp = "";
                        OutUnitTotal.TotalOutUnit = "";
                        OutUnitTotal.LineAddr = "";
                    }
                    else if (createDataRefreshCount > 0)
                    {
                        // Each total sits in its own try, so a failure in one (for example a
                        // missing unit) blanks only that value and the others are still filled.
                        try
                        {
                            OutUnitTotal.TotalHp = UnitDataSet[0].OutTotalHP_strval;
                        }
                        catch (System.Exception)
                        {
                            OutUnitTotal.TotalHp = "";  // <off>
                        }
                        try
                        {
                            OutUnitTotal.TotalOutUnit = UnitDataSet[0].OutDoorCount.ToString();
                        }
                        catch (System.Exception)
                        {
                            OutUnitTotal.TotalOutUnit = "";  // <off>
                        }
                        try
                        {
                            // LineAddr is set only here and read from outdoor unit number 1. If
                            // that lookup or its property throws, the line address is blanked.
                            OutUnitTotal.LineAddr = UnitDataSet[0].OutDoorData_get(1).LINEADDRESS_strval;
                        }
                        catch (System.Exception)
                        {
                            OutUnitTotal.LineAddr = "";  // <off>
                        }
                    }
                }
            }
    }	
    }

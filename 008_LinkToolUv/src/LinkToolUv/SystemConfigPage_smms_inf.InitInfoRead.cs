/*
 * Fills the configuration page's unit snapshots (UnitDataSet), bound button and cycle lists,
 * row-label lists and outdoor summary from one of three sources. In file-reference mode it reads
 * either an .xlsx workbook with fixed sheet names or a log file decoded by LoadData. Otherwise it
 * runs live data generation through CreateDataVM. All paths write to page-level state and to the
 * main window held in m_cmnInfo, and each file path is wrapped in the window's loading indicator.
 * After loading, DetailInfomationKindSetting runs and the outdoor summary is refreshed or a
 * placeholder snapshot is added, so UnitDataSet normally ends with at least one entry.
 */
using Communication;
using CommLog;
using CreateData;
using DataFrames;
using LinkToolUv;
using Newtonsoft.Json;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using ScriptProcess;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using static LinkToolUv.SystemConfigPage_smms_inf;
using Button = System.Windows.Controls.Button;
using Cursors = System.Windows.Input.Cursors;
using DataGrid = System.Windows.Controls.DataGrid;
using MessageBox = System.Windows.MessageBox;
using OpenFileDialog = Microsoft.Win32.OpenFileDialog;
using Window = System.Windows.Window;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfig.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_inf : System.Windows.Controls.Page, ISystemConfigPage
    {
        #region 情報読み込み
        /// <summary>
        /// Chooses the data source by m_cmnInfo.ActionType, fills UnitDataSet and the bound lists,
        /// then shares one tail: DetailInfomationKindSetting, the outdoor summary refresh, and a
        /// placeholder snapshot if nothing was loaded. The early return for a missing load path
        /// skips that whole tail.
        /// </summary>
        void InitInfoRead()
        {
            // Sentinel -1 means "no frame count known". Only the LoadData branch overwrites it, so
            // the summary refresh near the end runs only for that branch. The xlsx and live
            // branches keep whatever summary they set themselves.
            int OutUnitRowsCount = -1;
            // Becomes true when any outdoor unit in either xlsx block reports IsUndefinedTypeCode.
            // It is only read by SwitchDetailInfoLabel, which is called only in the xlsx branch.
            bool undifiendTypeCodeFlag = false;
            // Any action type other than FileReference takes the live-generation branch further
            // down.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
            {
                // Reference mode turns live generation off and clears any pending new log
                // database, the opposite of the settings made in the live branch.
                model.CreateDataRun = false;
                model.NewLogDBFile = null;
                model.NewLogDBSeqNO = 0;

                // A null path returns at once. The loading indicator is never shown, and
                // DetailInfomationKindSetting, the summary refresh and the empty-placeholder step
                // are all skipped, so UnitDataSet may stay empty.
                if (m_cmnInfo.LoadFilePath == null)
                {
                    return;// 負荷ファイルのパスを指定されていなかったら抜ける
                }

                // システムコンフィグに友好格閲覧用のファイルパスを表示 
                    string LogName = System.IO.Path.GetFileName(m_cmnInfo.LoadFilePath);
                    // WPF Label content treats a single underscore as an access-key marker and
                    // hides it, so each underscore is doubled to display literally. For example,
                    // "log_01.xlsx" becomes "log__01.xlsx" and is shown as "log_01.xlsx".
                    m_cmnInfo._MainLinkToolUvWindow.StatusBarOpenFilename.Content = LogName.Replace("_", "__");
                    // The full path goes only into the tooltips, while the label shows just the
                    // file name.
                    m_cmnInfo._MainLinkToolUvWindow.StatusBarOpenFilename.ToolTip = m_cmnInfo.LoadFilePath;
                    m_cmnInfo._MainLinkToolUvWindow.StatusBarActionMode.ToolTip = m_cmnInfo.LoadFilePath;
                // プログレスバーを表示
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(true);

                // The comparison is case-insensitive, so ".XLSX" also matches. Every other
                // extension is handed to LoadData in the else branch.
                if (System.IO.Path.GetExtension(m_cmnInfo.LoadFilePath).ToLower() == ".xlsx")
                {
                    //ファイルパス確保
                    string inifilepath = m_cmnInfo.LoadFilePath;
                    //ファイルサイズ
                    int RowsCount = 0;
                    // These hold the outdoor sheet's used extents. Block 2 overwrites them with
                    // the extents of OutDoorInfo2.
                    int ColumnsCount = 0;
                    //ファイル上の値格納配列
                    object[,] getvalue = new object[0, 0];
                    // These are the indoor counterparts, filled from InDoorInfo and later from
                    // InDoorInfo2.
                    int RowsCount2 = 0;
                    int ColumnsCount2 = 0;
                    object[,] getvalue2 = new object[0, 0];

                    // Nothing ever resets this flag. A failure in block 1 also keeps block 2's
                    // data from being processed, even though block 2 still reopens the workbook.
                    bool errflg = false;
                    // Records that the indoor row labels were fully added in block 1, so block 2
                    // adds them only if block 1 did not get that far.
                    bool viewKindIAdded = false;
                    // The same outdoor and indoor instances are refilled for every sheet column in
                    // both blocks. For this reason, the unused-slot branches assign every field
                    // rather than relying on defaults.
                    OutDoorUnitClass outunit = new OutDoorUnitClass();
                    InDoorUnitClass inunit = new InDoorUnitClass();
                    // The workbook is opened and closed separately for each block. Values are
                    // copied into the object arrays so that parsing happens after the file is
                    // closed.
                    ExcelIf excel = new ExcelIf();

                    //確実に存在するファイル読み込み(外部機器)
                    if (System.IO.File.Exists(inifilepath))
                    {
                        // If opening, selecting a sheet or reading throws, the workbook is closed,
                        // a message is shown and errflg is set. The counts may already hold
                        // partial values, but they are ignored because of errflg.
                        try
                        {
                            // The sheet names are fixed. Block 1 needs both OutDoorInfo and
                            // InDoorInfo to be readable, or the whole block is treated as a file
                            // error.
                            excel.ExcelOpen(inifilepath);
                            excel.SelectSheet("OutDoorInfo");
                            //ファイルサイズ更新
                            RowsCount = excel.GetUsedRangeRowsCount();
                            ColumnsCount = excel.GetUsedRangeColumnsCount();
                            //ファイル内容取得
                            excel.GetRangeValueList(1, RowsCount, 1, ColumnsCount, ref getvalue);

                            //確実に存在するファイル読み込み(内部機器)
                            excel.SelectSheet("InDoorInfo");
                            //ファイルサイズ更新２
                            RowsCount2 = excel.GetUsedRangeRowsCount();
                            ColumnsCount2 = excel.GetUsedRangeColumnsCount();
                            //ファイル内容取得２
                            excel.GetRangeValueList(1, RowsCount2, 1, ColumnsCount2, ref getvalue2);

                            // The workbook is closed before any parsing, so a parse error later
                            // cannot leave it open.
                            excel.ExcelClose();
                        }
                        catch
                        {
                            excel.ExcelClose();
                            // After this message, errflg skips the validation and parsing for both
                            // blocks.
                            System.Windows.MessageBox.Show("File Read Error");
                            errflg = true;
                        }
                    }
                    else
                    {
                        // The file's existence is checked again for block 2, so a missing file
                        // produces this message twice.
                        System.Windows.MessageBox.Show("No File");
                        errflg = true;
                    }

                    if (!errflg)
                    {
                        // The outdoor sheet needs a header row plus at least one data row. A
                        // ColumnsCount of exactly 1 passes this check but loads no units, because
                        // the unit loop runs ColumnsCount - 1 times.
                        if (RowsCount < 2 || ColumnsCount < 1)
                        {
                            System.Windows.MessageBox.Show("OutUnit Data Error");
                        }
                        else if (RowsCount2 < 2 || ColumnsCount2 < 1)
                        {
                            System.Windows.MessageBox.Show("InUnit Data Error");
                        }
                        else
                        {
                            // One try covers all parsing. A null cell (ToString on null), a
                            // non-numeric value or a value out of range for byte, int or ushort
                            // ends here with "Data Read Error". Units processed before the failure
                            // remain in snapshot 0 and in the bound lists.
                            try
                            {
                                //画面描画用配列更新(外部機器1つ目追加)
                                UnitDataSet.Add(new UnitStatusClass());
                                // Index 0 refers to the entry just added only when UnitDataSet was
                                // empty on entry. The xlsx path gives its snapshots fixed
                                // timestamps one minute apart: 13:00 here, 13:01 for block 2 and
                                // 13:02 for the clone.
                                UnitDataSet[0].Time = new DateTime(2020, 2, 25, 13, 0, 0);

                                //ループ[外部機器]
                                for (int tI_O = 0; tI_O < RowsCount - 1; tI_O++)//外部機器ループ
                                {
                                    // Column 1 holds the row labels, and rows 2 through RowsCount
                                    // become ViewKind_O entries. For example, RowsCount 45 yields
                                    // 44 labels. Only block 1 fills ViewKind_O.
                                    string strval = getvalue[2 + tI_O, 1].ToString();
                                    ViewKind_O.Add(strval);
                                }

                                //ループ[外部機器]
                                for (int idx = 0; idx < ColumnsCount - 1; idx++)//外部機器ループ
                                {
                                    // Each sheet column starting at column 2 is one outdoor unit,
                                    // and step walks down its rows: row 2 is the unit number, row
                                    // 3 the model name, and so on. A valid column reads rows 2
                                    // through 45, so fewer used rows throws into the catch.
                                    int step = 2;
                                    outunit.No = int.Parse(getvalue[step++, 2 + idx].ToString());//外部機器番号
                                    outunit.ModelName = getvalue[step++, 2 + idx].ToString();  //外部機器名称(型式)
                                    // The comparison with "None" is exact and case-sensitive. An
                                    // unused slot still needs readable values in rows 2 and 3,
                                    // because the unit number and model name are parsed before
                                    // this test.
                                    if (outunit.ModelName != "None")
                                    {
                                        outunit.IsValid = true;                                         //ユニット有効FLAG
                                        outunit.SerialNumber = getvalue[step++, 2 + idx].ToString();    //外部機器SYSTEM NO.(製番)SerialNo
                                        // The int.Parse and double.Parse calls use the current
                                        // culture, and int.Parse rejects a cell whose text has a
                                        // fractional part, such as "1.5".
                                        outunit.Hp = int.Parse(getvalue[step++, 2 + idx].ToString());    //外部機器HP
                                        outunit.Cmp1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器圧縮機周波数（コンプレッサー1周波数）
                                        outunit.Cmp2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器圧縮機周波数（コンプレッサー2周波数）
                                        outunit.Fan = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器ファンタップ
                                        outunit.Pd = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器吐出圧力（高圧）
                                        outunit.Ps = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器吸入圧力（低圧） 
                                        outunit.Tu = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器冷凍機油温度 
                                        outunit.Td1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器吐出温度1 
                                        outunit.Td2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器吐出温度2 
                                        outunit.Te1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器交換器温度１ 
                                        outunit.Te2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器交換器温度２ 
                                        outunit.Te3 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器交換器温度３ 
                                        outunit.Tl1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器液管温度1 
                                        outunit.Tl2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器液管温度2 
                                        outunit.Tl3 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器液管温度3 
                                        outunit.Tg1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器ガス管温度1 
                                        outunit.Tg2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器ガス管温度2 
                                        outunit.Tg3 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器ガス管温度3 
                                        outunit.Ts1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器吸入温度1 
                                        outunit.Ts3 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器吸入温度3 
                                        outunit.To = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器外気温度 
                                        outunit.Tk1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器過熱度1 
                                        outunit.Tk2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器過熱度2 
                                        outunit.i1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器消費電力（電流値） 
                                        outunit.i2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器モビジニ開度値(custom)
                                        outunit.Pmv1 = int.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器PMV(吸入圧力換算飽和温度)
                                        outunit.Pmv2 = int.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器PMV(electric layer)
                                        outunit.Pmv3 = int.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器PMV(技術研修用)
                                        outunit.Pmv4 = int.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器MV(一位)
                                        // Only the exact text "ON" gives 1. "on", "On", "1" or any
                                        // other text gives 0 without an error, unlike the numeric
                                        // fields.
                                        outunit.Sv41 = (byte)(getvalue[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);  //外部機器SV-41
                                        outunit.Sv42 = (byte)(getvalue[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);  //外部機器SV-42
                                        outunit.Sv2 = (byte)(getvalue[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);  //外部機器SV-2
                                        outunit.Sv3D = (byte)(getvalue[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);  //外部機器SV-3D
                                        outunit.Sv3F = (byte)(getvalue[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);  //外部機器SV-3F
                                        outunit.Sv5B = (byte)(getvalue[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);  //外部機器SV-5B
                                        outunit.Sv51 = (byte)(getvalue[step++, 2+idx].ToString() == "ON" ? 0x01 : 0x00);//外部機器SV-51
                                        outunit.Sv52 = (byte)(getvalue[step++, 2+idx].ToString() == "ON" ? 0x01 : 0x00);//外部機器SV-52
                                        // One cell carries two 4-bit codes. For 0x3A (58), the low
                                        // nibble 0x0A (10) goes to element 0 of CheckCode and the
                                        // high nibble 3 goes to element 0 of NoticeCode. Values
                                        // above 255 make Byte.Parse throw.
                                        byte uByteVal = Byte.Parse(getvalue[step++, 2+idx].ToString());
                                        byte[] bytes = new byte[5];
                                        byte[] bytes2 = new byte[5];
                                        bytes[0] = (byte)(uByteVal & 0x0F);
                                        bytes2[0] = (byte)((uByteVal & 0xF0) >> 4);
                                        // Only element 0 of each five-byte array is set here. The
                                        // other four elements stay 0.
                                        outunit.CheckCode = bytes;//外部機器チェックコード
                                        outunit.NoticeCode = bytes2;//外部機器注意コード(バイト関係ヒヤバイス使用)　注意コードは[16進4桁：アドレス][16進二桁：レジスタ値][16進二桁：ビット単値]の下位ビット方向からみた単純和になるのでバイト論理演算使用不可
                                        outunit.BackUp = getvalue[step++, 2+idx].ToString();//外部機器予約
                                        outunit.FourWay = (byte)(getvalue[step++, 2+idx].ToString() == "ON" ? 0x01 : 0x00);//四方弁切換信号
                                        // TypeCode is the last row read for a valid outdoor column
                                        // (row 45). It is the value tested for an undefined type.
                                        outunit.TypeCode = Byte.Parse(getvalue[step++, 2+idx].ToString());
                                        // Any single outdoor unit with an undefined type code in
                                        // either block sets the flag for the whole load.
                                        if (outunit.IsUndefinedTypeCode()) undifiendTypeCodeFlag = true;
                                    }
                                    else
                                    {
                                        // Every field is reset, not just IsValid. Because outunit
                                        // is reused, skipping a field would carry the previous
                                        // column's value into this unused slot.
                                        outunit.IsValid = false;
                                        outunit.SerialNumber = "0";
                                        outunit.Hp = 0;
                                        outunit.Cmp1 = 0;
                                        outunit.Cmp2 = 0;
                                        outunit.Fan = 0;
                                        outunit.Pd = 0;
                                        outunit.Ps = 0;
                                        outunit.Tu = 0;
                                        outunit.Td1 = 0;
                                        outunit.Td2 = 0;
                                        outunit.Te1 = 0;
                                        outunit.Te2 = 0;
                                        outunit.Te3 = 0;
                                        outunit.Tl1 = 0;
                                        outunit.Tl2 = 0;
                                        outunit.Tl3 = 0;
                                        outunit.Tg1 = 0;
                                        outunit.Tg2 = 0;
                                        outunit.Tg3 = 0;
                                        outunit.Ts1 = 0;
                                        outunit.Ts3 = 0;
                                        outunit.To = 0;
                                        outunit.Tk1 = 0;
                                        outunit.Tk2 = 0;
                                        outunit.i1 = 0;
                                        outunit.i2 = 0;
                                        outunit.Pmv1 = 0;
                                        outunit.Pmv2 = 0;
                                        outunit.Pmv3 = 0;
                                        outunit.Pmv4 = 0;
                                        outunit.Sv41 = 0x00;
                                        outunit.Sv42 = 0x00;
                                        outunit.Sv2 = 0x00;
                                        outunit.Sv3D = 0x00;
                                        outunit.Sv3F = 0x00;
                                        outunit.Sv5B = 0x00;
                                        outunit.Sv51 = 0x00;
                                        outunit.Sv52 = 0x00;
                                        byte[] bytes = new byte[5];
                                        byte[] bytes2 = new byte[5];
                                        outunit.CheckCode = bytes;
                                        outunit.NoticeCode = bytes2;
                                        outunit.BackUp = "";
                                        outunit.FourWay = 0x00;
                                        outunit.TypeCode = 0x00;
                                        // TypeCode 0 is also tested here. Whether unused slots
                                        // raise the flag therefore depends only on whether
                                        // IsUndefinedTypeCode treats 0 as undefined.
                                        if (outunit.IsUndefinedTypeCode()) undifiendTypeCodeFlag = true;
                                    }
 
                                    // The unit is stored in snapshot 0, then fetched back by its
                                    // unit number to build the button and cycle entries. No.Value
                                    // works because No was parsed from row 2 just above.
                                    UnitDataSet[0].OutDoorData_set(outunit);
                                    BindOutUnitButtonInfoList.Add(new OutUnitButtonInfo(UnitDataSet[0].OutDoorData_get(outunit.No.Value)));
                                    BindOutUnitCycleInfoList.Add(new OutUnitCycleInfo(UnitDataSet[0].OutDoorData_get(outunit.No.Value)));
                                }

                                //システム概要更新
                                OutUnitTotal.TotalHp = UnitDataSet[0].OutTotalHP_strval;
                                OutUnitTotal.TotalOutUnit = UnitDataSet[0].OutDoorCount.ToString();

                                //ループ[内部機器]
                                for (int tI_O = 0; tI_O < RowsCount2 - 1; tI_O++)//内部機器ループ
                                {
                                    // The indoor row labels come from column 1 of InDoorInfo,
                                    // starting at row 2, in the same way as the outdoor labels.
                                    string strval = getvalue2[2 + tI_O, 1].ToString();
                                    ViewKind_I.Add(strval);
                                }
                                // This is set only after every label has been added. If the
                                // outdoor parsing threw first, it stays false and block 2 adds the
                                // labels instead.
                                viewKindIAdded = true;

                                //ループ[内部機器]

                                for (int idx = 0; idx < ColumnsCount2 - 1; idx++)//内部機器ループ
                                {
                                    // Indoor layout: row 2 is the unit number, row 3 the address
                                    // and row 4 the model name. A valid column reads rows 2
                                    // through 26, and an unused one still reads rows 2 to 4.
                                    int step = 2;
                                    inunit.No = int.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器番号(Cent-No.)
                                    // ushort.Parse rejects negative values and values above 65535,
                                    // and either case ends in the Data Read Error catch.
                                    inunit.Addr = ushort.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器番号(アドレス)
                                    inunit.ModelName = getvalue2[step++, 2 + idx].ToString();//内部機器名称(型式) 
                                    if (inunit.ModelName != "None")
                                    {
                                        inunit.IsValid = true;//ユニット有効FLAG
                                        inunit.SerialNumber = getvalue2[step++, 2 + idx].ToString();//内部機器SERIAL No.(製番)SerialNo
                                        // Row 6 is skipped without being read, so its contents
                                        // never affect parsing.
                                        step++;//内部機器用途記号　ここでは無視
                                        inunit.Type = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器ユニット機種
                                        inunit.Ability = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器能力足数[HP]
                                        inunit.TempSetting = double.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器温度設定
                                        inunit.RealRun = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器運転状態(サーモ含む)
                                        inunit.Run = (byte)(getvalue2[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);//内部機器運転ON/OFF
                                        inunit.RealTher = (byte)(getvalue2[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);//内部機器サーモON/OFF
                                        inunit.Fan = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器風量
                                        inunit.Pmv = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器PMV
                                        inunit.TC2temp = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器TC2温度
                                        inunit.TCJtemp = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器TCJ温度
                                        inunit.TC1temp = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器TC1温度
                                        inunit.TAtemp = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器吸込温度
                                        inunit.TOAtemp = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器OA温度
                                        inunit.TSAtemp = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器SA温度
                                        inunit.Tf = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器フィルタ情報
                                        // The nibble mapping is the reverse of the outdoor one.
                                        // For 0x3A, the low nibble 10 goes to NoticeCode[0] and
                                        // the high nibble 3 goes to CheckCode[0].
                                        byte uByteVal = Byte.Parse(getvalue2[step++, 2 + idx].ToString());
                                        byte[] bytes = new byte[5];
                                        byte[] bytes2 = new byte[5];
                                        bytes[0] = (byte)(uByteVal & 0x0F);
                                        bytes2[0] = (byte)((uByteVal & 0xF0) >> 4);
                                        inunit.NoticeCode = bytes; //内部機器注意コード(複数)
                                        inunit.CheckCode = bytes2; //内部機器チェックコード(一つのみ)
                                        inunit.OutAirProcess = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器外気処理情報
                                        inunit.Hp = double.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器要求能力情報有効FLAG
                                        // The indoor TypeCode is stored but never passed to an
                                        // undefined-type check, so only outdoor units can set
                                        // undifiendTypeCodeFlag.
                                        inunit.TypeCode = Byte.Parse(getvalue2[step++, 2 + idx].ToString());
                                        inunit.RequirementCapa = Byte.Parse(getvalue2[step++, 2 + idx].ToString());
                                    }
                                    else
                                    {
                                        inunit.IsValid = false;
                                        inunit.SerialNumber = "0";
                                        // An unused indoor slot gets Type 100, while its other
                                        // numeric fields are zeroed.
                                        inunit.Type = 100;
                                        inunit.Ability = 0;
                                        inunit.TempSetting = 0;
                                        inunit.RealRun = 0;
                                        inunit.Run = 0;
                                        inunit.RealTher = 0;
                                        inunit.Fan = 0;
                                        inunit.Pmv = 0;
                                        inunit.TC2temp = 0;
                                        inunit.TCJtemp = 0;
                                        inunit.TC1temp = 0;
                                        inunit.TAtemp = 0;
                                        inunit.TOAtemp = 0;
                                        inunit.TSAtemp = 0;
                                        inunit.Tf = 0;
                                        byte[] bytes = new byte[5];
                                        byte[] bytes2 = new byte[5];
                                        inunit.NoticeCode = bytes;
                                        inunit.CheckCode = bytes2;
                                        inunit.OutAirProcess = 0;
                                        inunit.Hp = 0;
                                        inunit.TypeCode = 0;
                                        inunit.RequirementCapa = 0;
                                    }

                                    // Indoor units are stored in snapshot 0 and fetched back by
                                    // unit number for the bound button and cycle lists, just as
                                    // outdoor units are.
                                    UnitDataSet[0].InDoorData_set(inunit);
                                    BindInUnitButtonInfoList.Add(new InUnitButtonInfo(UnitDataSet[0].InDoorData_get(inunit.No.Value)));
                                    BindInUnitCycleInfoList.Add(new InUnitCycleInfo(UnitDataSet[0].InDoorData_get(inunit.No.Value)));
                                }
                            }
                            catch
                            {
                                // Any exception from either unit loop or either label loop in
                                // block 1 ends here. The block is not retried.
                                System.Windows.MessageBox.Show("Data Read Error");
                            }
                        }
                    }

                    //確実に存在するブロック2
                    if (System.IO.File.Exists(inifilepath))
                    {
                        try
                        {
                            excel.ExcelOpen(inifilepath);
                            // OutDoorInfo2 and InDoorInfo2 supply the second snapshot and must
                            // have the same row layout as the first pair.
                            excel.SelectSheet("OutDoorInfo2");
                            //ファイルサイズ更新
                            RowsCount = excel.GetUsedRangeRowsCount();
                            ColumnsCount = excel.GetUsedRangeColumnsCount();
                            //ファイル内容取得
                            excel.GetRangeValueList(1, RowsCount, 1, ColumnsCount, ref getvalue);

                            //確実に存在するファイル読み込み(内部機器)
                            excel.SelectSheet("InDoorInfo2");
                            //ファイルサイズ更新２
                            RowsCount2 = excel.GetUsedRangeRowsCount();
                            ColumnsCount2 = excel.GetUsedRangeColumnsCount();
                            //ファイル内容取得２
                            excel.GetRangeValueList(1, RowsCount2, 1, ColumnsCount2, ref getvalue2);

                            excel.ExcelClose();
                        }
                        catch
                        {
                            excel.ExcelClose();
                            System.Windows.MessageBox.Show("File Read Error");
                            errflg = true;
                        }
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("No File");
                        errflg = true;
                    }

                    // errflg can come from either block, so a file error in block 1 also
                    // suppresses this block's parsing.
                    if (!errflg)
                    {
                        if (RowsCount < 2 || ColumnsCount < 1)
                        {
                            System.Windows.MessageBox.Show("OutUnit Data Error");
                        }
                        else if (RowsCount2 < 2 || ColumnsCount2 < 1)
                        {
                            System.Windows.MessageBox.Show("InUnit Data Error");
                        }
                        else
                        {
                            try
                            {
                                //画面描画用配列更新(外部機器1つ目追加)
                                UnitDataSet.Add(new UnitStatusClass());
                                // UnitDataSet[1] exists only if block 1 added snapshot 0.
                                // Otherwise this index throws, and the catch below shows "Data
                                // Read Error" for this block.
                                UnitDataSet[1].Time = new DateTime(2020, 2, 25, 13, 1, 0);

                                //ループ[外部機器]
                                for (int idx = 0; idx < ColumnsCount - 1; idx++)//外部機器ループ
                                {
                                    int step = 2;
                                    outunit.No = int.Parse(getvalue[step++, 2 + idx].ToString());//外部機器番号
                                    outunit.ModelName = getvalue[step++, 2 + idx].ToString();  //外部機器名称(型式)
                                    if (outunit.ModelName != "None")
                                    {
                                        outunit.IsValid = true;                                         //ユニット有効FLAG
                                        outunit.SerialNumber = getvalue[step++, 2 + idx].ToString();    //外部機器SYSTEM NO.(製番)SerialNo
                                        outunit.Hp = int.Parse(getvalue[step++, 2 + idx].ToString());    //外部機器HP
                                        outunit.Cmp1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器圧縮機周波数（コンプレッサー1周波数）
                                        outunit.Cmp2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器圧縮機周波数（コンプレッサー2周波数）
                                        outunit.Fan = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器ファンタップ
                                        outunit.Pd = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器吐出圧力（高圧）
                                        outunit.Ps = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器吸入圧力（低圧） 
                                        outunit.Tu = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器冷凍機油温度 
                                        outunit.Td1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器吐出温度1 
                                        outunit.Td2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器吐出温度2 
                                        outunit.Te1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器交換器温度１ 
                                        outunit.Te2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器交換器温度２ 
                                        outunit.Te3 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器交換器温度３ 
                                        outunit.Tl1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器液管温度1 
                                        outunit.Tl2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器液管温度2 
                                        outunit.Tl3 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器液管温度3 
                                        outunit.Tg1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器ガス管温度1 
                                        outunit.Tg2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器ガス管温度2 
                                        outunit.Tg3 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器ガス管温度3 
                                        outunit.Ts1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器吸入温度1 
                                        outunit.Ts3 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器吸入温度3 
                                        outunit.To = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器外気温度 
                                        outunit.Tk1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器過熱度1 
                                        outunit.Tk2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器過熱度2 
                                        outunit.i1 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器消費電力（電流値） 
                                        outunit.i2 = double.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器モビジニ開度値(custom)
                                        outunit.Pmv1 = int.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器PMV(吸入圧力換算飽和温度)
                                        outunit.Pmv2 = int.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器PMV(electric layer)
                                        outunit.Pmv3 = int.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器PMV(技術研修用)
                                        outunit.Pmv4 = int.Parse(getvalue[step++, 2 + idx].ToString());  //外部機器MV(一位)
                                        outunit.Sv41 = (byte)(getvalue[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);  //外部機器SV-41
                                        outunit.Sv42 = (byte)(getvalue[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);  //外部機器SV-42
                                        outunit.Sv2 = (byte)(getvalue[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);  //外部機器SV-2
                                        outunit.Sv3D = (byte)(getvalue[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);  //外部機器SV-3D
                                        outunit.Sv3F = (byte)(getvalue[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);  //外部機器SV-3F
                                        outunit.Sv5B = (byte)(getvalue[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);  //外部機器SV-5B
                                        outunit.Sv51 = (byte)(getvalue[step++, 2+idx].ToString() == "ON" ? 0x01 : 0x00);//外部機器SV-51
                                        outunit.Sv52 = (byte)(getvalue[step++, 2+idx].ToString() == "ON" ? 0x01 : 0x00);//外部機器SV-52
                                        byte uByteVal = Byte.Parse(getvalue[step++, 2+idx].ToString());
                                        byte[] bytes = new byte[5];
                                        byte[] bytes2 = new byte[5];
                                        bytes[0] = (byte)(uByteVal & 0x0F);
                                        bytes2[0] = (byte)((uByteVal & 0xF0) >> 4);
                                        outunit.CheckCode = bytes;//外部機器チェックコード
                                        outunit.NoticeCode = bytes2;//外部機器注意コード(バイト関係ヒヤバイス使用)　注意コードは[16進4桁：アドレス][16進二桁：レジスタ値][16進二桁：ビット単値]の下位ビットから見た単純和になるのでバイト論理演算使用不可
                                        outunit.BackUp = getvalue[step++, 2+idx].ToString();//外部機器予約
                                        outunit.FourWay = (byte)(getvalue[step++, 2+idx].ToString() == "ON" ? 0x01 : 0x00);//四方弁切換信号
                                        outunit.TypeCode = Byte.Parse(getvalue[step++, 2+idx].ToString());
                                        // Outdoor type codes from the second sheet pair also feed
                                        // the shared flag.
                                        if (outunit.IsUndefinedTypeCode()) undifiendTypeCodeFlag = true;
                                    }
                                    else
                                    {
                                        outunit.IsValid = false;
                                        outunit.SerialNumber = "0";
                                        outunit.Hp = 0;
                                        outunit.Cmp1 = 0;
                                        outunit.Cmp2 = 0;
                                        outunit.Fan = 0;
                                        outunit.Pd = 0;
                                        outunit.Ps = 0;
                                        outunit.Tu = 0;
                                        outunit.Td1 = 0;
                                        outunit.Td2 = 0;
                                        outunit.Te1 = 0;
                                        outunit.Te2 = 0;
                                        outunit.Te3 = 0;
                                        outunit.Tl1 = 0;
                                        outunit.Tl2 = 0;
                                        outunit.Tl3 = 0;
                                        outunit.Tg1 = 0;
                                        outunit.Tg2 = 0;
                                        outunit.Tg3 = 0;
                                        outunit.Ts1 = 0;
                                        outunit.Ts3 = 0;
                                        outunit.To = 0;
                                        outunit.Tk1 = 0;
                                        outunit.Tk2 = 0;
                                        outunit.i1 = 0;
                                        outunit.i2 = 0;
                                        outunit.Pmv1 = 0;
                                        outunit.Pmv2 = 0;
                                        outunit.Pmv3 = 0;
                                        outunit.Pmv4 = 0;
                                        outunit.Sv41 = 0x00;
                                        outunit.Sv42 = 0x00;
                                        outunit.Sv2 = 0x00;
                                        outunit.Sv3D = 0x00;
                                        outunit.Sv3F = 0x00;
                                        outunit.Sv5B = 0x00;
                                        outunit.Sv51 = 0x00;
                                        outunit.Sv52 = 0x00;
                                        byte[] bytes = new byte[5];
                                        byte[] bytes2 = new byte[5];
                                        outunit.CheckCode = bytes;
                                        outunit.NoticeCode = bytes2;
                                        outunit.BackUp = "";
                                        outunit.FourWay = 0x00;
                                        outunit.TypeCode = 0x00;
                                        if (outunit.IsUndefinedTypeCode()) undifiendTypeCodeFlag = true;
                                    }

                                    // Outdoor data from the second sheet goes only into snapshot
                                    // 1, so the bound lists keep the instances built from snapshot
                                    // 0.
                                    UnitDataSet[1].OutDoorData_set(outunit);
                                }

                                //ループ[内部機器]
                                for (int tI_O = 0; !viewKindIAdded && tI_O < RowsCount2 - 1; tI_O++)//内部機器ループ
                                {
                                    string strval = getvalue2[2 + tI_O, 1].ToString();
                                    ViewKind_I.Add(strval);
                                }

                                //ループ[内部機器]

                                for (int idx = 0; idx < ColumnsCount2 - 1; idx++)//内部機器ループ
                                {
                                    int step = 2;

                                    inunit.No = int.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器番号(Cent-No.)
                                    inunit.Addr = ushort.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器番号(アドレス)
                                    inunit.ModelName = getvalue2[step++, 2 + idx].ToString();//内部機器名称(型式) 
                                    if (inunit.ModelName != "None")
                                    {
                                        inunit.IsValid = true;//ユニット有効FLAG
                                        inunit.SerialNumber = getvalue2[step++, 2 + idx].ToString();//内部機器SERIAL No.(製番)SerialNo
                                        step++;//内部機器用途記号　ここでは無視
                                        inunit.Type = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器ユニット機種
                                        inunit.Ability = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器能力足数[HP]
                                        inunit.TempSetting = double.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器温度設定
                                        inunit.RealRun = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器運転状態(サーモ含む)
                                        inunit.Run = (byte)(getvalue2[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);//内部機器運転ON/OFF
                                        inunit.RealTher = (byte)(getvalue2[step++, 2 + idx].ToString() == "ON" ? 0x01 : 0x00);//内部機器サーモON/OFF
                                        inunit.Fan = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器風量
                                        inunit.Pmv = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器PMV
                                        inunit.TC2temp = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器TC2温度
                                        inunit.TCJtemp = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器TCJ温度
                                        inunit.TC1temp = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器TC1温度
                                        inunit.TAtemp = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器吸込温度
                                        inunit.TOAtemp = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器OA温度
                                        inunit.TSAtemp = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器SA温度
                                        inunit.Tf = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器フィルタ情報
                                        byte uByteVal = Byte.Parse(getvalue2[step++, 2 + idx].ToString());
                                        byte[] bytes = new byte[5];
                                        byte[] bytes2 = new byte[5];
                                        bytes[0] = (byte)(uByteVal & 0x0F);
                                        bytes2[0] = (byte)((uByteVal & 0xF0) >> 4);
                                        inunit.NoticeCode = bytes; //内部機器注意コード(複数)
                                        inunit.CheckCode = bytes2; //内部機器チェックコード(一つのみ)
                                        inunit.OutAirProcess = Byte.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器外気処理情報
                                        inunit.Hp = double.Parse(getvalue2[step++, 2 + idx].ToString());//内部機器要求能力情報
                                        inunit.TypeCode = Byte.Parse(getvalue2[step++, 2 + idx].ToString());
                                        inunit.RequirementCapa = Byte.Parse(getvalue2[step++, 2 + idx].ToString());
                                    }
                                    else
                                    {
                                        inunit.IsValid = false;
                                        inunit.SerialNumber = "0";
                                        inunit.Type = 100;
                                        inunit.Ability = 0;
                                        inunit.TempSetting = 0;
                                        inunit.RealRun = 0;
                                        inunit.Run = 0;
                                        inunit.RealTher = 0;
                                        inunit.Fan = 0;
                                        inunit.Pmv = 0;
                                        inunit.TC2temp = 0;
                                        inunit.TCJtemp = 0;
                                        inunit.TC1temp = 0;
                                        inunit.TAtemp = 0;
                                        inunit.TOAtemp = 0;
                                        inunit.TSAtemp = 0;
                                        inunit.Tf = 0;
                                        byte[] bytes = new byte[5];
                                        byte[] bytes2 = new byte[5];
                                        inunit.NoticeCode = bytes;
                                        inunit.CheckCode = bytes2;
                                        inunit.OutAirProcess = 0;
                                        inunit.Hp = 0;
                                        inunit.TypeCode = 0;
                                        inunit.RequirementCapa = 0;
                                    }

                                    // Indoor units from the second sheet are stored in snapshot 1
                                    // only, with no bound list entries.
                                    UnitDataSet[1].InDoorData_set(inunit);
                                }
                            }
                            catch
                            {
                                System.Windows.MessageBox.Show("Data Read Error");
                            }
                        }
                    }

                    // The list first grows by one, then that last slot is overwritten with a deep
                    // clone of snapshot 0. The third snapshot repeats the first snapshot's unit
                    // data.
                    UnitDataSet.Add(new UnitStatusClass());
                    UnitDataSet[UnitDataSet.Count - 1] = UnitDataSet[0].DeepClone();

                    // The clone's timestamp is one minute after block 2 and two minutes after
                    // block 1, so the three snapshots form an evenly spaced series.
                    UnitDataSet[UnitDataSet.Count - 1].Time = new DateTime(2020, 2, 25, 13, 2, 0);

                    // The flag passed here covers outdoor units from both sheet pairs, including
                    // unused slots with TypeCode 0.
                    m_cmnInfo._MainLinkToolUvWindow.SwitchDetailInfoLabel(undifiendTypeCodeFlag);
                }
                else
                {
                    // For non-xlsx files, two FrameList instances are registered under fixed keys
                    // and kept in locals so their contents can be read after loading.
                    Dictionary<string, FrameList> dictionary = new Dictionary<string, FrameList>();
                    FrameList inFrameList = new FrameList();
                    dictionary.Add("内部機器リスト", inFrameList);
                    FrameList outFrameList = new FrameList();
                    dictionary.Add("外部機器リスト", outFrameList);
                    // New ConfigInfo objects replace the page's previous ones and are passed to
                    // LoadData, so whatever LoadData writes into them is visible through
                    // OutConfigInfo and InConfigInfo.
                    OutConfigInfo = new CreateData.ConfigInfo();
                    InConfigInfo = new CreateData.ConfigInfo();
                    // The definition database path and the checksum mode come from the shared
                    // m_cmnInfo settings, alongside the file path.
                    LoadData loadData = new LoadData(m_cmnInfo.LoadFilePath, m_cmnInfo.DataDefinitionDBPath, OutConfigInfo, InConfigInfo, m_cmnInfo.NoChecksumMode);
                    int infoInt = 0;
                    long infoLong = 0;
                    string infoString = "";
                    bool infoFlag1 = false;
                    bool infoFlag2 = false;
                    // The order of calls is getLoadInfo, then setFameListDictionary, then start,
                    // so the frame lists are registered before loading begins.
                    loadData.getLoadInfo(ref infoInt, ref infoLong, ref infoString, ref infoFlag1, ref infoFlag2);
                    loadData.setFameListDictionary(dictionary);
                    loadData.start();
                    // Both counts are read right after start returns. OutUnitRowsCount becomes
                    // zero or positive here, which enables the summary refresh at the end.
                    int count = inFrameList.get().Count;
                    OutUnitRowsCount = outFrameList.get().Count;
                    // The collected outdoor and indoor frames are turned into UnitDataSet
                    // snapshots by the view model, not by this page.
                    CreateDataVM.addToUnitDataSet(outFrameList, inFrameList);
                    // After a log file has loaded, the shared display span is set to 1.0, the same
                    // value the live branch ends with.
                    m_cmnInfo.DisplaySpan = 1.0;
                }

                // This runs after both file branches, including an xlsx load that ended in an
                // error message, then switches the window's buttons to the reference-mode state.
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);
                m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_REF_Open();

            }
            else
            {
                // Live mode turns generation on and clears any pending new log database before
                // configuring the view model.
                model.CreateDataRun = true;
                model.NewLogDBFile = null;
                model.NewLogDBSeqNO = 0;

                // DisplaySpan is 0 when it is copied into CreateDataVM below, and is set to 1.0
                // only after the command runs. The view model therefore starts with 0.
                m_cmnInfo.DisplaySpan = 0;

                CreateDataVM.DataDefinitionDb = m_cmnInfo.DataDefinitionDBPath;
                CreateDataVM.ClearFlag = true;
                // TimeSpan is converted to an integer and multiplied by 1000. For example, a
                // TimeSpan of 2 gives an UpdateSpan of 2000.
                CreateDataVM.UpdateSpan = 1000 * Convert.ToInt32(m_cmnInfo.TimeSpan);
                CreateDataVM.UpdateCount = m_cmnInfo.UpdateCount;
                CreateDataVM.DisplaySpan = m_cmnInfo.DisplaySpan;
                // Fresh ConfigInfo objects are shared by reference between the page and the view
                // model, so both see the same configuration.
                OutConfigInfo = new ConfigInfo();
                CreateDataVM.OutConfigInfo = OutConfigInfo;
                InConfigInfo = new ConfigInfo();
                CreateDataVM.InConfigInfo = InConfigInfo;
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(true);
                // The creation command runs with a null parameter between switching the loading
                // indicator on and off.
                CreateDataVM.CreateDataCommand.Execute(null);
                m_cmnInfo.DisplaySpan = 1.0;
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);
                // The window is switched to the connect-mode button state, and the mode tooltip is
                // cleared because no file path applies in live mode.
                m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_COM_Connect();
                m_cmnInfo._MainLinkToolUvWindow.StatusBarActionMode.ToolTip = "";
            }

            // Runs after every source except the early return on a null load path.
            DetailInfomationKindSetting();

            // An empty UnitDataSet skips the summary and gets a placeholder snapshot instead.
            if (UnitDataSet.Count != 0)
            {
                // With zero outdoor frames from LoadData, all three summary fields are blanked.
                // The value -1 from the other branches matches neither test.
                if (OutUnitRowsCount == 0)
                {
                    OutUnitTotal.TotalHp = "";
                    OutUnitTotal.TotalOutUnit = "";
                    OutUnitTotal.LineAddr = "";
                }
                else if (0 < OutUnitRowsCount)
                {
                    string cachedStrVal = "";

                    try
                    {
                        // Both totals come from snapshot 0, the first entry added by
                        // addToUnitDataSet.
                        cachedStrVal = UnitDataSet[0].OutTotalHP_strval;
                        OutUnitTotal.TotalHp =  cachedStrVal;
                    }
                    catch (Exception)
                    {
                        OutUnitTotal.TotalHp = "";
                    }

                    try
                    {
                        cachedStrVal = UnitDataSet[0].OutDoorCount.ToString();
                        OutUnitTotal.TotalOutUnit = cachedStrVal;
                    }
                    catch (Exception)
                    {
                        OutUnitTotal.TotalOutUnit = "";
                    }

                    try
                    {
                        // The line address is taken from outdoor unit number 1. If that lookup or
                        // its string property throws, only LineAddr is left blank.
                        cachedStrVal = UnitDataSet[0].OutDoorData_get(1).LINEADDRESS_strval;
                        OutUnitTotal.LineAddr = cachedStrVal;
                    }
                    catch (Exception)
                    {
                        OutUnitTotal.LineAddr = "";
                    }
                }
            }
            else
            {
                // The placeholder snapshot is built from the four bound lists, so later code that
                // reads UnitDataSet[0] still finds an entry after an empty load.
                UnitDataSet.Add(createEmptyUnitStatusClass(BindOutUnitButtonInfoList,
                                                           BindInUnitButtonInfoList,
                                                           BindOutUnitCycleInfoList,
                                                           BindInUnitCycleInfoList));
            }


        }
        #endregion
    }
}

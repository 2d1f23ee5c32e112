/*
 * Fills the page's unit data in one of three ways, chosen by how the tool was started. When a file
 * is being referenced and its extension is .xlsx, it reads four worksheets through ExcelIf into
 * 2-D value arrays. Each column is parsed into outdoor or indoor unit records, and these are
 * stored as snapshots 0 and 1 of UnitDataSet, with snapshot 2 a deep clone of snapshot 0. A
 * referenced file with any other extension goes to LoadData, which fills two FrameLists that
 * CreateDataVM.addToUnitDataSet turns into unit data. Otherwise CreateDataVM is configured and its
 * create-data command is executed. All paths then share a tail that sets the detail display kind
 * and fills OutUnitTotal, or adds an empty unit status when nothing was loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using CreateData;
using DataFrames;
using LinkToolUv.Common;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LinkToolUv
{
    public partial class SystemConfigPage_smms_u : Page, ISystemConfigPage
    {
        /// <summary>
        /// Runs on the WPF UI thread, since it writes Label content and tooltips on the main window
        /// and shows MessageBox dialogs. It reads m_cmnInfo and writes UnitDataSet, the four
        /// Bind*InfoList collections, ViewKind_O, ViewKind_I, OutUnitTotal, OutConfigInfo,
        /// InConfigInfo and model. Errors are reported by message box, not thrown, and the method
        /// goes on with whatever data was already added.
        /// </summary>
        private void InitInfoRead()
        {
            // Only the non-xlsx file path assigns this, from the outdoor frame count. On the xlsx
            // and COM paths it stays -1, so the final total block matches neither the 0 nor the >0
            // case and leaves OutUnitTotal as it was.
            int   outSize  = -1;
            // Raised when any outdoor record, valid or blank, in either xlsx snapshot reports an
            // undefined type code. It is only passed on, to SwitchDetailInfoLabel, on the xlsx
            // path.
            bool res   = false;
            // Any other action type falls through to the COM-port branch near the end, which
            // generates data instead of loading it.
            if( m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference )
            {
                // Reference mode turns data creation off and clears the new log DB file and
                // sequence number, so no earlier live-session setting carries into the file view.
                model.CreateDataRun   = false;
                model.NewLogDBFile    = null;
                model.NewLogDBSeqNO   = 0;

                // With no path the method returns before the loading UI is switched on, so
                // SetLoadingUI(false), DetailInfomationKindSetting and the empty-status fallback
                // are all skipped.
                if( m_cmnInfo.LoadFilePath == null ) { return; }


                // S t a t u s B a r   Open File name
                var strTemp = Path.GetFileName( m_cmnInfo.LoadFilePath );
                // WPF Label content treats a single underscore as an access-key marker and hides
                // it, so each "_" is doubled to show it literally. For example "unit_log.xlsx" is
                // set as "unit__log.xlsx" and displays as "unit_log.xlsx".
                m_cmnInfo._MainLinkToolUvWindow.StatusBarOpenFilename.Content = strTemp.Replace( "_", "__" );
                // Both tooltips carry the full path, while the label shows only the file name.
                m_cmnInfo._MainLinkToolUvWindow.StatusBarOpenFilename.ToolTip = m_cmnInfo.LoadFilePath;
                m_cmnInfo._MainLinkToolUvWindow.StatusBarActionMode.ToolTip  = m_cmnInfo.LoadFilePath;
                // Paired with SetLoadingUI(false) after both file branches. An exception escaping
                // either branch would skip that second call.
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI( true );


                // ////////////////////////////////////////////
                //   U n i t I n f o r m a t i o n   READ
                // /////////////////////////////////////////////
                if( System.IO.Path.GetExtension( m_cmnInfo.LoadFilePath ).ToLower() == ".xlsx" )           //  XLSX file READ
                {
                    // The same path is checked and opened twice, once for the first pair of sheets
                    // and once for the "2" sheets, so it is held in a local for both passes.
                    string    mSavedFilePath     = m_cmnInfo.LoadFilePath;
                    // Used-range sizes of the current sheet pair. The second pass overwrites them,
                    // and they include the label row and label column.
                    int       mOutDoorRows       = 0,  mOutDoorCols       = 0;
                    int       mInDoorRows        = 0,  mInDoorCols        = 0;
                    // Start as empty arrays and are replaced through the ref parameter of
                    // GetRangeValueList. They are indexed from 1, with row 1 and column 1 holding
                    // headers and labels.
                    object[,] mOutDoorValueList  = new object[0,0];
                    object[,] mInDoorValueList   = new object[0,0];
                    // Shared by both passes and never reset. A failed first read therefore also
                    // skips parsing in the second pass, even if the "2" sheets open without error.
                    bool      mQuitFlag          = false;
                    // One temporary record of each kind is refilled for every column and handed to
                    // OutDoorData_set or InDoorData_set. Each field therefore has to be assigned
                    // on every pass, including the blank-slot branches, or the previous column's
                    // values would remain.
                    OutDoorUnitClass  mOutDataTemp  = new OutDoorUnitClass( );
                    InDoorUnitClass   mInDataTemp   = new InDoorUnitClass( );
                    ExcelIf    excel     = new ExcelIf( );

                    // A missing file shows "No File" and sets mQuitFlag instead of throwing, so
                    // the "2" pass still runs its own existence check afterwards.
                    if( File.Exists( mSavedFilePath ) == true )    // exist file
                    {
                        try
                        {
                            // Sheets are chosen by their exact names. A workbook without an
                            // "OutDoorInfo" or "InDoorInfo" sheet makes the selection fail into
                            // the catch, which reports "File Read Error".
                            excel.ExcelOpen( mSavedFilePath );
                            excel.SelectSheet( "OutDoorInfo" );
                            mOutDoorRows  = excel.GetUsedRangeRowsCount( );
                            mOutDoorCols  = excel.GetUsedRangeColumnsCount( );
                            // Copies the whole used range, rows 1 to mOutDoorRows and columns 1 to
                            // mOutDoorCols, so the array's size equals the sheet's used range.
                            excel.GetRangeValueList( 1, mOutDoorRows, 1, mOutDoorCols, ref mOutDoorValueList );

                            excel.SelectSheet( "InDoorInfo" );
                            mInDoorRows  = excel.GetUsedRangeRowsCount( );
                            mInDoorCols  = excel.GetUsedRangeColumnsCount( );
                            excel.GetRangeValueList( 1, mInDoorRows, 1, mInDoorCols, ref mInDoorValueList );
                            // The workbook is closed right after both sheets are copied into
                            // arrays, so all parsing below works only on the in-memory arrays.
                            excel.ExcelClose( );
                        }
                        catch
                        {
                            // The catch also closes the workbook before reporting, so a failure
                            // between ExcelOpen and the normal ExcelClose still reaches
                            // ExcelClose.
                            excel.ExcelClose( );
                            MessageBox.Show( "File Read Error" );
                            mQuitFlag = true;
                        }
                    }
                    else                                           // no exist file
                    {
                        MessageBox.Show( "No File" );
                        mQuitFlag = true;
                    }


                    // The arrays are only parsed when the open and copy both succeeded. The range
                    // checks then need a label row plus at least one data row on each sheet.
                    if( mQuitFlag == false )
                    {
                        // A sheet with only its header row (rows = 1) counts as an error. A sheet
                        // with a single column passes this check but yields no units, because the
                        // column loop runs for cols - 1 = 0 passes.
                        if( (mOutDoorRows < 2) || (mOutDoorCols < 1) )
                        {
                            MessageBox.Show( "OutUnit Data Error" );
                        }
                        else if( (mInDoorRows < 2) || (mInDoorCols < 1) )
                        {
                            MessageBox.Show( "InUnit Data Error" );
                        }
                        else                                                        // setting OK
                        {
                            // A parse failure anywhere below jumps to "Data Read Error". Units
                            // stored before the failing cell stay in UnitDataSet and the bind
                            // lists, and later columns are not read.
                            try
                            {
                                // Expects UnitDataSet to be empty on entry, so that this new
                                // status becomes index 0, the entry all following writes address.
                                UnitDataSet.Add( new UnitStatusClass( ) );
                                // Each xlsx snapshot gets a fixed timestamp, and the three are one
                                // minute apart. They come from the code, not from the file.
                                UnitDataSet[0].Time = new DateTime( 2020, 02, 25, 13, 0, 0 );

                                // Column 1 below the header holds one label per row. With
                                // mOutDoorRows = 45, i runs 0..43 and reads rows 2..45, giving
                                // ViewKind_O one entry per data row.
                                for( int i = 0;  i < mOutDoorRows - 1;  i++ )
                                {
                                    // ButtonInfo DisplayKind Change Setting
                                    ViewKind_O.Add( mOutDoorValueList[ (i+2), 1].ToString( ) );
                                }


                                // Each column from 2 onward is one outdoor unit. With mOutDoorCols
                                // = 5, j runs 0..3 and reads columns 2..5.
                                for( int j = 0;  j < mOutDoorCols - 1;  j++ )
                                {
                                    // k walks down the column from row 2 in a fixed row order: No,
                                    // ModelName, then the fields below. Inserting or reordering
                                    // rows in the sheet shifts every later field.
                                    int k = 2;
                                    // int.Parse throws on an empty or non-integer cell, and the
                                    // surrounding catch then aborts all remaining parsing for this
                                    // snapshot.
                                    mOutDataTemp.No            = int.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                    mOutDataTemp.ModelName     = mOutDoorValueList[ (k++), (2 + j) ].ToString( );

                                    // A model name of exactly "None" marks an empty slot. The rest
                                    // of that column is not read, and the record is zeroed
                                    // instead.
                                    if( mOutDataTemp.ModelName != "None" )
                                    {
                                        mOutDataTemp.IsValid          = true;

                                        mOutDataTemp.SerialNumber     = mOutDoorValueList[ (k++), (2 + j) ].ToString( );
                                        // Hp is parsed as an integer here, so a cell such as
                                        // "10.5" throws. The indoor Hp further down is parsed as a
                                        // double.
                                        mOutDataTemp.Hp               = int.Parse(    mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Cmp1             = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Cmp2             = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Fan              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Pd               = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Ps               = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tu               = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Td1              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Td2              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Te1              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Te2              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Te3              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tl1              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tl2              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tl3              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tg1              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tg2              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tg3              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Ts1              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Ts3              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.To               = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tk1              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tk2              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.i1               = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.i2               = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        // These four valve openings are parsed as integers, unlike
                                        // the surrounding sensor values.
                                        mOutDataTemp.Pmv1             = int.Parse(    mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Pmv2             = int.Parse(    mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Pmv3             = int.Parse(    mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Pmv4             = int.Parse(    mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        // Only the exact, case-sensitive text "ON" yields 1. "On",
                                        // "1" or an empty cell all yield 0.
                                        mOutDataTemp.Sv41             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv42             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv2              = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv3D             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv3F             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv5B             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv51             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv52             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        // One byte cell packs two 4-bit codes. For 53 (0x35) the
                                        // low nibble gives 5 and the high nibble gives 3. Only
                                        // element 0 of each five-byte array is filled, and the
                                        // other four stay 0.
                                        byte mProtectWork = byte.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        byte[] tNoticeCodeAry = new byte[5];
                                        byte[] tCheckCodeAry  = new byte[5];
                                        tNoticeCodeAry[0] = (byte)( mProtectWork & 0x0F );
                                        tCheckCodeAry[0]  = (byte)(( mProtectWork & 0xF0 ) >> 4);
                                        mOutDataTemp.CheckCode         = tNoticeCodeAry;
                                        mOutDataTemp.NoticeCode        = tCheckCodeAry;
                                        // BackUp keeps the raw cell text, with no parsing.
                                        mOutDataTemp.BackUp            =       mOutDoorValueList[ (k++), (2 + j) ].ToString( );
                                        mOutDataTemp.FourWay           = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        // byte.Parse accepts 0..255. A larger or negative value
                                        // throws into the catch.
                                        mOutDataTemp.TypeCode          = byte.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        // One undefined type code in any column is enough to set
                                        // res, and nothing in this method clears it again.
                                        if (mOutDataTemp.IsUndefinedTypeCode())
                                        {
                                            res = true;
                                        }
                                    }
                                    else
                                    {
                                        // Every field is zeroed because mOutDataTemp is reused.
                                        // Without this, a blank slot would inherit the values of
                                        // the previous valid column.
                                        mOutDataTemp.IsValid           = false;

                                        mOutDataTemp.SerialNumber      = "0";
                                        mOutDataTemp.Hp                = 0;
                                        mOutDataTemp.Cmp1              = 0;
                                        mOutDataTemp.Cmp2              = 0;
                                        mOutDataTemp.Fan               = 0;
                                        mOutDataTemp.Pd                = 0;
                                        mOutDataTemp.Ps                = 0;
                                        mOutDataTemp.Tu                = 0;
                                        mOutDataTemp.Td1               = 0;
                                        mOutDataTemp.Td2               = 0;
                                        mOutDataTemp.Te1               = 0;
                                        mOutDataTemp.Te2               = 0;
                                        mOutDataTemp.Te3               = 0;
                                        mOutDataTemp.Tl1               = 0;
                                        mOutDataTemp.Tl2               = 0;
                                        mOutDataTemp.Tl3               = 0;
                                        mOutDataTemp.Tg1               = 0;
                                        mOutDataTemp.Tg2               = 0;
                                        mOutDataTemp.Tg3               = 0;
                                        mOutDataTemp.Ts1               = 0;
                                        mOutDataTemp.Ts3               = 0;
                                        mOutDataTemp.To                = 0;
                                        mOutDataTemp.Tk1               = 0;
                                        mOutDataTemp.Tk2               = 0;
                                        mOutDataTemp.i1                = 0;
                                        mOutDataTemp.i2                = 0;
                                        mOutDataTemp.Pmv1              = 0;
                                        mOutDataTemp.Pmv2              = 0;
                                        mOutDataTemp.Pmv3              = 0;
                                        mOutDataTemp.Pmv4              = 0;
                                        mOutDataTemp.Sv41              = 0;
                                        mOutDataTemp.Sv42              = 0;
                                        mOutDataTemp.Sv2               = 0;
                                        mOutDataTemp.Sv3D              = 0;
                                        mOutDataTemp.Sv3F              = 0;
                                        mOutDataTemp.Sv5B              = 0;
                                        mOutDataTemp.Sv51              = 0;
                                        mOutDataTemp.Sv52              = 0;
                                        // Fresh all-zero code arrays, so the blank record doesn't
                                        // share the arrays assigned to an earlier column.
                                        byte[] tNoticeCodeAry = new byte[5];
                                        byte[] tCheckCodeAry  = new byte[5];
                                        mOutDataTemp.CheckCode         = tNoticeCodeAry;
                                        mOutDataTemp.NoticeCode        = tCheckCodeAry;
                                        mOutDataTemp.BackUp            = "";
                                        mOutDataTemp.FourWay           = 0;
                                        mOutDataTemp.TypeCode          = 0;
                                        // The undefined-type check also runs on the zeroed record,
                                        // so whether blank slots raise res depends on how
                                        // IsUndefinedTypeCode treats type code 0.
                                        if (mOutDataTemp.IsUndefinedTypeCode())
                                        {
                                            res = true;
                                        }
                                    }
                                    // The record is stored first and then fetched back by its No,
                                    // so the button and cycle views are built from the stored
                                    // entry. This depends on the sheet's No value matching the key
                                    // OutDoorData_get expects.
                                    UnitDataSet[0].OutDoorData_set( mOutDataTemp );
                                    // Only the first snapshot feeds the bind lists. The "2" pass
                                    // adds nothing to them.
                                    BindOutUnitButtonInfoList.Add( new OutUnitButtonInfo( UnitDataSet[0].OutDoorData_get( (int)(mOutDataTemp.No) ) ) );
                                    BindOutUnitCycleInfoList.Add(  new OutUnitCycleInfo(  UnitDataSet[0].OutDoorData_get( (int)(mOutDataTemp.No) ) ) );
                                }
                                // The totals come from snapshot 0 after all outdoor columns are
                                // stored. The shared tail block later leaves them as they are,
                                // because outSize is still -1.
                                OutUnitTotal.TotalHp         = UnitDataSet[0].OutTotalHP_strval;
                                OutUnitTotal.TotalOutUnit    = UnitDataSet[0].OutDoorCount.ToString( );



                                // Same label rule as for the outdoor sheet: one entry per data
                                // row, from column 1 starting at row 2.
                                for( int i = 0;  i < mInDoorRows - 1;  i++ )
                                {
                                    // ButtonInfo DisplayKind Change Setting
                                    ViewKind_I.Add( mInDoorValueList[ (i+2), 1].ToString( ) );
                                }

                                // Indoor columns are laid out as No (row 2), Addr (row 3) and
                                // ModelName (row 4), followed by the fields in the order below.
                                for( int j = 0;  j < mInDoorCols - 1;  j++ )
                                {
                                    int k = 2;
                                    mInDataTemp.No             = int.Parse(   mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                    // The address is parsed as ushort, so 0..65535 is accepted and
                                    // anything else throws into the catch.
                                    mInDataTemp.Addr           = ushort.Parse(mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                    mInDataTemp.ModelName      =      mInDoorValueList[ (k++), (2 + j) ].ToString( );

                                    if( mInDataTemp.ModelName != "None" )
                                    {
                                        mInDataTemp.IsValid             = true;

                                        mInDataTemp.SerialNumber        = mInDoorValueList[ (k++), (2 + j) ].ToString( );
                                                                                    // Skips the row after the serial number without
                                                                                    // reading it, so Type is taken from the row two
                                                                                    // below SerialNumber.
                                                                                    k++;
                                        mInDataTemp.Type                = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.Ability             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        // TempSetting is the only indoor temperature parsed as a
                                        // double. The sensor temperatures below are parsed as
                                        // bytes and reject decimals such as "23.5" and values
                                        // outside 0..255.
                                        mInDataTemp.TempSetting         = double.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.RealRun             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.Run                 = (byte)(mInDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mInDataTemp.RealTher            = (byte)(mInDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mInDataTemp.Fan                 = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.Pmv                 = byte.Parse(mInDoorValueList[(k++), (2 + j)].ToString());
                                        mInDataTemp.TC2temp             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TCJtemp             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TC1temp             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TAtemp              = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TOAtemp             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TSAtemp             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.Tf                  = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        // Same nibble packing as on the outdoor sheet. For example
                                        // 18 (0x12) gives 2 in element 0 of tNoticeCodeAry and 1
                                        // in element 0 of tCheckCodeAry.
                                        byte     mProtectWork           = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        byte[] tNoticeCodeAry = new byte[5];
                                        byte[] tCheckCodeAry  = new byte[5];
                                        tNoticeCodeAry[0] = (byte)( mProtectWork & 0x0F );
                                        tCheckCodeAry[0]  = (byte)(( mProtectWork & 0xF0 ) >> 4);
                                        mInDataTemp.NoticeCode          = tNoticeCodeAry;
                                        mInDataTemp.CheckCode           = tCheckCodeAry;
                                        mInDataTemp.OutAirProcess       = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        // Indoor Hp is a double here, so fractional horsepower
                                        // like "1.5" parses.
                                        mInDataTemp.Hp                  = double.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TypeCode            = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.RequirementCapa     = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                    }
                                    else
                                    {
                                        // Zeroed for the same reason as the outdoor blank branch,
                                        // since mInDataTemp is reused across columns.
                                        mInDataTemp.IsValid             = false;

                                        mInDataTemp.SerialNumber        = "0";
                                        // Blank indoor slots get Type 100, not 0, unlike the other
                                        // fields in this branch.
                                        mInDataTemp.Type                = 100;
                                        mInDataTemp.Ability             = 0;
                                        mInDataTemp.TempSetting         = 0;
                                        mInDataTemp.RealRun             = 0;
                                        mInDataTemp.Run                 = 0;
                                        mInDataTemp.RealTher            = 0;
                                        mInDataTemp.Fan                 = 0;
                                        mInDataTemp.Pmv                 = 0;
                                        mInDataTemp.TC2temp             = 0;
                                        mInDataTemp.TCJtemp             = 0;
                                        mInDataTemp.TC1temp             = 0;
                                        mInDataTemp.TAtemp              = 0;
                                        mInDataTemp.TOAtemp             = 0;
                                        mInDataTemp.TSAtemp             = 0;
                                        mInDataTemp.Tf                  = 0;
                                        byte[] tNoticeCodeAry = new byte[5];
                                        byte[] tCheckCodeAry  = new byte[5];
                                        mInDataTemp.NoticeCode         = tNoticeCodeAry;
                                        mInDataTemp.CheckCode          = tCheckCodeAry;
                                        mInDataTemp.OutAirProcess      = 0;
                                        mInDataTemp.Hp                 = 0;
                                        mInDataTemp.TypeCode           = 0;
                                        mInDataTemp.RequirementCapa    = 0;
                                    }
                                    // Stored into snapshot 0 and then fetched back by No for the
                                    // indoor button and cycle views, following the same pattern as
                                    // the outdoor loop.
                                    UnitDataSet[0].InDoorData_set( mInDataTemp );
                                    BindInUnitButtonInfoList.Add(  new InUnitButtonInfo(  UnitDataSet[0].InDoorData_get( (int)(mInDataTemp.No) ) ) );
                                    BindInUnitCycleInfoList.Add(   new InUnitCycleInfo(   UnitDataSet[0].InDoorData_get( (int)(mInDataTemp.No) ) ) );
                                }
                            }
                            catch
                            {
                                // Reached on any parse or index failure in either loop. Lists
                                // filled up to that point are kept.
                                MessageBox.Show( "Data Read Error" );
                            }
                        }

                    }


                    // 2. File set for Second Data
                    if( File.Exists( mSavedFilePath ) == true )    // exist file
                    {
                        // Second pass: the same workbook is reopened and the "2" sheets overwrite
                        // the row and column counts and value arrays of the first pass.
                        try
                        {
                            excel.ExcelOpen( mSavedFilePath );
                            // The sheet names differ from the first pass only by the trailing "2",
                            // and their layout is parsed with the same row order.
                            excel.SelectSheet( "OutDoorInfo2" );
                            mOutDoorRows  = excel.GetUsedRangeRowsCount( );
                            mOutDoorCols  = excel.GetUsedRangeColumnsCount( );
                            excel.GetRangeValueList( 1, mOutDoorRows, 1, mOutDoorCols, ref mOutDoorValueList );

                            excel.SelectSheet( "InDoorInfo2" );
                            mInDoorRows  = excel.GetUsedRangeRowsCount( );
                            mInDoorCols  = excel.GetUsedRangeColumnsCount( );
                            excel.GetRangeValueList( 1, mInDoorRows, 1, mInDoorCols, ref mInDoorValueList );
                            excel.ExcelClose( );
                        }
                        catch
                        {
                            // As in the first pass, the workbook is closed before the error is
                            // shown. This sets mQuitFlag, which skips parsing for this pass.
                            excel.ExcelClose( );
                            MessageBox.Show( "File Read Error" );
                            mQuitFlag = true;
                        }
                    }
                    else                                           // no exist file
                    {
                        MessageBox.Show( "No File" );
                        mQuitFlag = true;
                    }


                    // Still true if the first pass failed, because mQuitFlag is never cleared
                    // between the passes.
                    if( mQuitFlag == false )
                    {
                        if( (mOutDoorRows < 2) || (mOutDoorCols < 1) )
                        {
                            MessageBox.Show( "OutUnit Data Error" );
                        }
                        else if( (mInDoorRows < 2) || (mInDoorCols < 1) )
                        {
                            MessageBox.Show( "InUnit Data Error" );
                        }
                        else                                                        // setting OK
                        {
                            try
                            {
                                // Assumes the first pass added entry 0, so that this Add lands at
                                // index 1. If the first pass stopped at a data-range error, index
                                // 1 doesn't exist, and the next line jumps to "Data Read Error".
                                UnitDataSet.Add( new UnitStatusClass( ) );
                                UnitDataSet[1].Time = new DateTime( 2020, 2, 25, 13, 1, 0 );

                                // The outdoor parse matches the first pass, but results only go
                                // into snapshot 1. ViewKind_O, the bind lists and OutUnitTotal are
                                // not touched.
                                for( int j = 0;  j < mOutDoorCols - 1;  j++ )
                                {
                                    int k = 2;
                                    mOutDataTemp.No            = int.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                    mOutDataTemp.ModelName     = mOutDoorValueList[ (k++), (2 + j) ].ToString( );

                                    if( mOutDataTemp.ModelName != "None" )
                                    {
                                        mOutDataTemp.IsValid          = true;

                                        mOutDataTemp.SerialNumber     = mOutDoorValueList[ (k++), (2 + j) ].ToString( );
                                        mOutDataTemp.Hp               = int.Parse(    mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Cmp1             = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Cmp2             = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Fan              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Pd               = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Ps               = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tu               = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Td1              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Td2              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Te1              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Te2              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Te3              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tl1              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tl2              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tl3              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tg1              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tg2              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tg3              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Ts1              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Ts3              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.To               = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tk1              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Tk2              = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.i1               = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.i2               = double.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Pmv1             = int.Parse(    mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Pmv2             = int.Parse(    mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Pmv3             = int.Parse(    mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Pmv4             = int.Parse(    mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mOutDataTemp.Sv41             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv42             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv2              = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv3D             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv3F             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv5B             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv51             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.Sv52             = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        byte mProtectWork = byte.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        byte[] tNoticeCodeAry = new byte[5];
                                        byte[] tCheckCodeAry  = new byte[5];
                                        tNoticeCodeAry[0] = (byte)( mProtectWork & 0x0F );
                                        tCheckCodeAry[0]  = (byte)(( mProtectWork & 0xF0 ) >> 4);
                                        mOutDataTemp.CheckCode         = tNoticeCodeAry;
                                        mOutDataTemp.NoticeCode        = tCheckCodeAry;
                                        mOutDataTemp.BackUp            =       mOutDoorValueList[ (k++), (2 + j) ].ToString( );
                                        mOutDataTemp.FourWay           = (byte)(mOutDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mOutDataTemp.TypeCode          = byte.Parse( mOutDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        if (mOutDataTemp.IsUndefinedTypeCode())
                                        {
                                            res = true;
                                        }
                                    }
                                    else
                                    {
                                        // Zeroed again, because the temporary record still holds
                                        // the last column of the first pass or of this pass.
                                        mOutDataTemp.IsValid           = false;

                                        mOutDataTemp.SerialNumber      = "0";
                                        mOutDataTemp.Hp                = 0;
                                        mOutDataTemp.Cmp1              = 0;
                                        mOutDataTemp.Cmp2              = 0;
                                        mOutDataTemp.Fan               = 0;
                                        mOutDataTemp.Pd                = 0;
                                        mOutDataTemp.Ps                = 0;
                                        mOutDataTemp.Tu                = 0;
                                        mOutDataTemp.Td1               = 0;
                                        mOutDataTemp.Td2               = 0;
                                        mOutDataTemp.Te1               = 0;
                                        mOutDataTemp.Te2               = 0;
                                        mOutDataTemp.Te3               = 0;
                                        mOutDataTemp.Tl1               = 0;
                                        mOutDataTemp.Tl2               = 0;
                                        mOutDataTemp.Tl3               = 0;
                                        mOutDataTemp.Tg1               = 0;
                                        mOutDataTemp.Tg2               = 0;
                                        mOutDataTemp.Tg3               = 0;
                                        mOutDataTemp.Ts1               = 0;
                                        mOutDataTemp.Ts3               = 0;
                                        mOutDataTemp.To                = 0;
                                        mOutDataTemp.Tk1               = 0;
                                        mOutDataTemp.Tk2               = 0;
                                        mOutDataTemp.i1                = 0;
                                        mOutDataTemp.i2                = 0;
                                        mOutDataTemp.Pmv1              = 0;
                                        mOutDataTemp.Pmv2              = 0;
                                        mOutDataTemp.Pmv3              = 0;
                                        mOutDataTemp.Pmv4              = 0;
                                        mOutDataTemp.Sv41              = 0;
                                        mOutDataTemp.Sv42              = 0;
                                        mOutDataTemp.Sv2               = 0;
                                        mOutDataTemp.Sv3D              = 0;
                                        mOutDataTemp.Sv3F              = 0;
                                        mOutDataTemp.Sv5B              = 0;
                                        mOutDataTemp.Sv51              = 0;
                                        mOutDataTemp.Sv52              = 0;
                                        byte[] tNoticeCodeAry = new byte[5];
                                        byte[] tCheckCodeAry  = new byte[5];
                                        mOutDataTemp.CheckCode         = tNoticeCodeAry;
                                        mOutDataTemp.NoticeCode        = tCheckCodeAry;
                                        mOutDataTemp.BackUp            = "";
                                        mOutDataTemp.FourWay           = 0;
                                        mOutDataTemp.TypeCode          = 0;
                                        if (mOutDataTemp.IsUndefinedTypeCode())
                                        {
                                            res = true;
                                        }
                                    }
                                    // Snapshot 1 gets its own outdoor record for each column. No
                                    // button or cycle info is created for it.
                                    UnitDataSet[1].OutDoorData_set( mOutDataTemp );
                                }



                                // Indoor labels are filled here only when the first pass left
                                // ViewKind_I empty. The braceless if governs the whole for loop
                                // that follows.
                                if( ViewKind_I.Count == 0 )
                                for( int i = 0;  i < mInDoorRows - 1;  i++ )
                                {
                                    // ButtonInfo DisplayKind Change Setting
                                    ViewKind_I.Add( mInDoorValueList[ (i+2), 1].ToString( ) );
                                }

                                // Indoor parsing for snapshot 1 follows the same row order as the
                                // first pass, including the skipped row after SerialNumber.
                                for( int j = 0;  j < mInDoorCols - 1;  j++ )
                                {
                                    int k = 2;
                                    mInDataTemp.No             = int.Parse(   mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                    mInDataTemp.Addr           = ushort.Parse(mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                    mInDataTemp.ModelName      =      mInDoorValueList[ (k++), (2 + j) ].ToString( );

                                    if( mInDataTemp.ModelName != "None" )
                                    {
                                        mInDataTemp.IsValid             = true;

                                        mInDataTemp.SerialNumber        = mInDoorValueList[ (k++), (2 + j) ].ToString( );
                                                                                    k++;
                                        mInDataTemp.Type                = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.Ability             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TempSetting         = double.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.RealRun             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.Run                 = (byte)(mInDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mInDataTemp.RealTher            = (byte)(mInDoorValueList[ (k++), (2 + j) ].ToString( ) == "ON"? 1:0);
                                        mInDataTemp.Fan                 = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.Pmv                 = byte.Parse(mInDoorValueList[(k++), (2 + j)].ToString());
                                        mInDataTemp.TC2temp             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TCJtemp             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TC1temp             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TAtemp              = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TOAtemp             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TSAtemp             = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.Tf                  = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        byte     mProtectWork           = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        byte[] tNoticeCodeAry = new byte[5];
                                        byte[] tCheckCodeAry  = new byte[5];
                                        tNoticeCodeAry[0] = (byte)( mProtectWork & 0x0F );
                                        tCheckCodeAry[0]  = (byte)(( mProtectWork & 0xF0 ) >> 4);
                                        mInDataTemp.NoticeCode          = tNoticeCodeAry;
                                        mInDataTemp.CheckCode           = tCheckCodeAry;
                                        mInDataTemp.OutAirProcess       = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.Hp                  = double.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.TypeCode            = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                        mInDataTemp.RequirementCapa     = byte.Parse( mInDoorValueList[ (k++), (2 + j) ].ToString( ) );
                                    }
                                    else
                                    {
                                        // Same reset as the first pass, Type 100 included, so
                                        // blank slots look the same in both snapshots.
                                        mInDataTemp.IsValid             = false;

                                        mInDataTemp.SerialNumber        = "0";
                                        mInDataTemp.Type                = 100;
                                        mInDataTemp.Ability             = 0;
                                        mInDataTemp.TempSetting         = 0;
                                        mInDataTemp.RealRun             = 0;
                                        mInDataTemp.Run                 = 0;
                                        mInDataTemp.RealTher            = 0;
                                        mInDataTemp.Fan                 = 0;
                                        mInDataTemp.Pmv                 = 0;
                                        mInDataTemp.TC2temp             = 0;
                                        mInDataTemp.TCJtemp             = 0;
                                        mInDataTemp.TC1temp             = 0;
                                        mInDataTemp.TAtemp              = 0;
                                        mInDataTemp.TOAtemp             = 0;
                                        mInDataTemp.TSAtemp             = 0;
                                        mInDataTemp.Tf                  = 0;
                                        byte[] tNoticeCodeAry = new byte[5];
                                        byte[] tCheckCodeAry  = new byte[5];
                                        mInDataTemp.NoticeCode         = tNoticeCodeAry;
                                        mInDataTemp.CheckCode          = tCheckCodeAry;
                                        mInDataTemp.OutAirProcess      = 0;
                                        mInDataTemp.Hp                 = 0;
                                        mInDataTemp.TypeCode           = 0;
                                        mInDataTemp.RequirementCapa    = 0;
                                    }
                                    // Only the data set is updated. The indoor bind lists still
                                    // reflect snapshot 0.
                                    UnitDataSet[1].InDoorData_set( mInDataTemp );
                                }
                            }
                            catch
                            {
                                // Aborts only the second snapshot. Snapshot 0 and its bind lists
                                // are already complete at this point.
                                MessageBox.Show( "Data Read Error" );
                            }
                        }

                    }



                    // 3. Copy 0 to 2
                    if( UnitDataSet.Count >= 2 )
                    {
                        // Runs only when both earlier snapshots exist. The placeholder added here
                        // is immediately replaced by a deep clone of snapshot 0, giving three
                        // entries where 2 repeats 0 with a later timestamp.
                        UnitDataSet.Add( new UnitStatusClass( ) );
                        UnitDataSet[2]      = UnitDataSet[0].DeepClone( );
                        UnitDataSet[2].Time = new DateTime( 2020, 2, 25, 13, 2, 0 );
                    }

                    // Passes the accumulated undefined-type flag from both xlsx passes to the main
                    // window.
                    m_cmnInfo._MainLinkToolUvWindow.SwitchDetailInfoLabel( res );
                }
                else                                          //  JSON file
                {
                    // Both lists are registered under two fixed keys, and LoadData fills whichever
                    // FrameList objects it finds under those keys.
                    Dictionary<string, FrameList> dictionaryFrameList = new Dictionary<string, FrameList>( );
                    FrameList mIn  = new FrameList( );
                    dictionaryFrameList[ "内部機器リスト" ] = mIn;
                    FrameList mOut = new FrameList( );
                    dictionaryFrameList[ "外部機器リスト" ] = mOut;


                    // Fresh config holders are created for each load and handed to LoadData, and
                    // the page keeps the same instances in OutConfigInfo and InConfigInfo.
                    OutConfigInfo = new ConfigInfo( );
                    InConfigInfo  = new ConfigInfo( );
                    // Loads from the referenced path using the data definition DB. NoChecksumMode
                    // is passed straight through from the common info.
                    LoadData cLoadData = new LoadData( m_cmnInfo.LoadFilePath, m_cmnInfo.DataDefinitionDBPath, OutConfigInfo, InConfigInfo, m_cmnInfo.NoChecksumMode );
                    int     count     = 0;
                    Int64   nowSeqNO  = 0;
                    string  nowFileName  = "";
                    bool    SwitchFarenheit     = false;
                    bool    SwitchOutchecksumErr        = false;
                    // getLoadInfo fills its results through the ref locals declared above.
                    cLoadData.getLoadInfo( ref count, ref nowSeqNO, ref nowFileName, ref SwitchFarenheit,ref SwitchOutchecksumErr );            // UnitValue
                    // The dictionary is handed over before start( ) is called, and mIn and mOut
                    // are read only after it.
                    cLoadData.setFameListDictionary(dictionaryFrameList );
                    cLoadData.start( );     // indo, outdo setting.
                    mIn.get( );
                    // The number of outdoor frames decides how the shared tail fills the totals.
                    // Zero blanks them, and a positive count reads them from UnitDataSet[0].
                    outSize = mOut.get( ).Count;


                    // Both frame lists go to CreateDataVM.addToUnitDataSet. The total block below
                    // then reads UnitDataSet[0].
                    CreateDataVM.addToUnitDataSet( mOut, mIn );

                    // After a non-xlsx load, the display span is 1. The xlsx branch leaves
                    // DisplaySpan unchanged.
                    m_cmnInfo.DisplaySpan = 1;
                }

                // S t a t u s B a r  Control Change
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI( false );                           // SettingData UI OnOff Setting
                // UI button Setting
                m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_REF_Open( );
            }
            else                                                     // COM PORT COnnect Setting
            {
                // Live mode turns data creation on and clears the new log DB file and sequence
                // number before the create-data command is configured.
                model.CreateDataRun   = true;
                model.NewLogDBFile    = null;
                model.NewLogDBSeqNO   = 0;

                // DisplaySpan is 0 while it is copied into CreateDataVM below, and it is only set
                // to 1 after the command has been executed. Moving that later assignment above the
                // copy would change what CreateDataVM receives.
                m_cmnInfo.DisplaySpan = 0;

                // Master Create Data Class Object Create
                CreateDataVM.DataDefinitionDb = m_cmnInfo.DataDefinitionDBPath;
                // The create-data view model is fully configured before its command is executed
                // further down: data definition DB, clear flag, update span and count, display
                // span, and both config holders.
                CreateDataVM.ClearFlag        = true;           // Log Data file Clear Setting automatic
                // m_cmnInfo.TimeSpan is converted to an int and scaled by 1000, so 5 gives 5000.
                // Convert.ToInt32 throws on a non-numeric value.
                CreateDataVM.UpdateSpan       = 1000 * Convert.ToInt32( m_cmnInfo.TimeSpan );
                CreateDataVM.UpdateCount      = m_cmnInfo.UpdateCount;
                CreateDataVM.DisplaySpan      = m_cmnInfo.DisplaySpan;

                // The page and CreateDataVM hold the same ConfigInfo instance, so whatever the
                // data creation writes into it is visible through OutConfigInfo.
                OutConfigInfo = new ConfigInfo( );
                CreateDataVM.OutConfigInfo    = OutConfigInfo;

                // Shared the same way as the outdoor config, so InConfigInfo and
                // CreateDataVM.InConfigInfo point to one object.
                InConfigInfo = new ConfigInfo( );
                CreateDataVM.InConfigInfo    = InConfigInfo;


                // S t a t u s B a r  Control Change
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI( true );                           // SettingData UI OnOff Setting


                // 1-1. Create Data Thread
                DelegateCommand.Execute( CreateDataVM.CreateDataCommand, null );                 // execute


                // >>>>>>>> Create Data Base Proc <<<<<<<<
                m_cmnInfo.DisplaySpan = 1;


                // S t a t u s B a r  Control Change
                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI( false );


                // UI button Setting
                m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_COM_Connect( );
                // Live mode has no source file, so the file tooltip set by an earlier reference
                // session is cleared.
                m_cmnInfo._MainLinkToolUvWindow.StatusBarActionMode.ToolTip = "";
            }


            // Frame Display Kind Setting
            DetailInfomationKindSetting( );


            // Every path that doesn't return early reaches this point. A non-empty data set gets
            // its totals refreshed, and an empty one gets a placeholder entry.
            if( UnitDataSet.Count != 0)
            {
                // 0 means a non-xlsx load found no outdoor frames, so all three totals are
                // blanked. -1, from the xlsx and COM paths, matches neither case.
                if( outSize == 0 )
                {
                    OutUnitTotal.TotalHp         = "";
                    OutUnitTotal.TotalOutUnit    = "";
                    OutUnitTotal.LineAddr        = "";
                }
                else if( outSize > 0 )
                {
                    // Each total has its own try, so a failure while reading one value blanks only
                    // that field and the others are still filled.
                    try
                    {
                        OutUnitTotal.TotalHp         = UnitDataSet[ 0 ].OutTotalHP_strval;
                    }
                    catch( Exception ex )
                    {
                        OutUnitTotal.TotalHp         = "";
                    }
                    try
                    {
                        OutUnitTotal.TotalOutUnit    = UnitDataSet[ 0 ].OutDoorCount.ToString( );
                    }
                    catch( Exception ex )
                    {
                        OutUnitTotal.TotalOutUnit    = "";
                    }
                    try
                    {
                        // The line address is taken from outdoor unit No 1 of snapshot 0. If that
                        // lookup throws, only this field is left blank.
                        OutUnitTotal.LineAddr        = UnitDataSet[ 0 ].OutDoorData_get( 1 ).LINEADDRESS_strval;
                    }
                    catch( Exception ex )
                    {
                        OutUnitTotal.LineAddr        = "";
                    }

                }
            }
            else
            {
                // When no data was loaded, one empty status built from the four bind lists is
                // added, so UnitDataSet ends with exactly one entry.
                UnitDataSet.Add( createEmptyUnitStatusClass( BindOutUnitButtonInfoList,
                                                BindInUnitButtonInfoList,
                                                BindOutUnitCycleInfoList,
                                                BindInUnitCycleInfoList ) );
            }

            // Returns after the display kind has been set and the totals or the placeholder are in
            // place. The early null-path return skips all of this.
            return;
        }
    }
}

/*
 * Shows a read-only table of outdoor and indoor air-conditioning units for one system, lets the
 * user query the units for fresh model, serial and version data, and exports both tables to CSV.
 * The constructor builds the row lists from the last entry of the shared configuration's
 * UnitDataSet and binds them to the two grids. GetOutUnitInfo then queries outdoor units first and
 * indoor units second, and writes results back into the rows by position. ReqPid and ReqCancel are
 * shared between the query and the cancel and close handlers, so a killed request is reported as a
 * cancel and not as a link error. A small converter at the end turns an icon file name into a
 * resource URI for the window's bindings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.IO;
using System.ComponentModel;
using System.Windows.Markup;

namespace LinkToolUv
{
    /// <summary>
    /// DeviceInfoWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class DeviceInfoWindow : Window
    {
        /// <summary>
        /// Shared singleton holding the system configuration, the tool's action type and the
        /// HiddenMode flag; every read in this window goes through it.
        /// </summary>
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();

		//  ComプロセスPID
		ulong? ReqPid;
        /// <summary>
        /// Set to true by the cancel button or by closing the window when a request is running, so
        /// a null query result is reported as a cancel and not as a link error.
        /// </summary>
        bool ReqCancel = false;

        /// <summary>
        /// Row lists are filled once in the constructor and bound as ItemsSource; later queries
        /// only change properties of existing rows, so the list order must stay equal to the order
        /// of the addresses sent to the device.
        /// </summary>
        private List<OutUnitDataClass> OutUnitData = new List<OutUnitDataClass>();
        private List<InUnitDataClass> InUnitData = new List<InUnitDataClass>();

		/// <summary>
		/// Builds both tables from the stored configuration without any device traffic; the Get
		/// button starts the live query.
		/// </summary>
		public DeviceInfoWindow()
        {
            InitializeComponent();

            // The loading panel is shown only while a query is awaited.
            LordingPanel.Visibility = Visibility.Hidden;

            // ツールの、ファイル読み込みならコミュニケーションしない
            if( m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference )
            {
                // When the tool works from a reference file there is no device link, so live
                // querying is switched off.
                GetButton.IsEnabled = false;
            }
            else
            {
                GetButton.IsEnabled = true;
            }

            // UvCom11-1 画面 データのフォーマット ======================================================>
            int _RefIndex = m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1;
            //..........................................
            // 室外情報
            for (int add = 1; add <= 5; add++)
            {
                //..........................................
                int _OutLineAdd = add;
                //.....................
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].OutDoorData_get(add).IsValid == true)
                {
                   
                    // Rows come from the last entry of UnitDataSet, so that list must hold at
                    // least one entry; outdoor addresses 1 to 5 are checked, and only the ones
                    // marked valid get a row, with UnitAdd set to the loop address.
                    OutUnitData.Add(new OutUnitDataClass() { UnitAdd = _OutLineAdd.ToString() });

                    // 室外機番号
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].OutDoorData_get(add).NO != null)
                    {
                        // Each field is copied only when the source value is non-null, so a
                        // missing field stays null in the row and is shown and exported as empty.
                        OutUnitData[OutUnitData.Count - 1].Num = m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].OutDoorData_get(add).NO;
                    }
                    // 室外機アドレス
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].OutDoorData_get(add).Addr != null)
                    {
                        // The raw address is kept in addr because it is the key sent to the device
                        // when the Get button is pressed.
                        var _addr = m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].OutDoorData_get(add).Addr;
                        // Addresses 128 to 157 or 32896 to 32991 give LineAdd = address - 128 + 1,
                        // so address 130 shows as "3"; any other address reuses the LineAdd of the
                        // first outdoor row in the list.
                        OutUnitData[OutUnitData.Count - 1].addr = (ushort)_addr;
                        //==========================================================================
                        // M-NET アドレス / PLC アドレス
                        if (((128 <= _addr) && (_addr <= 157)) || ((32896 <= _addr) && (_addr <= 32991)))
                            OutUnitData[OutUnitData.Count - 1].LineAdd = (_addr - 128 + 1).ToString();
                        //==========================================================================
                        else
                            OutUnitData[OutUnitData.Count - 1].LineAdd = OutUnitData[0].LineAdd;
                    }
                    // モデル名
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].OutDoorData_get(add).ModelName != null)
                    {
                        // Model and serial take the MODELNAME and SERIALNUMBER values, while the
                        // checks above them test ModelName and SerialNumber.
                        OutUnitData[OutUnitData.Count - 1].Model = m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].OutDoorData_get(add).MODELNAME;
                    }
                    // 製品S/N
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].OutDoorData_get(add).SerialNumber != null)
                    {
                        OutUnitData[OutUnitData.Count - 1].Serial = m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].OutDoorData_get(add).SERIALNUMBER;
                    }
                    // ソフトバージョン
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].OutDoorData_get(add).Version != null)
                    {
                        // The stored version text goes into IF_SoftVer, the single outdoor version
                        // column that is shown and exported.
                        OutUnitData[OutUnitData.Count - 1].IF_SoftVer = m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].OutDoorData_get(add).VERSION_strval;
                    }
                }
            }
            // The outdoor grid is bound only after its list is complete, because a plain List
            // raises no notice when rows are added later.
            OutDoorUnit.ItemsSource = OutUnitData;
            //..........................................
            // 室内情報
            for (int add = 1; add <= 128; add++)
            {
                //.......................
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].InDoorData_get(add).IsValid == true)
                {
                    // 室内機番号
                    // リモコンアドレス
                    // 製品S/N
                    // ソフトバージョン
                    InUnitData.Add(new InUnitDataClass() { Num = m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].InDoorData_get(add).NO,
                        addr = (ushort)m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].InDoorData_get(add).Addr,
                        LineAdd = ((m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].InDoorData_get(add).Addr >> 8 & 96) | (
                                    (m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].InDoorData_get(add).Addr >> 6 & 31) + 1)).ToString(),
                        UnitAdd = add.ToString(), Model = m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].InDoorData_get(add).MODELNAME,
                        Serial = m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].InDoorData_get(add).SERIALNUMBER,
                        SoftVer = m_cmnInfo._SystemConfigPage.UnitDataSet[_RefIndex].InDoorData_get(add).VERSION_strval });
                }

            }
            // Indoor rows above cover valid addresses 1 to 128, with LineAdd built from the raw
            // address as ((Addr >> 8) & 96) | (((Addr >> 6) & 31) + 1); for Addr 320 that gives 0
            // | (5 + 1) = "6", and for Addr 8192 it gives 32 | (0 + 1) = "33".
            InDoorUnit.ItemsSource = InUnitData;


			//..........................................
			// 開発者モードなら、ソフトバージョンを表示する
			if ( m_cmnInfo.HiddenMode )
			{
				// In HiddenMode the software version columns of both grids are shown; the CSV
				// export follows the same flag.
				InDoorUnitSoftVer.Visibility = Visibility.Visible;
				OutDoorUnitSoftVer.Visibility = Visibility.Visible;
			}

			else
			{
				// Collapsed, not Hidden, so the version columns take no width when they are not
				// shown.
				InDoorUnitSoftVer.Visibility = Visibility.Collapsed;
				OutDoorUnitSoftVer.Visibility = Visibility.Collapsed;
			}

        }

       
        /// <summary>
        /// ユニット情報を取得
        /// </summary>
        private async void GetOutUnitInfo()
        {
			//=====================================================
			// 取得パラメータセット
			//=====================================================
			// 室外
			//..............................
			List<UInt16> reqOutaddrList = new List<UInt16>();

            // Sends the addresses of all rows, in row order, in two stages: outdoor first, then
            // indoor. Index i of each reply is written into row i, and any failure ends the method
            // before the next stage.
            foreach (var outunit in OutUnitData)
            {
                reqOutaddrList.Add(outunit.addr);
            }
			//..............................
			// 室内
			//..............................
			List<UInt16> reqInaddrList = new List<UInt16>();

            foreach (var inunit in InUnitData)
            {
                // Indoor addresses are collected before any request so both lists match the rows
                // as they were at the start.
                reqInaddrList.Add(inunit.addr);
            }

			//=====================================================
			// 取得
			//=====================================================
			LordingPanel.Visibility = Visibility.Visible;

			// The process id is stored before awaiting so CancelButton_Click and Window_Closing
			// can kill the request while it is running.
			ReqPid = UvCommand.GetPID();

			// The UI thread is free during the await, so the cancel button can act while this
			// request is pending.
			var outunitinfo = await UvCommand.GetOutUnitInformation(reqOutaddrList, ReqPid);

			LordingPanel.Visibility = Visibility.Hidden;

			// A null result is one failure for the whole stage; ReqCancel decides whether it is
			// reported as a cancel or as a link error.
			if( outunitinfo == null )
			{
				//************************************
				// キャンセルボタン押されて、取得失敗?
				//************************************
				if( ReqCancel == true )
				{
					// The cancel message is shown as information with the error caption.
					MessageBox.Show(Properties.Resources.MsgBox_Cancel, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Information);
				}
				//************************************
				// 通信失敗
				//************************************
				else
				{
					MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Error);
				}


				// Returning here also skips the indoor stage.
				return;
			}
			//--------------------
			int index;

            // Replies are matched to rows by position only, so the reply list must not hold more
            // entries than OutUnitData has rows.
            index = 0;

            foreach (var temp in outunitinfo)
            {

				if( temp != null )
				{
					// Outdoor versions are written in hex, so a version value of 26 is shown as
					// "1A".
					OutUnitData[index].IF_SoftVer = temp.Version.ToString("X");
					OutUnitData[index].Serial = temp.SerialNumber;
					OutUnitData[index].Model = temp.TypeText;
				}
				else
				{
					// A null entry for any single unit stops the update; rows before it keep their
					// new values, and the indoor stage is not run.
					MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Error);

					return;
				}

				index++;
            }


			// The indoor stage gets a new process id, replacing the one from the outdoor request.
			LordingPanel.Visibility = Visibility.Visible;
			ReqPid = UvCommand.GetPID();

			//--------------------
			var inunitinfo = await UvCommand.GetInUnitInformation(reqInaddrList, ReqPid);

            // Panel is hidden on both success and failure before the result is checked.
            LordingPanel.Visibility = Visibility.Hidden;

            // Same failure handling as the outdoor stage.
            if (inunitinfo == null)
            {
				//************************************
				// キャンセルボタン押されて、取得失敗?
				//************************************
				if ( ReqCancel == true )
                {
                    MessageBox.Show(Properties.Resources.MsgBox_Cancel, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Information);
                }
				//************************************
				// 通信失敗
				//************************************
				else
				{
                    MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Error);
				}

                return;
            }
           
            // The index is reset so indoor replies map onto InUnitData from the first row.
            index = 0;
            foreach (var temp in inunitinfo)
            {
                if (temp != null)
                {
                    // Indoor versions are written in decimal, unlike the hex outdoor versions, so
                    // a version value of 26 is shown as "26".
                    InUnitData[index].SoftVer = temp.Version.ToString();
                    InUnitData[index].Serial = temp.SerialNumber;
                    InUnitData[index].Model = temp.TypeText;
                }
                else
                {
                    // As for outdoor units, one missing reply ends the update and leaves later
                    // rows unchanged.
                    MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }
                index++;
            }
        }

        /// <summary>
        /// Outdoor grid row; each public text property raises PropertyChanged, so values written
        /// after a query show in the grid without rebinding.
        /// </summary>
        private class OutUnitDataClass : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises the event only when a handler is attached, which the binding adds once the
            /// row is shown.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }

            }
            /// <summary>
            /// Backing values have no initializer and start as null; in the CSV export a null value
            /// is written as an empty quoted field.
            /// </summary>
            string _Num { get; set; }
            string _LineAdd { get; set; }
            string _UnitAdd { get; set; }
            string _Model { get; set; }
            string _Serial { get; set; }
            string _IF_SoftVer { get; set; }
            string _SubMCU_SoftVer { get; set; }
            string _CMP1_SoftVer { get; set; }
            string _CMP2_SoftVer { get; set; }
            string _FAN1_SoftVer { get; set; }
            string _FAN2_SoftVer { get; set; }

            /// <summary>
            /// Each setter stores the value and then raises PropertyChanged with the property's own
            /// name, which must match the binding path.
            /// </summary>
            public string Num
            {
                get { return _Num; }
                set { _Num = value; OnPropertyChanged("Num"); }
            }
           
            public string LineAdd
            {
                get { return _LineAdd; }
                set { _LineAdd = value; OnPropertyChanged("LineAdd"); }
            }
            public string UnitAdd
            {
                get { return _UnitAdd; }
                set { _UnitAdd = value; OnPropertyChanged("UnitAdd"); }
            }
            public string Model
            {
                get { return _Model; }
                set { _Model = value; OnPropertyChanged("Model"); }
            }
            public string Serial
            {
                get { return _Serial; }
                set { _Serial = value; OnPropertyChanged("Serial"); }
            }
            public string IF_SoftVer
            {
                get { return _IF_SoftVer; }
                set { _IF_SoftVer = value; OnPropertyChanged("IF_SoftVer"); }
            }
            public string SubMCU_SoftVer
            {
                get { return _SubMCU_SoftVer; }
                set { _SubMCU_SoftVer = value; OnPropertyChanged("SubMCU_SoftVer"); }
            }
            public string CMP1_SoftVer
            {
                get { return _CMP1_SoftVer; }
                set { _CMP1_SoftVer = value; OnPropertyChanged("CMP1_SoftVer"); }
            }
            public string CMP2_SoftVer
            {
                get { return _CMP2_SoftVer; }
                set { _CMP2_SoftVer = value; OnPropertyChanged("CMP2_SoftVer"); }
            }
            public string FAN1_SoftVer
            {
                get { return _FAN1_SoftVer; }
                set { _FAN1_SoftVer = value; OnPropertyChanged("FAN1_SoftVer"); }
            }
            public string FAN2_SoftVer
            {
                get { return _FAN2_SoftVer; }
                set { _FAN2_SoftVer = value; OnPropertyChanged("FAN2_SoftVer"); }
            }
            /// <summary>
            /// Raw device address used as the request key; it raises no change notice because it is
            /// set only while the row is built.
            /// </summary>
            public UInt16 addr { get; set; }
        }

        /// <summary>
        /// Indoor grid row with a single SoftVer column; it works the same way as the outdoor row.
        /// </summary>
        private class InUnitDataClass : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            protected void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }

            }
            /// <summary>
            /// Backing values start as empty strings, not null.
            /// </summary>
            private string _Num = "";
            private string _LineAdd = "";
            private string _UnitAdd = "";
            private string _Model = "";
            private string _Serial = "";
            private string _SoftVer = "";

            public string Num
            {
                get { return _Num; }
                set { _Num = value; OnPropertyChanged("Num"); }
            }
            public string LineAdd
            {
                get { return _LineAdd; }
                set { _LineAdd = value; OnPropertyChanged("LineAdd"); }
            }
            public string UnitAdd
            {
                get { return _UnitAdd; }
                set { _UnitAdd = value; OnPropertyChanged("UnitAdd"); }
            }
            public string Model
            {
                get { return _Model; }
                set { _Model = value; OnPropertyChanged("Model"); }
            }
            public string Serial
            {
                get { return _Serial; }
                set { _Serial = value; OnPropertyChanged("Serial"); }
            }
            public string SoftVer
            {
                get { return _SoftVer; }
                set { _SoftVer = value; OnPropertyChanged("SoftVer"); }
            }
            /// <summary>
            /// Raw address built in the constructor and sent in the indoor query.
            /// </summary>
            public UInt16 addr { get; set; }
        }

        /// <summary>
        /// GetOutUnitInfo is async void and is not awaited, so the handler returns at once and
        /// errors are reported by message boxes inside it.
        /// </summary>
        private void GetButton_Click(object sender, RoutedEventArgs e)
        {
            GetOutUnitInfo();
        }

        /// <summary>
        /// Kills the running request, if any, so its awaited call returns, and marks the cancel so
        /// the null result shows the cancel message.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (ReqPid != null)
            {
                UvCommand.KillProcess(ReqPid);

                ReqCancel = true;
            }

            // Cleared in both branches, so a second press with nothing running does nothing but
            // hide the panel.
            ReqPid = null;

            // Hidden here at once, without waiting for the killed request to return.
            LordingPanel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Closing with a request running kills that process, so it does not outlive the window.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ReqPid != null)
            {

                UvCommand.KillProcess(ReqPid);

                ReqCancel = true;
            }
        }

        /// <summary>
        /// Writes both tables to a user-chosen CSV file: for each table a banner, a title with the
        /// row count, a header line and one line per row. In HiddenMode a version column is added
        /// as the last field.
        /// </summary>
        private void CSVButton_Click(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog())
            {
                // The file name starts as "*.csv" and the folder starts at the C drive root; the
                // first filter shows only .csv files.
                sfd.FileName = "*.csv";
                sfd.InitialDirectory = @"c:\";
                sfd.Filter = "CSVファイル|*.csv|すべてのファイル|*.*";
                sfd.FilterIndex = 0;

                // Nothing is written when the dialog is closed without OK.
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // csv保存先
                    string fileName = sfd.FileName;

                    // カンマ
                    string _val = ",";

                    // カラムとデータ
                    System.Text.StringBuilder svBuffer = new System.Text.StringBuilder();
                   
                    //-------------------------------------
                    // 室外機
                    //-------------------------------------
                    svBuffer.Append("****************************************");
                    svBuffer.Append(Environment.NewLine);
                    // The title is a resource text, a dash, the number of outdoor rows and a
                    // second resource text, for example "<text>-3<text>".
                    svBuffer.Append(Properties.Resources.UI16_0001 + "-" + OutUnitData.Count.ToString() + Properties.Resources.UI16_0007);
                    svBuffer.Append(Environment.NewLine);
                    svBuffer.Append("****************************************");
                    svBuffer.Append(Environment.NewLine);
                    //..........................................
                    // ヘッダー
                    //..........................................
                    svBuffer.Append("\"No\"").Append(_val);
                    // Every header and value is wrapped in double quotes and separated by commas;
                    // the last field of a line has no trailing comma.
                    svBuffer.Append("\"" + Properties.Resources.UI16_0016 + "\"").Append(_val);
                    svBuffer.Append("\"" + Properties.Resources.UI16_0008 + "\"").Append(_val);
                    svBuffer.Append("\"" + Properties.Resources.UI16_0013 + "\"").Append(_val);
                    // The version header is added only in HiddenMode, so header and body always
                    // have the same field count.
                    if ( m_cmnInfo.HiddenMode )
                    {
                        svBuffer.Append("\"" + Properties.Resources.UI16_0014 + "\"").Append(_val);
                        svBuffer.Append("\"" + Properties.Resources.UI16_0015 + "\"");
                    }
                    else
                        svBuffer.Append("\"" + Properties.Resources.UI16_0014 + "\"");
                    svBuffer.Append(Environment.NewLine);
                    //..........................................
                    // ボディ
                    //..........................................
                    foreach (OutUnitDataClass temp in OutUnitData)
                    {
                        // Fields are written in the grid's order: number, line address, unit
                        // address, model, serial, then version when shown.
                        svBuffer.Append("\"" + temp.Num + "\"").Append(_val);
                        svBuffer.Append("\"" + temp.LineAdd + "\"").Append(_val);
                        svBuffer.Append("\"" + temp.UnitAdd + "\"").Append(_val);
                        svBuffer.Append("\"" + temp.Model + "\"").Append(_val);
                        //--------------------
                        //.....................................
                        if ( m_cmnInfo.HiddenMode )
                        {
                            svBuffer.Append("\"" + temp.Serial + "\"").Append(_val);
                            svBuffer.Append("\"" + temp.IF_SoftVer + "\"");
                        }
                        else
                            svBuffer.Append("\"" + temp.Serial + "\"");
                        //.................
                        svBuffer.Append(Environment.NewLine);
                    }
                    //-------------------------------------
                    // 室内機
                    //-------------------------------------
                    svBuffer.Append("****************************************");
                    svBuffer.Append(Environment.NewLine);
                    // The indoor section follows the outdoor rows directly in the same file, with
                    // its own banner and count.
                    svBuffer.Append(Properties.Resources.UI16_0011 + "-" + InUnitData.Count.ToString() + Properties.Resources.UI16_0007);
                    svBuffer.Append(Environment.NewLine);
                    svBuffer.Append("****************************************");
                    svBuffer.Append(Environment.NewLine);
                    //..........................................
                    // ヘッダー
                    //..........................................
                    svBuffer.Append("\"No\"").Append(_val);
                    svBuffer.Append("\"" + Properties.Resources.UI16_0016 + "\"").Append(_val);
                    // The third indoor header uses a different resource text than the outdoor one;
                    // the other headers are the same.
                    svBuffer.Append("\"" + Properties.Resources.UI16_0009 + "\"").Append(_val);
                    svBuffer.Append("\"" + Properties.Resources.UI16_0013 + "\"").Append(_val);
                    if ( m_cmnInfo.HiddenMode )
                    {
                        svBuffer.Append("\"" + Properties.Resources.UI16_0014 + "\"").Append(_val);
                        svBuffer.Append("\"" + Properties.Resources.UI16_0015 + "\"");
                    }
                    else
                        svBuffer.Append("\"" + Properties.Resources.UI16_0014 + "\"");
                    svBuffer.Append(Environment.NewLine);
                    //..........................................
                    // ボディ
                    //..........................................
                    foreach (InUnitDataClass temp in InUnitData)
                    {
                        svBuffer.Append("\"" + temp.Num + "\"").Append(_val);
                        svBuffer.Append("\"" + temp.LineAdd + "\"").Append(_val);
                        svBuffer.Append("\"" + temp.UnitAdd + "\"").Append(_val);
                        svBuffer.Append("\"" + temp.Model + "\"").Append(_val);
                        //--------------------
                        
                        if (m_cmnInfo.HiddenMode)
                        {
                            svBuffer.Append("\"" + temp.Serial + "\"").Append(_val);
                            svBuffer.Append("\"" + temp.SoftVer + "\"");
                        }
                        else
                            svBuffer.Append("\"" + temp.Serial + "\"");
                                        //.................................
                    svBuffer.Append(Environment.NewLine);
                    }

                    // ファイル書込
                    Stream stream = sfd.OpenFile();
                    // The whole text is built in memory first and then written in one call,
                    // encoded as UTF-8.
                    StreamWriter sw = new StreamWriter(stream, System.Text.Encoding.GetEncoding("UTF-8"));
                    sw.Write(svBuffer.ToString());
                    // The writer is closed before the stream so buffered text is flushed to the
                    // file.
                    sw.Close();
                    stream.Close();
                }
            }
        }
    }


    /// <summary>
    /// 室内機種類画像
    /// </summary>
    [ValueConversion(typeof(Uri), typeof(string))]
    public class CheckCodeIconUriConverter : IValueConverter
    {
        public int i;

        /// <summary>
        /// The singleton supplies the main window, whose base URI anchors the icon path.
        /// </summary>
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// 画像取得
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Builds a URI for a file under /resource/InUnitIcon/ from the bound value's text,
            // resolved against the main window's base URI; a null value gives the folder path with
            // an empty file name.
            Uri uri = new Uri(System.Windows.Navigation.BaseUriHelper.GetBaseUri(m_cmnInfo._MainLinkToolUvWindow), "/resource/InUnitIcon/" + value?.ToString());


            return uri;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Binding back is not supported, so the converter is only usable one way.
            return null;
        }
    }
}

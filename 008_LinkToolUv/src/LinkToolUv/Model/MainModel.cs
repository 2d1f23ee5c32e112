/*
 * Singleton model linking the screens to the adapter link, the communication log, script execution
 * and data creation from the log. Connect opens a Communicator whose sent frames, received frames
 * and receive errors are written to the current CommLogger. Parsed received frames are passed to
 * every receiver that a running script registers. Scripts run on thread-pool tasks, each tracked
 * by id in runningScripts so KillScript can stop them and executeScript can report -1 for killed
 * ones; their database requests query the log file being written. CreateDataAsync polls that same
 * log and raises "CreatedData", so it stops as soon as logging is not running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommFrames;
using CommLog;
using Communication;
using CreateData;
using LinkToolUv.Common;
using Newtonsoft.Json;
using ScriptProcess;

namespace LinkToolUv.Model
{
    //***************************************************************************************
    //*    画面とライブラリのつなぎ: リンクアダプタとの通信、通信ログ、スクリプト実行、ログからのデータ作成    *
    //***************************************************************************************
    public class MainModel : INotifyPropertyAndCollectionChanged
    {
        /// <summary>スクリプトが TCC-Link の送受信に使うリソース名（python/lib/spy.py の RESOURCE）</summary>
        public const string LINK_RESOURCE = "LinkAdapter";

        /// <summary>通信ログ DB のファイル名（_NNN.db が付く）とテーブル名</summary>
        private const string LOG_DB_NAME = "logDB";
        private const string LOG_TABLE_NAME = "log";

        /// <summary>
        /// The only instance; the constructor is private.
        /// </summary>
        public static MainModel Instance { get; } = new MainModel();

        /// <summary>バックグラウンドのスクリプトが異常終了したときに呼ばれます。</summary>
        public delegate void DelegateScriptRaisedError(ulong? pid, int result);

        public event PropertyAndCollectionChangedEventHandler PropertyAndCollectionChanged;

        private readonly CmnInfo cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Set only after a successful Connect and cleared by Disconnect; while it is null, script
        /// sends return -1 and scripts cannot start receiving.
        /// </summary>
        private Communicator communicator;
        private CommLogger logger;
        /// <summary>
        /// Callbacks of scripts that started receiving. The list is locked on itself because
        /// onReceivedFrame reads it while script event handlers add and remove entries.
        /// </summary>
        private readonly List<Action<bool, TccLinkFrame>> receivers = new List<Action<bool, TccLinkFrame>>();
        private readonly List<KeyValuePair<ulong, ScriptProcessor>> runningScripts = new List<KeyValuePair<ulong, ScriptProcessor>>();
        /// <summary>
        /// Processors stopped by KillScript; executeScript removes its own entry to turn its result
        /// into -1. Guarded by the runningScripts lock.
        /// </summary>
        private readonly HashSet<ScriptProcessor> killedScripts = new HashSet<ScriptProcessor>();
        /// <summary>
        /// Last id handed out; it is incremented atomically, so the first id is 1.
        /// </summary>
        private long lastPid;
        /// <summary>
        /// Incremented by each CreateDataAsync call; an older loop sees a different value and
        /// stops.
        /// </summary>
        private int createDataGeneration;

        private MainModel()
        {
        }

        /// <summary>通信ログ DB を置くディレクトリ（画面を閉じるときに中のファイルは消されます）</summary>
        public string DEFAULT_LOG_DATABASE_DIR { get; } = Path.Combine(Path.GetTempPath(), "LinkToolUv", "LogDB");

        /// <summary>使えるシリアルポート</summary>
        public List<CommPort.PortIdentifyingInfo> UsablePortList
        {
            get { return CommPort.UsablePortList; }
        }

        /// <summary>接続後の初期シーケンスの結果</summary>
        public UvCommand.InitSeqResult UvCmdInitSeqResult { get; private set; }

        /// <summary>通信ログを記録中か</summary>
        public bool IsCommLogging
        {
            // False when no logger exists or the logger has stopped.
            get { return logger != null && logger.IsRunning; }
        }

        /// <summary>記録中の通信ログ DB のファイル一覧</summary>
        public List<string> LogDbList { get; private set; } = new List<string>();

        /// <summary>記録中の通信ログ DB（いま書いているファイル）</summary>
        public string LoggingDbPath
        {
            get { return logger?.URL; }
        }

        /// <summary>画面側で共有データを更新している間のロック</summary>
        public Mutex FrameMutex { get; } = new Mutex();

        /// <summary>ログから作ったデータ（"CreatedData" で通知）</summary>
        public CreatedData CreatedData { get; private set; }

        /// <summary>画面が CreatedData を取り込んだら true（次のデータで置き換えてよい）。false の間は次のデータを追加します。</summary>
        public bool FrameClearEnable { get; set; }

        /// <summary>ログからのデータ作成を続けるか（ファイル参照では画面が false にします）</summary>
        public bool CreateDataRun { get; set; }

        /// <summary>データ作成で読んでいるログ DB（null = まだ読んでいない）</summary>
        public string NewLogDBFile { get; set; }

        /// <summary>NewLogDBFile で最後に読んだ行番号</summary>
        public long NewLogDBSeqNO { get; set; }

        private void raisePropertyChanged(string propertyName)
        {
            // The collection argument is null, so only a property change is reported.
            PropertyAndCollectionChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName), null);
        }

        #region 通信

        /// <summary>
        /// リンクアダプタのポートを開き、初期シーケンスを実行して結果を UvCmdInitSeqResult で通知します。
        /// 成功したら、ユニット情報の取得とサービスデータ指示（以後ユニットがモニタデータを送る）を行います。
        /// </summary>
        public void Connect(CommPortConfig config)
        {
            // Any earlier port is closed first, so at most one communicator is held.
            Disconnect(null);
            var comm = new Communicator(cmnInfo.NoChecksumMode);
            comm.ReceivedFrame += onReceivedFrame;
            // Receive errors are logged with the flag true; sent and received frames are logged
            // with false.
            comm.RaisedReceiveError += (sender, e) => logger?.Write(e.RawData, true);
            comm.CompletedSend += (sender, e) => logger?.Write(e.RawData, false);
            comm.Finished += (sender, e) => Trace.WriteLineIf(e.IsError, "Communicator: " + e.ErrorMessage);
            // On failure comm is not kept, and the initial sequence is replaced by an E_CONNECTION
            // result.
            bool connected = comm.Connect(config) == CommResult.OK;
            if (connected)
            {
                communicator = comm;
            }
            // 呼び出し元が結果の受け取りを登録してから通知されるよう、別スレッドで行う
            Task.Run(async () =>
            {
                var result = connected ? await UvCommand.InitialSequence() : new UvCommand.InitSeqResult(UvCommand.InitSeqResultType.E_CONNECTION);
                UvCmdInitSeqResult = result;
                raisePropertyChanged("UvCmdInitSeqResult");
                // Unit information and the service-data instruction follow only a SUCCESS result,
                // using the addresses the sequence found.
                if (result.Result == UvCommand.InitSeqResultType.SUCCESS)
                {
                    UvCommand.GetUnitInformation(result.OutAddressList, result.InAddressList);
                    UvCommand.StartServiceDataInstruction(result.CenterAddress);
                }
            });
        }

        /// <summary>ポートを閉じます。</summary>
        public void Disconnect(Action disconnected)
        {
            // disconnected runs after the port is closed; Connect passes null.
            communicator?.Dispose();
            communicator = null;
            disconnected?.Invoke();
        }

        private void onReceivedFrame(object sender, CommRecivedFrameEventArgs e)
        {
            // The raw data is logged before parsing, so frames that fail to parse still appear in
            // the log.
            logger?.Write(e.RawData, false);
            TccLinkFrame frame;
            try
            {
                frame = new TccLinkFrame(cmnInfo.NoChecksumMode, e.Frame.Text);
            }
            catch (TccLinkFrameException)
            {
                // Frames that fail to parse are not passed to scripts.
                return;
            }
            lock (receivers)
            {
                // Every registered script receiver gets the frame with true; the lock keeps the
                // list stable during the loop.
                receivers.ForEach(receiver => receiver(true, frame));
            }
        }

        #endregion

        #region 通信ログ

        /// <summary>
        /// 送受信したフレームの記録を始めます（新しい CommLogger、divPeriod 分ごとに新しいファイル）。
        /// </summary>
        public void StartCommLogging(int divPeriod, string dbDir, string dbName)
        {
            StopCommLogging();
            // A null directory or name falls back to the temp directory and logDB.
            dbDir = dbDir ?? DEFAULT_LOG_DATABASE_DIR;
            Directory.CreateDirectory(dbDir);
            logger = new CommLogger(dbDir, dbName ?? LOG_DB_NAME, LOG_TABLE_NAME, divPeriod);
            logger.CreatedDb += (sender, dbList) =>
            {
                // Copied into a new list before it is published.
                LogDbList = new List<string>(dbList);
                // 記録スレッドを画面のスレッドで待たせない（Start/Stop は画面のスレッドで記録スレッドを待つ）
                Task.Run(() => raisePropertyChanged("LogDbList"));
            };
            logger.Start();
            raisePropertyChanged("IsCommLogging");
        }

        /// <summary>通信ログの記録を止めます。</summary>
        public void StopCommLogging()
        {
            if (logger == null)
            {
                return;
            }
            // Stop is called before the field is cleared, so IsCommLogging turns false only after
            // the logger has stopped.
            logger.Stop();
            logger = null;
            raisePropertyChanged("IsCommLogging");
        }

        #endregion

        #region スクリプト

        /// <summary>スクリプトの実行に付ける新しい ID（KillScript で使う）</summary>
        public ulong? GetPID()
        {
            // Two threads calling at once get distinct ids.
            return (ulong)Interlocked.Increment(ref lastPid);
        }

        /// <summary>
        /// スクリプトを実行し、終了コードを返します（中断したときは -1、python が無いときは int.MaxValue）。
        /// 入出力は sharedItems です。
        /// </summary>
        public Task<int> ExecuteScriptAsync(string scriptPath, Dictionary<string, string> sharedItems, ulong? pid)
        {
            // A null pid gets a fresh id; the script runs on a thread-pool task, so the caller is
            // not blocked.
            ulong id = pid ?? GetPID().Value;
            return Task.Run(() => executeScript(scriptPath, sharedItems, id));
        }

        /// <summary>
        /// スクリプトを裏で実行し、その ID を返します。正常終了・中断以外で終わったら errCallback を呼びます。
        /// </summary>
        public ulong? ExecuteScriptBackground(string scriptPath, ulong? pid, DelegateScriptRaisedError errCallback, Action<int> completed, Dictionary<string, string> sharedItems)
        {
            ulong id = pid ?? GetPID().Value;
            Task.Run(() =>
            {
                int result = executeScript(scriptPath, sharedItems, id);
                // Only codes other than 0 (success) and -1 (killed) count as errors, including
                // int.MaxValue for a missing Python. completed runs in every case, after
                // errCallback.
                if (result != 0 && result != -1)
                {
                    errCallback?.Invoke(id, result);
                }
                completed?.Invoke(result);
            });
            // The id is returned before the script finishes, so it can be passed to KillScript
            // while the script runs.
            return id;
        }

        /// <summary>実行中のスクリプトを中断します（0 または null: すべて）。</summary>
        public void KillScript(ulong? pid)
        {
            lock (runningScripts)
            {
                // A pid of null or 0 selects every running script; any other value selects only
                // entries with that id.
                foreach (var script in runningScripts.Where(s => pid == null || pid == 0 || s.Key == pid))
                {
                    // Marked before Kill, so executeScript, which checks under the same lock,
                    // reports -1 instead of the script's exit code.
                    killedScripts.Add(script.Value);
                    script.Value.Kill();
                }
            }
        }

        private int executeScript(string scriptPath, Dictionary<string, string> sharedItems, ulong pid)
        {
            string python = Properties.Settings.Default.PythonProgramPath;
            // A missing or empty setting returns int.MaxValue without starting anything.
            if (string.IsNullOrEmpty(python) || !File.Exists(python))
            {
                return int.MaxValue;
            }
            // ライブラリ（spy.py）は scripts と並ぶ lib にある
            string libPath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(scriptPath)), "lib");
            // libPath, computed above, sits beside the script's folder: base/scripts/run.py gives
            // base/lib.
            using (var processor = new ScriptProcessor(python, libPath))
            {
                // The callback this script registered, kept so that ReceiveEnd and the finally
                // block can remove it; it stays null until receiving starts.
                Action<bool, TccLinkFrame> receiver = null;
                processor.RequestedLogOutput += (sender, e) => Trace.WriteLine(Path.GetFileName(scriptPath) + ": " + e.LogText);
                // The send result is 0 only when the resource is LinkAdapter, a port is connected
                // and Send succeeds; otherwise it is -1.
                processor.RequestedTccLinkSend += (sender, e) =>
                    e.ResultCode = (e.ResourceName == LINK_RESOURCE && communicator != null && communicator.Send(e.Frame)) ? 0 : -1;
                processor.RequestedTccLinkReceiveStart += (sender, e) =>
                {
                    // For another resource or with no connection, e.Result is not set here.
                    if (e.ResourceName != LINK_RESOURCE || communicator == null)
                    {
                        return;
                    }
                    lock (receivers)
                    {
                        receivers.Add(receiver = e.ReceivedCallback);
                    }
                    e.Result = true;
                };
                processor.RequestedTccLinkReceiveEnd += (sender, e) =>
                {
                    lock (receivers)
                    {
                        // Result tells whether the callback was still registered.
                        e.Result = receivers.Remove(receiver);
                    }
                };
                processor.RequestedDbAccess += onRequestedDbAccess;
                var entry = new KeyValuePair<ulong, ScriptProcessor>(pid, processor);
                lock (runningScripts)
                {
                    runningScripts.Add(entry);
                }
                try
                {
                    int result = processor.Execute(scriptPath, sharedItems);
                    lock (runningScripts)
                    {
                        // Removing from killedScripts both tests and clears the kill mark, so -1
                        // is returned once per kill.
                        return killedScripts.Remove(processor) ? -1 : result;
                    }
                }
                finally
                {
                    // The finally block unregisters the script and its receiver even when Execute
                    // throws, so frames stop reaching a finished script.
                    lock (runningScripts)
                    {
                        runningScripts.Remove(entry);
                    }
                    lock (receivers)
                    {
                        receivers.Remove(receiver);
                    }
                }
            }
        }

        /// <summary>
        /// スクリプトの DataBase 要求: 通信ログ DB に SQL を実行し、結果の行を JSON（行ごとの値の配列の配列）で返します。
        /// </summary>
        private void onRequestedDbAccess(object sender, ScriptRequestedDbAccessEventArgs e)
        {
            // Queries only the file being written now; returns -1 when not logging or when that
            // file is gone.
            string dbPath = LoggingDbPath;
            if (dbPath == null || !File.Exists(dbPath))
            {
                e.ResultCode = -1;
                return;
            }
            try
            {
                // Each request opens its own read-only connection, which is closed by the using
                // block.
                using (var cn = new SQLiteConnection(@"Data Source = " + dbPath + @"; Read Only = True;"))
                {
                    cn.Open();
                    using (var cmd = cn.CreateCommand())
                    {
                        cmd.CommandText = e.Sql;
                        var rows = new List<object[]>();
                        using (var rd = cmd.ExecuteReader())
                        {
                            while (rd.Read())
                            {
                                // GetValues fills one object per column, and the rows become a
                                // JSON array of arrays: the rows (1, "a") and (2, "b") give
                                // [[1,"a"],[2,"b"]].
                                var row = new object[rd.FieldCount];
                                rd.GetValues(row);
                                rows.Add(row);
                            }
                        }
                        e.ResultText = JsonConvert.SerializeObject(rows);
                        e.ResultCode = 0;
                    }
                }
            }
            catch (SQLiteException)
            {
                // SQL errors return -2; other exceptions are not caught here.
                e.ResultCode = -2;
            }
        }

        #endregion

        #region データ作成

        /// <summary>
        /// 記録中の通信ログを updateSpan ミリ秒ごとに読み、増えた分をユニットデータ（CreatedData）にして通知します。
        /// 記録が止まるか、CreateDataRun が false になるか、updateCount 回（負なら無制限）通知するか、
        /// 次の CreateDataAsync が始まるまで続けます。記録が次のファイルに移ったら、前のファイルの残りを読んでから移ります。
        /// </summary>
        public async Task CreateDataAsync(string logDbPath, string dataDefinitionDbPath, double displaySpan, long startSeqNo,
            int updateSpan, long updateCount, ConfigInfo outConfigInfo, ConfigInfo inConfigInfo)
        {
            // Starting a new call makes every earlier call's loop end at its next check.
            int generation = Interlocked.Increment(ref createDataGeneration);
            var creator = new DataCreator(dataDefinitionDbPath, outConfigInfo, inConfigInfo, cmnInfo.NoChecksumMode);
            // An already set NewLogDBFile is kept, so a repeated call resumes where reading
            // stopped and ignores logDbPath and startSeqNo.
            if (NewLogDBFile == null)
            {
                NewLogDBFile = logDbPath;
                NewLogDBSeqNO = startSeqNo;
            }
            long count = 0;
            // For example, updateCount 3 stops after three notifications, while -1 never stops on
            // the count.
            while (generation == createDataGeneration && CreateDataRun && IsCommLogging && (updateCount < 0 || count < updateCount))
            {
                // Reading runs on the thread pool. The result is dropped if it has no frames or if
                // a newer call started in the meantime.
                CreatedData data = await Task.Run(() => readLog(creator));
                if (data != null && (data.OutDoorUnitList.Frames.Count > 0 || data.InDoorUnitList.Frames.Count > 0)
                    && generation == createDataGeneration)
                {
                    // While the screen has not taken the previous data (FrameClearEnable false),
                    // new frames are appended to it instead of replacing it, so no frames are lost
                    // between screen updates.
                    if (CreatedData != null && !FrameClearEnable)
                    {
                        // 前のデータがまだ画面に取り込まれていない: 追加する
                        data.OutDoorUnitList.Frames.ForEach(CreatedData.OutDoorUnitList.add);
                        data.InDoorUnitList.Frames.ForEach(CreatedData.InDoorUnitList.add);
                    }
                    else
                    {
                        CreatedData = data;
                    }
                    // Reset so that the next batch is appended until the screen sets the flag true
                    // again.
                    FrameClearEnable = false;
                    count++;
                    raisePropertyChanged("CreatedData");
                }
                // The wait happens on every pass, with or without new data.
                await Task.Delay(updateSpan);
            }
        }

        private CreatedData readLog(DataCreator creator)
        {
            // The current file name is taken before reading. A switch seen now is applied only
            // after the old file's remaining rows have been read in this call.
            string current = LoggingDbPath;
            try
            {
                var data = creator.Create(NewLogDBFile, ActionType.Next, NewLogDBSeqNO);
                // The next read continues after the last row returned.
                NewLogDBSeqNO = creator.SeqNo;
                if (current != null && current != NewLogDBFile)
                {
                    // Reading of the new file starts at row 0.
                    NewLogDBFile = current;
                    NewLogDBSeqNO = 0;
                }
                return data;
            }
            catch (FileNotFoundException)
            {
                // まだファイルができていない
                NewLogDBFile = current ?? NewLogDBFile;
                return null;
            }
            catch (Exception ex)
            {
                // Other errors are traced and treated as no data, so the loop keeps polling.
                Tracer.Write(ex);
                return null;
            }
        }

        #endregion
    }
}

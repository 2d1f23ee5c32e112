/*
 * Writes communication records to SQLite files on a background task and reads them back. Write
 * copies the bytes into a record and adds it to a blocking queue. The task started by Start takes
 * records off that queue in batches and inserts each batch inside a transaction, into a table that
 * is dropped and recreated whenever a file is opened. When DividingPeriod is positive, the task
 * moves to a new numbered file each period; DbList collects the file paths and Read queries only
 * the newest one. Stop cancels the task and waits while it commits whatever is still queued and
 * raises Finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace CommLog
{
    /// <summary>
    /// Logger クラス
    /// </summary>
    public class CommLogger
    {
        /// <summary>
        /// 日付文字列表記形式
        /// </summary>
        public const string TIME_TO_STR_FORMAT = @"yyyy/MM/dd HH:mm:ss.fff";

        /// <summary>
        /// テーブル名置き換え用タグ
        /// </summary>
        private const string _TABLENAME_ = @"@@TABLENAME@@";

        /// <summary>
        /// ログ書き込みスレッドの待機時間[msec]
        /// </summary>
        /// <remarks>
        /// 通常は、記録要求キューから記録要求が行われるたびに記録処理を行うが、
        /// 記録要求間隔が長い場合、キャンセル等の制御が効かなくなるため、
        /// キュー監視の待機時間を超えたら、再度記録要求キューからの取り出しを行う。
        /// </remarks>
        private const int LOG_WATCH_TIMEOUT = 500;

        /// <summary>
        /// ログファイルの拡張子
        /// </summary>
        private const string FILE_EXTENSION = @"db";

        /// <summary>
        /// DB準備完了待機タイムアウト[msec]
        /// </summary>
        private const int DB_PREPARATION_TIMEOUT = 10000;

        /// <summary>
        /// Created unstarted by the constructor; Start replaces it once completed, because a
        /// finished Task cannot be started again.
        /// </summary>
        private Task loggingTask;
        private Action loggingAction;
        /// <summary>
        /// Created anew by each run of loggingAction, then cancelled and disposed by Stop.
        /// </summary>
        CancellationTokenSource cts;
        /// <summary>
        /// Created by run when null and set back to null when run ends; while it is null, Write
        /// drops its records.
        /// </summary>
        private BlockingCollection<CommLogRecord> insReqQueue;

        /// <summary>
        /// 現在書き込み中のログDBファイルのURI
        /// </summary>
        public string URL { get { if (DbList.Count > 0) { return DbList.Last(); } else { return null; } } }

        /// <summary>
        /// 分離period[min]
        /// </summary>
        public int DividingPeriod { get; private set; }

        /// <summary>
        /// DBテーブル名
        /// </summary>
        public string TableName { get; private set; }

        /// <summary>
        /// DB名のfix部分
        /// </summary>
        public string DbName { get; set; }

        /// <summary>
        /// ターゲットディレクトリ
        /// </summary>
        public string DbDirPath { get; set; }

        /// <summary>
        /// Finishedイベント
        /// </summary>
        public event EventHandler<CommLogFinishedEventArgs> Finished;

        /// <summary>
        /// Updatedイベント
        /// </summary>
        /// <remarks>
        /// ログファイルに追記を行ったたびに発生
        /// </remarks>
        public event EventHandler<CommLogUpdatedEventArgs> Updated;

        /// <summary>
        /// CreatedDbイベント
        /// </summary>
        public event EventHandler<List<string >> CreatedDb;

        /// <summary>
        /// DB内ログテーブル 新規作成 クエリ文字列コマンド定義
        /// </summary>
        private string DbCreateTableCommandText = @"CREATE TABLE @@TABLENAME@@ (
               NO       INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
               DateTime TEXT NOT NULL,
               Data     TEXT NOT NULL,
               error    TEXT NOT NULL
               )";

        /// <summary>
        /// DB内ログテーブル 破棄 クエリ文字列コマンド定義
        /// </summary>
        private string DbDropTableCommandText = @"DROP TABLE IF EXISTS '@@TABLENAME@@'; VACUUM;";

        /// <summary>
        /// DB内ログテーブル 追記 クエリ文字列コマンド定義
        /// </summary>
        private string DbInsertCommandText = @"INSERT INTO @@TABLENAME@@ (DateTime, Data, error) 
               VALUES (@dateTime, @dataText, @error)";

        /// <summary>
        /// DB内ログテーブル 全件読み込み クエリ文字列コマンド定義
        /// </summary>
        private string DbSelectAllText = @"SELECT * FROM @@TABLENAME@@";

        /// <summary>
        /// DB内ログテーブル 指定時間内抽出 クエリ文字列コマンド定義
        /// </summary>
        private string DbSelectWithTimeSpanText = @"SELECT * FROM @@TABLENAME@@
               WHERE DateTime BETWEEN @startTime AND @endTime";


        /// <summary>
        /// ログ書き込みスレッド処理中フラグ
        /// </summary>
        public bool IsRunning { get; private set; }


        /// <summary>
        /// Paths of every file the task has opened, in order; this class never clears it, so the
        /// last entry is the file URL reports.
        /// </summary>
        public List<string> DbList { get; private set; } = new List<string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dbDir">ログ出力DBの格納ディレクトリ</param>
        /// <param name="name">ログ出力DBのファイル名のfix部分</param>
        /// <param name="tableName">ログ出力DBのテーブル名</param>
        /// <param name="divPeriod">ログ出力DBの分割周期[min]</param>
        public CommLogger(string dbDir, string name, string tableName, int divPeriod = 0)
        {
            DbDirPath = dbDir;
            DbName = name;
            TableName = tableName;
            DividingPeriod = divPeriod;

            // クエリ文字列コマンドのテーブル名を置き換え
            DbCreateTableCommandText = DbCreateTableCommandText.Replace(_TABLENAME_, tableName);
            // The table name is inserted as plain text rather than as a parameter, so it must be a
            // valid SQLite identifier.
            DbDropTableCommandText = DbDropTableCommandText.Replace(_TABLENAME_, tableName);
            DbInsertCommandText = DbInsertCommandText.Replace(_TABLENAME_, tableName);
            DbSelectAllText = DbSelectAllText.Replace(_TABLENAME_, tableName);
            DbSelectWithTimeSpanText = DbSelectWithTimeSpanText.Replace(_TABLENAME_, tableName);

            // 書き込みスレッド定義
            loggingAction = () =>
            {
                // Set on the worker thread; Start and Stop read this flag to decide whether to
                // act.
                IsRunning = true;
                cts = new CancellationTokenSource();
                // Blocks until cancellation or an error, then returns the arguments passed to
                // Finished.
                var ret = run(cts.Token);
                IsRunning = false;
                // 終了イベント時 メインスレッドから参照するプロパティ等は適宜 Dispatch/Invoke すること
                Finished?.Invoke(this, ret);
                return;
            };
            // Only built here; Start is what runs it.
            loggingTask = new Task(loggingAction);
        }

        /// <summary>
        /// Stopping commits any records still queued before this returns.
        /// </summary>
        public void Dispose()
        {
            if (IsRunning)
            {
                Stop();
            }
        }

        /// <summary>
        /// DBコネクションオブジェクト生成
        /// </summary>
        /// <param name="connStr"></param>
        /// <returns></returns>
        private DbConnection createConnection(string connStr)
        {
            // The connection string carries the file path as its Data Source.
            return new SQLiteConnection(connStr);
        }

        /// <summary>
        /// SQLクエリ文字列 パラメータ追加
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="paramName"></param>
        /// <param name="paramType"></param>
        /// <param name="value"></param>
        private void addParamMacro(DbCommand cmd, string paramName, DbType paramType, object value)
        {
            ((SQLiteCommand)cmd).Parameters.Add(paramName, paramType).Value = value;
        }

        /// <summary>
        /// ログ書き込みスレッドの起動
        /// </summary>
        public void Start()
        {
            // スレッドが起動していなければ
            if (!IsRunning)
            {
                // Start blocks until the task has opened its first file (CreatedDb) or has ended
                // (Finished), with at most 10 s of waiting, so records written right after Start
                // find the queue already created.
                ManualResetEventSlim mre = new ManualResetEventSlim(false);
                EventHandler<List<string> > act = (sender, e) => { mre.Set(); };
                EventHandler<CommLogFinishedEventArgs> fin = (sender, e) => { mre.Set(); };
                // Subscribed before the task starts, so an event raised immediately is not missed.
                CreatedDb += act;
                Finished += fin;
                // 書き込みスレッドを起動
                if (loggingTask.IsCompleted)
                {
                    // Reuses the same action; a Task that has run to completion cannot be started
                    // again.
                    loggingTask = new Task(loggingAction);
                }
                loggingTask.Start();
                // The wait result is ignored: after a timeout Start returns anyway.
                mre.Wait(DB_PREPARATION_TIMEOUT);
                // Unsubscribed so later file switches do not signal this local event.
                CreatedDb -= act;
                Finished -= fin;
            }
        }

        /// <summary>
        /// ログ書き込みスレッドの中断
        /// </summary>
        public void Stop()
        {
            // スレッドが起動していれば
            if (IsRunning)
            {
                // スレッド中断操作
                cts.Cancel();
                // Returns only after run has flushed the queue and Finished has been raised,
                // because both happen inside the task.
                loggingTask.Wait();
                // The next run creates its own token source.
                cts.Dispose();
            }
        }


        /// <summary>
        /// ログ出力スレッド本体処理
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        private CommLogFinishedEventArgs run(CancellationToken token)
        {
            // Means no error; it is replaced only by the general exception handler.
            var finishArg = new CommLogFinishedEventArgs(false, "");
            // Every file boundary is measured from this start time, not from when the previous
            // file opened.
            DateTime dividingTime;
            // Both the three-digit suffix of the current file name and the number of completed
            // periods.
            int fileCount = 0;
            // isCont keeps the outer per-file loop going; isDivided keeps the inner loop on one
            // file.
            bool isCont = true;
            bool isDivided = true;
            CommLogRecord rd;
            // Batch buffer reused across iterations and emptied after each commit.
            List<CommLogRecord> tmpRec = new List<CommLogRecord>();
            // 記録要求キュー作成 定周期記録の場合は初期化回避
            if (insReqQueue == null)
            {
                insReqQueue = new BlockingCollection<CommLogRecord>();
            }
            // Local reference: run keeps using and later disposes this same queue even after the
            // field is set to null.
            var queue = insReqQueue;
            dividingTime = DateTime.Now;

            // ファイル分割している間ループ
            while (isCont)
            {
                // 今回のログ記録用ファイル名
                var url = Path.Combine(DbDirPath, string.Format(@"{0}_{1:000}.{2}", DbName, fileCount, FILE_EXTENSION));

                // DBコネクション生成
                using (var cn = createConnection(@"Data Source = " + url))
                {
                    // The file for this pass is named from DbName, fileCount and the db extension,
                    // e.g. name Log with count 2 gives Log_002.db inside DbDirPath.
                    try
                    {
                        // ログ記録テーブルを新規作成
                        try
                        {
                            // Opening creates the SQLite file if it does not exist yet.
                            cn.Open();

                            // Drops and recreates the table, so a file reused by an earlier run
                            // under the same name loses its old rows.
                            newLogTableInTask(cn);
                            // 作成したファイルをリストに加える
                            DbList.Add(url);
                            // Passes the live DbList itself; this is the event Start waits for.
                            CreatedDb?.Invoke(this, DbList);

                            // 分離周期に達するまでループ
                            isDivided = true;
                            while (isDivided)
                            {
                                // キャンセルチェック
                                if (token.IsCancellationRequested)
                                {
                                    // Throws OperationCanceledException into the flush handler
                                    // below; the TryTake that follows also throws it if
                                    // cancellation arrives during its 500 ms wait.
                                    token.ThrowIfCancellationRequested();
                                }
                                // ログ書き込み要求が存在すれば
                                if (queue.TryTake(out rd, LOG_WATCH_TIMEOUT, token))
                                {
                                    // ログを取り出す
                                    tmpRec.Add(rd);
                                    // 貯まっているログを順次取り出す
                                    while (queue.TryTake(out rd))
                                    {
                                        // Drains without waiting, so one transaction holds
                                        // everything queued so far.
                                        tmpRec.Add(rd);
                                    }

                                    // トランザクション
                                    var tran = cn.BeginTransaction(IsolationLevel.ReadCommitted);
                                    // ログを記載
                                    foreach (CommLogRecord rec in tmpRec)
                                    {
                                        // All inserts in the batch are committed together by the
                                        // single Commit below.
                                        insertCommandInTask(cn, rec);
                                    }
                                    tran.Commit();
                                    // Cleared only after the commit, so the list holds just the
                                    // next batch.
                                    tmpRec.Clear();

                                    // 更新完了イベント
                                    Updated?.Invoke(this, new CommLogUpdatedEventArgs(DateTime.Now));
                                }

                                // 定期分離を行うなら
                                if (DividingPeriod > 0)
                                {
                                    // 次に分割が必要な時刻を計算
                                    var dt = dividingTime.AddMinutes(DividingPeriod * (fileCount + 1));
                                    // 分割時刻が現在時刻を超えたら、
                                    // ファイル数をインクリメントし、ループを抜ける
                                    if (DateTime.Now >= dt)
                                    {
                                        // Example: DividingPeriod 10 and a run started at 12:00
                                        // give a boundary of 12:10 for file 000, then 12:20 for
                                        // file 001; if the switch happens at 12:25, file 001 is
                                        // already past its boundary and closes after the next
                                        // check.
                                        fileCount++;
                                        // Leaves the inner loop while isCont stays true, so the
                                        // outer loop opens the next file.
                                        isDivided = false;
                                    }
                                }
                            }
                        }
                        // 外部からキャンセル要求があったら
                        catch (OperationCanceledException)
                        {
                            // 取り込み済みの要求を記録
                            tmpRec.Clear();
                            // tmpRec is already empty wherever cancellation is thrown; records
                            // still in the queue are committed to the current file before the run
                            // ends.
                            while (queue.TryTake(out rd))
                            {
                                tmpRec.Add(rd);
                            }
                            // No transaction is opened when nothing was queued.
                            if (tmpRec.Count > 0)
                            {
                                // トランザクション
                                var tran = cn.BeginTransaction(IsolationLevel.ReadCommitted);
                                // ログを記載
                                foreach (CommLogRecord rec in tmpRec)
                                {
                                    insertCommandInTask(cn, rec);
                                }
                                tran.Commit();
                            }

                            // ループを抜ける
                            isCont = false;
                        }
                        // どこかで例外が発生したら
                        catch (Exception e)
                        {
                            // Any other failure, such as opening the file, creating the table or
                            // inserting, ends the run and its message goes out through Finished.
                            finishArg = new CommLogFinishedEventArgs(true, e.Message);
                            isCont = false;
                        }
                        // 終了側のクリーンアップ処理
                        finally
                        {
                            cn.Close();
                        }
                    }
                    finally
                    {
                        // 不要な接続オブジェクトを解放
                        if (cn != null) { cn.Dispose(); }
                    }
                }
            }

            // 不要な記録要求キューを解放
            insReqQueue = null;
            // The field was cleared first, so Write calls after this point find null and drop
            // their records.
            queue.Dispose();

            return finishArg;
        }


        /// <summary>
        /// ログ用テーブルを新規作成(初期化)
        /// </summary>
        /// <param name="cn"></param>
        private void newLogTableInTask(DbConnection cn)
        {
            // 既存テーブルを破棄
            using (var cmd = cn.CreateCommand())
            {
                // The drop statement also runs VACUUM, which shrinks the file after an old table
                // is removed.
                cmd.CommandText = DbDropTableCommandText;
                cmd.ExecuteNonQuery();
            }
            // 空テーブルを新規作成
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = DbCreateTableCommandText;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// ログ追記記録入力
        /// </summary>
        /// <param name="cn"></param>
        /// <param name="rec"></param>
        private void insertCommandInTask(DbConnection cn, CommLogRecord rec)
        {
            // DBに記録するためログ用文字列を生成
            var time = TimeToString(rec.Time);
            // ASCII decoding turns each byte above 0x7F into '?', so only 7-bit data comes back
            // unchanged from Read.
            var dataText = System.Text.Encoding.ASCII.GetString(rec.Data);
            // Stored as the text True or False, which StringToBool reverses.
            var errText = BoolToString(rec.Error);

            // ログ記録クエリを発行
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = DbInsertCommandText;
                // Values are bound as parameters; only the table name was substituted into the
                // text.
                addParamMacro(cmd, @"@dateTime", DbType.String, time);
                addParamMacro(cmd, @"@dataText", DbType.String, dataText);
                addParamMacro(cmd, @"@error", DbType.String, errText);
                cmd.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// ログ追記の記録要求
        /// </summary>
        /// <param name="data"></param>
        public void Write(byte[] data, bool error)
        {
            // Copied so the caller may reuse its buffer as soon as Write returns; a null array
            // throws here.
            var tmp = new byte[data.Length];
            Array.Copy(data, tmp, data.Length);
            // The timestamp is taken when Write is called, not when the row is inserted; Number
            // stays 0 until it is read back.
            var rec = new CommLogRecord(DateTime.Now, tmp, error);
            // The record is silently dropped when no task is running.
            insReqQueue?.Add(rec);
        }


        /// <summary>
        /// ログ内容の抽出(SQLite専用実装)
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        private List<CommLogRecord> select(string startTime = null, string endTime = null)
        {
            List<CommLogRecord> recs = new List<CommLogRecord>();

            // null means no file has been opened yet, as distinct from an empty list for an empty
            // table.
            if (URL == null)
            {
                return null;
            }
            // Only the newest file is searched, so with file division earlier files are not read;
            // it is opened read-only alongside the writer's own connection.
            string connStr = @"Data Source = " + URL + @"; Read Only =True;";
            using (DbConnection cn = createConnection(connStr))
            {
                cn.Open();

                using (DbCommand cmd = cn.CreateCommand())
                {
                    // 検索クエリ文字列を生成
                    if (startTime == null && endTime == null)
                    {
                        cmd.CommandText = DbSelectAllText;
                    }
                    else
                    {
                        // Times are compared as text; the zero-padded format makes string order
                        // match time order, and BETWEEN includes both ends.
                        cmd.CommandText = DbSelectWithTimeSpanText;
                        addParamMacro(cmd, @"@startTime", DbType.String, startTime);
                        addParamMacro(cmd, @"@endTime", DbType.String, endTime);
                    }

                    // 検索処理実行
                    using (var rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            // Columns are read by position following CREATE TABLE: 0 NO, 1
                            // DateTime, 2 Data, 3 error.
                            var time = StringToTime((string)rd.GetValue(1));
                            var data = Encoding.ASCII.GetBytes((string)rd.GetValue(2));
                            var error = StringToBool((string)rd.GetValue(3));
                            var num = rd.GetInt32(0);
                            recs.Add(new CommLogRecord(time, data, error, num));
                        }
                    }
                }

                // 接続破棄
                cn.Close();
            }

            return recs;
        }

        /// <summary>
        /// ログデータの全件読み込み
        /// </summary>
        /// <returns></returns>
        public List<CommLogRecord> Read()
        {
            return select();
        }

        /// <summary>
        /// ログデータの期間指定読み込み
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<CommLogRecord> Read(DateTime start, DateTime end)
        {
            // Example: a range from 9:00:00 to 9:00:01 becomes strings ending 09:00:00.000 and
            // 09:00:01.000, matching rows stored at either end.
            string startTime = TimeToString(start);
            string endTime = TimeToString(end);
            return select(startTime, endTime);
        }

        /// <summary>
        /// 補助メソッド
        /// </summary>
        /// <param name="time">日付データ</param>
        /// <returns>日付データを変換した文字列</returns>
        public static string TimeToString(DateTime time)
        {
            // In a custom format, / and : are replaced by the current culture's date and time
            // separators.
            return time.ToString(TIME_TO_STR_FORMAT);
        }

        /// <summary>
        /// 補助メソッド
        /// </summary>
        /// <param name="str">日付データを変換した文字列</param>
        /// <returns>日付データ</returns>
        public static DateTime StringToTime(string str)
        {
            DateTime time;
            // When parsing fails, time stays DateTime.MinValue and that is what is returned.
            DateTime.TryParse(str, out time);
            return time;
        }

        /// <summary>
        /// 補助メソッド
        /// </summary>
        /// <param name="b">ブール値</param>
        /// <returns>ブール値を変換した文字列</returns>
        public static string BoolToString(bool b)
        {
            return (b) ? @"True" : @"False";
        }

        /// <summary>
        /// 補助メソッド
        /// </summary>
        /// <param name="str">ブール値を変換した文字列</param>
        /// <returns>ブール値</returns>
        public static bool StringToBool(string str)
        {
            // Only the exact text True gives true; anything else gives false.
            return (str == @"True") ? true : false;
        }
    }

    /// <summary>
    /// ログ記録完了イベントの引数クラス
    /// </summary>
    public class CommLogFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// True only when run caught an exception other than cancellation.
        /// </summary>
        public bool IsError { get; private set; }
        public string ErrorMessage { get; private set; }

        public CommLogFinishedEventArgs(bool isErr, string errMsg)
        {
            IsError = isErr;
            ErrorMessage = errMsg;
        }
    }

    /// <summary>
    /// ログ記録更新イベントの引数クラス
    /// </summary>
    public class CommLogUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// The moment a batch was committed and the event was raised, not the time of any record.
        /// </summary>
        public DateTime Time { get; private set; }

        public CommLogUpdatedEventArgs(DateTime time)
        {
            Time = time;
        }
    }
}

/*
 * Public entry point for running a Python script on behalf of a host application. The constructor
 * wires every FunctionProvider callback to a private method here, and Execute stores the shared
 * dictionary, runs the script through ScriptExecutor and raises Completed. While the script runs,
 * its requests arrive on the executor's output thread. They are served either directly from
 * SharedItems or by raising one of the Requested events for the host to handle. Per-resource
 * receive buffers queue incoming frames between a buffer start and its end.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ScriptProcess
{
    /// <summary>
    /// スクリプト実行クラス
    /// </summary>
    public class ScriptProcessor : IDisposable
    {

        /// <summary>
        /// Queued by the receive callback when reception ends; readers take a null frame as the end
        /// of the stream.
        /// </summary>
        static readonly CommFrames.TccLinkFrame BUF_END_MARK = null;    //常時受信バッファ終了判定用マーク

        /// <summary>
        /// Receive attribute bits, combined with OR; for example, 0x0005 starts buffering if
        /// needed, waits for one frame, then ends buffering.
        /// </summary>
        const uint TCCLINK_RCV_ATTR_AUTO_BUF_EN = 0x0001;               //自動スタートバッファが有効
        const uint TCCLINK_RCV_ATTR_BUF_CLR = 0x0002;                   //スタートバッファをクリアして開始する（ビジーでもクリアして上書き開始）
        const uint TCCLINK_RCV_ATTR_AUTO_END_EN = 0x0004;               //自動エンドバッファが有効
        const uint TCCLINK_RCV_ATTR_AUTO_END_TOUT_EN = 0x0008;          //自動エンドバッファ（タイムアウト時に終了を行うか）

        /// <summary>
        /// Send attribute bits: 0x0001 starts buffering before the frame goes out so replies are
        /// caught, and 0x0003 also empties old frames first.
        /// </summary>
        const uint TCCLINK_SND_ATTR_AUTO_BUF_EN = 0x0001;               //自動スタートバッファが有効
        const uint TCCLINK_SND_ATTR_BUF_CLR = 0x0002;                   //スタートバッファをクリアして開始する（ビジーでもクリアして上書き開始）


        private ScriptExecutor executor;

        /// <summary>
        /// 指定したスクリプトを実行
        /// </summary>
        public string ScriptPath { get; set; } = "";
        /// <summary>
        /// 実行に使用するPythonプログラムのパス
        /// </summary>
        public string ProgramPath { get; private set; }
        /// <summary>
        /// 共有アイテム辞書
        /// </summary>
        public Dictionary<string, string> SharedItems { get; private set; }
        /// <summary>
        /// スクリプト側に作成されたユーザーライブラリのパス
        /// </summary>
        public string UserLibraryPath { get; private set; }
        /// <summary>
        /// 出力するログ詳細レベル[0],1,2,3
        /// 0:非出力 
        /// 1:実行エラー
        /// 2:spy.msg
        /// 3:入出力」
        /// </summary>
        public int TraceLevel { get; set; }

        /// <summary>
        /// スクリプト処理が完了した時に呼び出されるイベント
        /// </summary>
        public event EventHandler<ScriptFinishedEventArgs> Completed;
        /// <summary>
        /// スクリプトからテキストログ出力要求を受信した時に呼び出されるイベント
        /// </summary>
        public event EventHandler<ScriptRequestedLogOutputEventArgs> RequestedLogOutput;
        /// <summary>
        /// スクリプトからTccLinkフレーム送信要求を受信した時に呼び出されるイベント
        /// </summary>
        public event EventHandler<ScriptRequestedTcclinkSendEventArgs> RequestedTccLinkSend;
        /// <summary>
        /// スクリプトからTccLink受信開始要求を受信した時に呼び出されるイベント
        /// </summary>
        public event EventHandler<ScriptRequestedTccLinkReceiveStartEventArgs> RequestedTccLinkReceiveStart;
        /// <summary>
        /// スクリプトからTccLink受信終了要求を受信した時に呼び出されるイベント
        /// </summary>
        public event EventHandler<ScriptRequestedTccLinkReceiveEndEventArgs> RequestedTccLinkReceiveEnd;
        /// <summary>
        /// スクリプトからDBアクセス要求を受信した時に呼び出されるイベント
        /// </summary>
        public event EventHandler<ScriptRequestedDbAccessEventArgs> RequestedDbAccess;
        /// <summary>
        /// 記録されたログデータ
        /// </summary>
        public List<ScriptTraceRecord> TraceData { get; private set; } = new List<ScriptTraceRecord>();

        /// <summary>
        /// Per-resource receive state. IsBuffering is true between a successful start and the next
        /// end, IsWaiting is true while a receive is blocked on Buffer, and Cts lets Dispose
        /// interrupt that wait.
        /// </summary>
        class ReceiveManageBlock
        {
            public bool IsBuffering = false;
            public bool IsWaiting = false;
            public BlockingCollection<CommFrames.TccLinkFrame> Buffer = new BlockingCollection<CommFrames.TccLinkFrame>();
            public CancellationTokenSource Cts = new CancellationTokenSource();
        }

        /// <summary>
        /// Keyed by the Resource string from the request; entries are created on the first buffer
        /// start and never removed.
        /// </summary>
        private Dictionary<string, ReceiveManageBlock> receiveManageDict = new Dictionary<string, ReceiveManageBlock>();


        /// <summary>
        /// スクリプト実行クラスのコンストラクタ
        /// </summary>
        /// <param name="programPath">実行するPythonプログラムの[exe]のパス</param>
        /// <param name="userLibPath">使用するPythonライブラリの置かれているパス</param>
        public ScriptProcessor(string programPath, string userLibPath = null)
        {
            ProgramPath = programPath;
            UserLibraryPath = userLibPath;

            FunctionProvider func = createFunctionProvider();

            executor = new ScriptExecutor(func);
        }


        public void Dispose()
        {
            // Stops the script first, then releases each buffer. A block with a blocked receive is
            // only cancelled, and that receive's catch handler disposes it.
            Kill();

            foreach (var rMb in receiveManageDict.Values)
            {
                if (rMb.IsWaiting)
                {
                    rMb.Cts.Cancel();
                }
                else
                {
                    rMb.Buffer.Dispose();
                    rMb.Cts.Dispose();
                }
            }
        }


        /// <summary>
        /// 実行中のスクリプト処理を中断して破棄
        /// </summary>
        public void Kill()
        {
            executor?.Kill();
        }

        /// <summary>
        /// スクリプトを実行する
        /// </summary>
        /// <param name="filePath">スクリプトファイルのパス</param>
        /// <param name="sharedData">共有アイテム辞書</param>
        /// <returns></returns>
        public int Execute(string filePath, Dictionary<string, string> sharedData = null)
        {
            // スクリプトファイル
            ScriptPath = filePath;

            // 共有データ
            SharedItems = (sharedData != null) ? sharedData : new Dictionary<string, string>();

            // スクリプト実行
            int retCode = executor.Execute(ProgramPath, filePath, "", UserLibraryPath);

            // 終了を通知する
            Completed?.Invoke(this, new ScriptFinishedEventArgs(retCode));
            // Reached only after the script has exited and Completed has been raised. SharedItems
            // was set before the run because the shared-item callbacks read it. A caller-supplied
            // dictionary is used directly, so it holds the script's changes afterwards. A
            // ScriptException for a second start or a missing file escapes before Completed.
            return retCode;
        }


        private FunctionProvider createFunctionProvider()
        {//スクリプトからの関数呼び出しに対応するプロバイダを作成

            FunctionProvider func = new FunctionProvider();

            //システム
            func.GetItemsLength = getItemsLength;
            func.GetItemKeys = getItemKeys;
            func.GetValue = getItemValue;
            func.SetValue = setItemValue;
            func.DelItem = delItem;
            func.LogOutput = requestLogOutput;

            //TccLink
            func.TccLinkSend = requestTccLinkSend;
            func.TccLinkReceive = requestTccLinkReceive;
            func.TccLinkBufStart = requestTccLinkBufStart;
            func.TccLinkBufEnd = requestTccLinkBufEnd;

            //DB
            func.DbAccess = requestDbAccess;

            return func;
        }

        /// <summary>
        /// These run on the executor's output thread while Execute blocks, after SharedItems has
        /// been set.
        /// </summary>
        private int getItemsLength() => SharedItems.Count;

        private List<string> getItemKeys() => new List<string>(SharedItems.Keys);

        private bool getItemValue(string key, out string value)
        {
            value = null;
            if (!SharedItems.ContainsKey(key)) return false;

            value = SharedItems[key];
            return true;
        }

        public void setItemValue(string key, string value)
        {
            // Adds or overwrites; a null value is stored as is.
            SharedItems[key] = value;
        }

        public bool delItem(string key)
        {
            if (!SharedItems.ContainsKey(key)) return false;
            SharedItems.Remove(key);
            return true;
        }



        /// <summary>
        /// スクリプトからのログ出力要求を受信したときの処理
        /// </summary>
        /// <param name="log"></param>
        private void onRequestedLogOutput(string log)
        {
            var e = new ScriptRequestedLogOutputEventArgs(log);
            RequestedLogOutput?.Invoke(this, e);
        }


        private void requestLogOutput(ScriptTraceTypes resType, string str)
        {
            //第一階層：ログレベルに依る出力判定
            bool res = false;
            // Record stage: Error needs TraceLevel 1 or more, Message needs 2 and RawInput needs
            // 3. For example, at level 2 a script message and a parse error are recorded but raw
            // request lines are not, and any other type is never recorded.
            switch (resType)
            {
                case ScriptTraceTypes.Error:    //エラー
                    if (1 <= TraceLevel) { res = true; }
                    break;
                case ScriptTraceTypes.Message:  //Spy.Msg相当
                    if (2 <= TraceLevel) { res = true; }
                    break;
                case ScriptTraceTypes.RawInput: //スクリプト標準入出力のログ
                    if (3 <= TraceLevel) { res = true; }
                    break;
            }
            if (res)
            {
                TraceData.Add(new ScriptTraceRecord(resType, str));
            }

            //第二階層：ログの送信
            if (resType != ScriptTraceTypes.RawInput)
            {
                // The forward stage is independent of TraceLevel: every Error and Message goes to
                // RequestedLogOutput even at level 0, while raw lines never do.
                onRequestedLogOutput(str);
            }

        }


        private int onRequestedTccLinkSend(string resource, CommFrames.TccLinkFrame frame)
        {
            var rslt = new ScriptRequestedTcclinkSendEventArgs(resource, frame);
            RequestedTccLinkSend?.Invoke(this, rslt);
            // -100 comes back when no handler sets ResultCode.
            return rslt.ResultCode;
        }

        private bool onRequestedTccLinkReceiveStart(string resource, Action<bool, CommFrames.TccLinkFrame> callback)
        {
            var rslt = new ScriptRequestedTccLinkReceiveStartEventArgs(resource, callback);
            RequestedTccLinkReceiveStart?.Invoke(this, rslt);
            return rslt.Result;
        }

        private bool onRequestedTccLinkReceiveEnd(string resource)
        {
            var rslt = new ScriptRequestedTccLinkReceiveEndEventArgs(resource);
            RequestedTccLinkReceiveEnd?.Invoke(this, rslt);
            return rslt.Result;
        }





        private int requestTccLinkBufStart(string resource, bool clear = true)
        {
            //RS232毎のバッファ管理ブロック
            if (!receiveManageDict.ContainsKey(resource))
            {
                receiveManageDict[resource] = new ReceiveManageBlock();
            }

            // With clear, frames already queued from an earlier buffering period are dropped, even
            // while buffering is still running.
            if (clear)
            {
                while (receiveManageDict[resource].Buffer.TryTake(out var _)) ;
            }

            if (receiveManageDict[resource].IsBuffering == false)
            {
                // The event is raised only on a transition to buffering; a repeated start while
                // IsBuffering is true returns 0 without telling the host again.
                bool r = onRequestedTccLinkReceiveStart(resource,
                    (en, rcvFrame) =>
                    {
                        if (en)
                        {
                            // The collection is unbounded, so Add does not block the host thread
                            // that invokes this callback.
                            receiveManageDict[resource].Buffer.Add(rcvFrame);    //受信した時のコールバック関数
                        }
                        else
                        {
                            receiveManageDict[resource].Buffer.Add(BUF_END_MARK);    
                        }
                    });
                if (r)
                {
                    receiveManageDict[resource].IsBuffering = true;
                    return 0;
                }
                else
                {
                    // No handler, or a false Result, leaves IsBuffering false, so the next start
                    // raises the event again.
                    return -1;
                }
            }
            else
            {
                return 0;
            }
        }

        private int requestTccLinkBufEnd(string resource)
        {
            // The host is asked to stop even when no block exists, and IsBuffering is cleared
            // whatever it answers. Frames left in Buffer can still be read afterwards without
            // waiting.
            bool r = onRequestedTccLinkReceiveEnd(resource);
            if (receiveManageDict.ContainsKey(resource))
            {
                receiveManageDict[resource].IsBuffering = false;
            }

            if (r)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        private int requestTccLinkReceive(string resource, int timeout, out CommFrames.TccLinkFrame frame, uint attr)
        {
            frame = null;

            // 自動受信スタート補助
            if ((attr & TCCLINK_RCV_ATTR_AUTO_BUF_EN) != 0)
            {
                bool clear = ((attr & TCCLINK_RCV_ATTR_BUF_CLR) != 0) ? true : false;
                int res = requestTccLinkBufStart(resource, clear);
                if (res != 0)
                {
                    return res;
                }
            }

            //リソースに対しバッファブロックが存在するか（未受信で受かるためのものなので、常時受信開始と受信開始は必要）
            if (!receiveManageDict.ContainsKey(resource))
            {
                // -4 covers both a resource never started and, below, an empty buffer when not
                // buffering.
                return -4;   //Not Found Resource
            }

            //未受信の場合
            if (receiveManageDict[resource].IsBuffering == false)
            {
                bool en;
                // When not buffering, this is a non-blocking read that skips end markers: a queue
                // of [frame A, null] returns A, and a queue of [null] returns -4.
                do
                {
                    en = receiveManageDict[resource].Buffer.TryTake(out frame);
                } while (en && frame == null);

                if (!en)
                {
                    frame = null;
                    return -4;      //NoReceivedData
                }
            }

            //受信待機
            else
            {
                // Any negative timeout becomes -1, which BlockingCollection treats as waiting
                // forever; 0 returns at once.
                if (timeout < 0) timeout = -1;
                try
                {
                    receiveManageDict[resource].IsWaiting = true;
                    // Blocks this request, and so the script's further requests, until a frame, an
                    // end marker, the timeout in milliseconds or Dispose's cancellation arrives.
                    bool r = receiveManageDict[resource].Buffer.TryTake(out frame, timeout, receiveManageDict[resource].Cts.Token);
                    receiveManageDict[resource].IsWaiting = false;

                    if (!r)
                    {
                        if ((attr & TCCLINK_RCV_ATTR_AUTO_END_TOUT_EN) != 0)
                        {
                            requestTccLinkBufEnd(resource);
                        }
                        // A timeout ends buffering only when bit 0x0008 is set; otherwise
                        // buffering continues and a later receive can still get the frame.
                        return -2; //Timeout
                    }
                    if (frame == null)
                    {   //buffer closed
                        requestTccLinkBufEnd(resource);
                        return -3; //BUF_CLOSED
                    }
                }
                catch (OperationCanceledException)
                {
                    // Only Dispose cancels, so the block is released here in place of Dispose,
                    // which skipped it because IsWaiting was still true.
                    receiveManageDict[resource].Buffer.Dispose();
                    receiveManageDict[resource].Cts.Dispose();
                    return -3; //TASK TERMINATED
                }
            }

            // 自動受信エンド補助
            if ((attr & TCCLINK_RCV_ATTR_AUTO_END_EN) != 0)
            {
                // Auto end runs only after a frame was actually received, and the method then
                // returns 0 with frame set.
                requestTccLinkBufEnd(resource);
            }

            return 0;

        }

        private int requestTccLinkSend(string resource, CommFrames.TccLinkFrame frame, uint attr)
        {
            int res = 0;
            // 自動受信スタート補助
            if ((attr & TCCLINK_SND_ATTR_AUTO_BUF_EN) != 0)
            {
                bool clear = ((attr & TCCLINK_SND_ATTR_BUF_CLR) != 0) ? true : false;
                res = requestTccLinkBufStart(resource, clear);
            }

            if (res == 0)
            {
                // The send is attempted only if buffering started or was not requested; otherwise
                // the -1 from the start goes back unchanged.
                res = onRequestedTccLinkSend(resource, frame);

                if (res != 0 && ((attr & TCCLINK_SND_ATTR_AUTO_BUF_EN) != 0))
                {
                    // A failed send with auto start ends buffering again, so no receive stays
                    // armed for a reply that will not come.
                    requestTccLinkBufEnd(resource);
                }
            }

            return res;

        }



        private int onRequestedDbAccess(string resource, string sql, out string res_text)
        {
            var rslt = new ScriptRequestedDbAccessEventArgs(resource, sql);
            RequestedDbAccess?.Invoke(this, rslt);
            res_text = rslt.ResultText;
            return rslt.ResultCode;
        }



        private int requestDbAccess(string resource, string sql, out string res_text)
        {
            // ResultText is passed back even on failure; the DataBase handler uses it only when
            // the code is 0.
            return onRequestedDbAccess(resource, sql, out res_text);

        }





    }
}

/*
 * Event argument types that ScriptProcessor raises so its host can carry out script requests.
 * Result properties are writable, so the handler reports back through the same object.
 * ScriptProcessor reads them after the event returns, and when nobody handles the event it sees
 * their defaults: -100 for the codes and false for the flags.
 */
using System;

namespace ScriptProcess
{
    /// <summary>
    /// 各イベントのイベント引数情報
    /// </summary>
    public abstract class ScriptEventArgs : System.EventArgs
    {
    }

    /// <summary>
    /// スクリプト処理完了時イベントの情報
    /// </summary>
    public class ScriptFinishedEventArgs : ScriptEventArgs
    {
        /// <summary>
        /// スクリプト処理完了時イベントのコンストラクタ
        /// </summary>
        /// <param name="resCode">スクリプトの終了コード</param>
        public ScriptFinishedEventArgs(int resCode)
        {
            ResultCode = resCode;
        }

        /// <summary>
        /// スクリプトの終了コード
        /// </summary>
        public int ResultCode { get; private set; }
    }

    /// <summary>
    /// スクリプトからログ（テキスト）を出力する処理が要求されたイベントの情報
    /// </summary>
    public class ScriptRequestedLogOutputEventArgs : ScriptEventArgs
    {
        public ScriptRequestedLogOutputEventArgs(string log)
        {
            LogText = log;
        }

        public string LogText { get; private set; }
    }

    /// <summary>
    /// スクリプトから[TccLinkフレーム送信]が要求されたイベントの情報
    /// </summary>
    public class ScriptRequestedTcclinkSendEventArgs : ScriptEventArgs
    {
        public ScriptRequestedTcclinkSendEventArgs(string resource, CommFrames.TccLinkFrame frame)
        {
            ResourceName = resource;
            Frame = frame;
        }

        public string ResourceName { get; private set; }
        public CommFrames.TccLinkFrame Frame { get; private set; }

        /// <summary>
        /// ScriptProcessor returns this value unchanged from its send callback and treats any
        /// nonzero value as failure.
        /// </summary>
        public int ResultCode { get; set; } = -100;
    }

    /// <summary>
    /// スクリプトから[TccLink常時受信開始]が要求されたイベントの情報
    /// </summary>
    public class ScriptRequestedTccLinkReceiveStartEventArgs : ScriptEventArgs
    {
        public ScriptRequestedTccLinkReceiveStartEventArgs(string resource, Action<bool, CommFrames.TccLinkFrame> callback)
        {
            ResourceName = resource;
            // Calling it with true queues the frame for the resource; calling it with false queues
            // a null end marker, which stops a waiting receive with -3.
            ReceivedCallback = callback;
        }

        public string ResourceName { get; private set; }
        public Action<bool, CommFrames.TccLinkFrame> ReceivedCallback { get; private set; }
        /// <summary>
        /// True means reception started; false makes the buffer start fail with -1.
        /// </summary>
        public bool Result { get; set; }
    }

    /// <summary>
    /// スクリプトから[TccLink常時受信終了]が要求されたイベントの情報
    /// </summary>
    public class ScriptRequestedTccLinkReceiveEndEventArgs : ScriptEventArgs
    {
        public ScriptRequestedTccLinkReceiveEndEventArgs(string resource)
        {
            ResourceName = resource;
        }

        public string ResourceName { get; private set; }
        /// <summary>
        /// False makes the end request return -1, but ScriptProcessor stops buffering either way.
        /// </summary>
        public bool Result { get; set; }
    }

    /// <summary>
    /// スクリプトから[DB]アクセスが要求されたイベントの情報
    /// </summary>
    public class ScriptRequestedDbAccessEventArgs : ScriptEventArgs
    {
        public ScriptRequestedDbAccessEventArgs(string resource, string sql)
        {
            ResourceName = resource;
            Sql = sql;
        }

        public string ResourceName { get; private set; }
        public string Sql { get; private set; }
        public int ResultCode { get; set; } = -100;
        /// <summary>
        /// Returned to the script under Answer when ResultCode is 0.
        /// </summary>
        public string ResultText { get; set; }
    }

}

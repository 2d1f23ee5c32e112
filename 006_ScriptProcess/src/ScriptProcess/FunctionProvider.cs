/*
 * Bundles the host-side callbacks that script requests are served through. ScriptProcessor fills
 * every delegate field with one of its own methods, ScriptExecutor holds the instance, and the
 * ScriptAction handlers call the fields while serving a request. Integer-returning members report
 * 0 on success and other values as failure codes, and out parameters carry the fetched value or
 * frame.
 */
using System.Collections.Generic;

namespace ScriptProcess
{
    /// <summary>
    /// 内部処理から呼び出されるコールバック関数用
    /// </summary>
    internal class FunctionProvider
    {
        public delegate int DelegateGetItemsLength();
        public delegate List<string> DelegateGetItemKeys();
        /// <summary>
        /// Returns false when the key is absent; val may still be null when the key is present,
        /// because stored values can be null.
        /// </summary>
        public delegate bool DelegateGetValue(string key, out string val);
        public delegate void DelegateSetValue(string key, string value);
        public delegate bool DelegateDelItem(string key);
        public delegate void DelegateLogOutput(ScriptTraceTypes resType, string str);
        public delegate int DelegateTccLinkSend(string resource, CommFrames.TccLinkFrame frame, uint attr);
        public delegate int DelegateTccLinkReceive(string resource, int timeout, out CommFrames.TccLinkFrame frame, uint attr);
        public delegate int DelegateTccLinkBufStart(string resource, bool clear);
        public delegate int DelegateTccLinkBufEnd(string resource);
        public delegate int DelegateDbAccess(string resource, string sql, out string res_text);

        public DelegateGetItemsLength GetItemsLength;
        public DelegateGetItemKeys GetItemKeys;
        public DelegateGetValue GetValue;
        public DelegateSetValue SetValue;
        public DelegateDelItem DelItem;
        public DelegateLogOutput LogOutput;
        public DelegateTccLinkSend TccLinkSend;
        public DelegateTccLinkReceive TccLinkReceive;
        public DelegateTccLinkBufStart TccLinkBufStart;
        public DelegateTccLinkBufEnd TccLinkBufEnd;
        public DelegateDbAccess DbAccess;

    }
}

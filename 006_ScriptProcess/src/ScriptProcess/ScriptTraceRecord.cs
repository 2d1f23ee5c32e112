/*
 * One recorded trace entry, appended to ScriptProcessor.TraceData when its type passes the
 * TraceLevel check.
 */
using System;

namespace ScriptProcess
{
    public class ScriptTraceRecord
    {
        public ScriptTraceRecord( ScriptTraceTypes type, string text)
        {
            Type = type;
            Text = text;
        }

        /// <summary>
        /// Trace種類
        /// </summary>
        public ScriptTraceTypes Type { get; private set; }
        /// <summary>
        /// テキスト内容
        /// </summary>
        public string Text { get; private set; }

    }
}

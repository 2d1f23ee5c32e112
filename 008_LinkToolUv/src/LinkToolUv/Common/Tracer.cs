/*
 * Logs exceptions. Write replaces each AggregateException with its inner exceptions, and
 * TraceWrite sends a formatted block to Trace, appends it to one log file per local date, and then
 * passes the inner exception back to Write, so the whole chain is logged.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace LinkToolUv.Common
{
    /// <summary>
    /// 例外の内容をトレースと日付ごとのログファイル（%LOCALAPPDATA%\LinkToolUv\log）に書き出します。
    /// </summary>
    public static class Tracer
    {
        public static void Write(Exception ex)
        {
            // The aggregate itself is not logged, only each of its inner exceptions.
            if (ex is AggregateException exs)
            {
                foreach (var inner in exs.InnerExceptions)
                {
                    Write(inner);
                }
                return;
            }
            TraceWrite(ex);
        }

        public static void TraceWrite(Exception ex)
        {
            if (ex == null)
            {
                return;
            }
            string text = string.Format("[{0}]\r\n(Source)    {1}\r\n(Name)      {2}\r\n(Exception) {3}\r\n(StackTrace)\r\n{4}\r\n",
                DateTime.Now, ex.Source, ex.TargetSite?.Name, ex.Message, ex.StackTrace);
            Trace.WriteLine(text);
            // If the log file cannot be written, the error goes only to Trace and logging
            // continues with the inner exception.
            try
            {
                string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LinkToolUv", "log");
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, $"LinkToolUv_{DateTime.Now:yyyy-MM-dd}.log"), text);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            if (ex.InnerException != null)
            {
                Write(ex.InnerException);
            }
        }
    }
}

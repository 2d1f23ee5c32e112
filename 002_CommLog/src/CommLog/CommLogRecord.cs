/*
 * Holds one logged communication entry: a sequence number, a timestamp, the raw bytes and an error
 * flag, all fixed by the constructor.
 */
using System;

namespace CommLog
{
    /// <summary>
    /// 通信ログ 記録内容クラス
    /// </summary>
    public class CommLogRecord
    {
        public int Number { get; private set; }
        public DateTime Time { get; private set; }
        public byte[] Data { get; private set; }
        public bool Error { get; private set; }

        /// <summary>
        /// Number stays 0 for new entries; CommLogger passes the stored row number when reading.
        /// </summary>
        public CommLogRecord(DateTime time, byte[] data, bool error, int number = 0)
        {
            Number = number;
            Time = time;
            Data = data;
            Error = error;
        }
    }
}

/*
 * Reads a log through LogFile.Read and reports how many records it holds and the times of its
 * first and last records, turning failures into negative status codes.
 */
using System;

namespace CreateData
{
    /// <summary>
    /// ログファイル (CommLogger の .db、SaveData の保存ファイル) の期間を調べる
    /// </summary>
    public class CheckData
    {
        private string path;

        /// <summary>
        /// 最初の行の時刻
        /// </summary>
        public DateTime StartTupleDateTime { get; private set; }

        /// <summary>
        /// 最後の行の時刻
        /// </summary>
        public DateTime EndTupleDateTime { get; private set; }

        public CheckData(string path)
        {
            this.path = path;
        }

        /// <returns>行の数。-1 ファイルが無い、-2 ログのファイルでない、-3 行が無い</returns>
        public int checkInfo()
        {
            try
            {
                var records = LogFile.Read(path).Records;
                // An empty log returns -3 before records[0] is touched, so the two time properties
                // keep whatever values they had before.
                if (records.Count == 0)
                {
                    return -3;
                }
                StartTupleDateTime = records[0].Time;
                EndTupleDateTime = records[records.Count - 1].Time;
                return records.Count;
            }
            catch (Exception e)
            {
                // A missing file or folder maps to -1; any other exception, such as an unparseable
                // log, maps to -2.
                return LogFile.ErrorCode(e);
            }
        }
    }
}

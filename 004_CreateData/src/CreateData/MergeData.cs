using System;
using System.Collections.Generic;
using System.Linq;

namespace CreateData
{
    /// <summary>
    /// CommLogger のログ (.db) をつないで 1 つの .db にする
    /// </summary>
    public class MergeData
    {
        private List<string[]> files;
        private string outFile;

        /// <param name="files">{ パス, ファイル名 } をつなぐ順に</param>
        /// <param name="outFile">出力する .db (あれば置き換える)</param>
        public MergeData(List<string[]> files, string outFile)
        {
            this.files = files;
            this.outFile = outFile;
        }

        /// <returns>出力した行の数。-1 ファイルが無い、-2 .db のログでない・書けない</returns>
        public int merge()
        {
            try
            {
                var logs = files.Select(f => LogFile.Read(f[0])).ToList();
                if (logs.Count == 0 || logs.Any(log => !log.IsDb))
                {
                    return -2;
                }
                var records = logs.SelectMany(log => log.Records).ToList();
                LogFile.WriteDb(outFile, logs[0].TableName, records);
                return records.Count;
            }
            catch (Exception e)
            {
                return LogFile.ErrorCode(e);
            }
        }
    }
}

/*
 * Reads every record of the listed logs in list order and drops records whose frame cannot be
 * decoded. It thins the rest per source address, DG and COM, so each key keeps at most one record
 * per sampling interval, and writes them as a text save file. When sdWithDb is set, the same logs
 * are also merged into a .db beside the save file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommLog;

namespace CreateData
{
    /// <summary>
    /// 通信ログ (CommLogger の .db) をサンプリングして保存ファイルに書く (形式は LogFile)
    /// </summary>
    public class SaveData
    {
        private List<string> logDbList;
        private string file;
        private int samplingMin;
        private string comment;
        private string exportId;
        private string version;
        private bool sdWithDb;
        private bool noChecksum;

        /// <param name="logDbList">ログ DB (古い順)</param>
        /// <param name="file">保存ファイル</param>
        /// <param name="samplingMin">サンプリング周期[min]: 同じ送信元・DG・COM のフレームはこの間隔で 1 つ残す (0 以下は全部)</param>
        /// <param name="comment">コメント</param>
        /// <param name="exportId">見出しの識別子</param>
        /// <param name="version">ツールのバージョン</param>
        /// <param name="sdWithDb">ログ DB もつないで、保存ファイルと同じ名前の .db に書く</param>
        /// <param name="noChecksum">フレームのチェックサムを見ない</param>
        public SaveData(List<string> logDbList, string file, int samplingMin, string comment, string exportId, string version, bool sdWithDb, bool noChecksum)
        {
            this.logDbList = logDbList;
            this.file = file;
            this.samplingMin = samplingMin;
            this.comment = comment;
            this.exportId = exportId;
            this.version = version;
            this.sdWithDb = sdWithDb;
            this.noChecksum = noChecksum;
        }

        /// <returns>保存した行の数。-1 ログ DB が無い、-2 読めない・書けない</returns>
        public int start()
        {
            var records = new List<CommLogRecord>();
            // Holds the time of the last kept record for each source, DG and COM key.
            var last = new Dictionary<(ushort, byte, byte), DateTime>();
            try
            {
                foreach (var rec in logDbList.SelectMany(db => LogFile.Read(db).Records))
                {
                    var frame = LogFile.ToTccLinkFrame(rec, noChecksum);
                    if (frame == null)
                    {
                        continue;
                    }
                    var key = (frame.SA, frame.DG, frame.COM);
                    // The interval is measured from the last kept record. For example, with 5
                    // minutes and a record kept at 10:00:00, a record at 10:04:59 is skipped,
                    // while 10:05:00 is kept and becomes the new reference.
                    if (samplingMin > 0 && last.TryGetValue(key, out var time) && rec.Time < time.AddMinutes(samplingMin))
                    {
                        continue;
                    }
                    // Only kept records update the reference time.
                    last[key] = rec.Time;
                    records.Add(rec);
                }
                LogFile.WriteText(file, exportId, version, samplingMin, noChecksum, comment, records);
            }
            catch (Exception e)
            {
                return LogFile.ErrorCode(e);
            }
            // The merge runs only after the save file was written. Its return value is ignored, so
            // it does not change the result of start.
            if (sdWithDb)
            {
                // The output name replaces the save file's extension, so out.dsm gives out.db.
                new MergeData(logDbList.Select(db => new[] { db, Path.GetFileName(db) }).ToList(), Path.ChangeExtension(file, ".db")).merge();
            }
            return records.Count;
        }
    }
}

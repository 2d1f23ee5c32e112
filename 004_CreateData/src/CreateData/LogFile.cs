/*
 * Read checks the file's leading bytes to choose the SQLite or the text reader. Both readers fill
 * Records in file order and skip records numbered at or below afterNo. The two writers produce the
 * same formats. ToTccLinkFrame and ErrorCode are the shared helpers that the other classes use to
 * decode frames and to turn exceptions into status codes.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using CommFrames;
using CommLog;

namespace CreateData
{
    /// <summary>
    /// ログファイルの読み書き。扱うファイルは 2 種類:
    /// ・CommLogger の SQLite ログ (.db): テーブル 1 つ (NO, DateTime, Data = リンクアダプタフレームのバイトの ASCII, error)
    /// ・SaveData の保存ファイル (.dsm など、UTF-8 のタブ区切りテキスト):
    ///     見出し行 "exportId \t version \t samplingMin \t noChecksum(True/False) \t comment"
    ///     データ行 "yyyy/MM/dd HH:mm:ss.fff \t Data の 16 進"
    ///   つないだファイル (CombineDialog の結合) も読める。見出しは最初のものを使い、行番号は先頭から数える。
    /// </summary>
    internal class LogFile
    {
        /// <summary>
        /// Only these characters are compared, and a file shorter than this text is read as text.
        /// </summary>
        private const string SQLITE_HEADER = "SQLite format 3";

        public bool IsDb;
        /// <summary>
        /// Set only when reading a .db; MergeData reuses the first log's table name for its output.
        /// </summary>
        public string TableName;
        /// <summary>
        /// Stays empty for a .db; for text it comes from the header.
        /// </summary>
        public string Version = "";
        public int SamplingMin;
        public bool NoChecksum;
        public List<CommLogRecord> Records = new List<CommLogRecord>();

        /// <summary>
        /// 読み込む (afterNo: この行番号より後の行だけ)。無いファイルは FileNotFoundException、ログでないファイルは別の例外。
        /// </summary>
        public static LogFile Read(string path, long afterNo = 0)
        {
            var log = new LogFile();
            var head = new byte[SQLITE_HEADER.Length];
            using (var fs = File.OpenRead(path))
            {
                // A short read counts as not SQLite.
                log.IsDb = fs.Read(head, 0, head.Length) == head.Length && Encoding.ASCII.GetString(head) == SQLITE_HEADER;
            }
            if (log.IsDb)
            {
                log.readDb(path, afterNo);
            }
            else
            {
                log.readText(path, afterNo);
            }
            return log;
        }

        private void readDb(string path, long afterNo)
        {
            using (var cn = new SQLiteConnection(@"Data Source = " + path + @"; Read Only = True;"))
            {
                cn.Open();
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText = @"SELECT name FROM sqlite_master WHERE type = 'table' AND name <> 'sqlite_sequence'";
                    // The first user table returned is taken. A database without one throws
                    // InvalidDataException, which ErrorCode maps to -2.
                    TableName = (string)cmd.ExecuteScalar() ?? throw new InvalidDataException(path);
                    // The table name is quoted and inserted into the SQL text, while afterNo is
                    // passed as a parameter.
                    cmd.CommandText = @"SELECT NO, DateTime, Data, error FROM """ + TableName + @""" WHERE NO > @no ORDER BY NO";
                    cmd.Parameters.AddWithValue(@"@no", afterNo);
                    using (var rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            // The Data column holds text whose ASCII characters become the record
                            // bytes, and the database NO becomes the record number.
                            Records.Add(new CommLogRecord(CommLogger.StringToTime(rd.GetString(1)), Encoding.ASCII.GetBytes(rd.GetString(2)),
                                CommLogger.StringToBool(rd.GetString(3)), rd.GetInt32(0)));
                        }
                    }
                }
            }
        }

        private void readText(string path, long afterNo)
        {
            bool header = false;
            int no = 0;
            // Blank lines are ignored and never counted.
            foreach (var line in File.ReadLines(path).Where(l => l.Length > 0))
            {
                var field = line.Split('\t');
                // The first 5-field line is the header. A later 5-field line, such as the header
                // of an appended file, fails the first two branches and the third, so it is
                // skipped. A 2-field line before any header, or a line with any other field count,
                // throws.
                if (field.Length == 5 && !header)
                {
                    header = true;
                    Version = field[1];
                    SamplingMin = int.Parse(field[2]);
                    NoChecksum = CommLogger.StringToBool(field[3]);
                }
                else if (field.Length == 2 && header)
                {
                    // Numbering counts only data lines across the whole file; for example, two
                    // joined files of 3 lines each give numbers 1 to 6, and afterNo 4 keeps only 5
                    // and 6.
                    if (++no > afterNo)
                    {
                        Records.Add(new CommLogRecord(CommLogger.StringToTime(field[0]), Convert.FromHexString(field[1]), false, no));
                    }
                }
                else if (field.Length != 5)
                {
                    throw new InvalidDataException(path);
                }
            }
            // A file with no header, including an empty one, is rejected.
            if (!header)
            {
                throw new InvalidDataException(path);
            }
        }

        /// <summary>
        /// 保存ファイル (テキスト) を書く
        /// </summary>
        public static void WriteText(string path, string exportId, string version, int samplingMin, bool noChecksum, string comment, IEnumerable<CommLogRecord> records)
        {
            // Overwrites the file and writes UTF-8 without a byte order mark.
            using (var w = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                // Tabs and line breaks in the comment become spaces, so the header stays on one
                // line with 5 fields; "a\tb" is written as "a b".
                w.WriteLine(string.Join("\t", exportId, version, samplingMin, CommLogger.BoolToString(noChecksum), string.Join(" ", comment.Split('\t', '\r', '\n'))));
                foreach (var rec in records)
                {
                    w.WriteLine(CommLogger.TimeToString(rec.Time) + "\t" + Convert.ToHexString(rec.Data));
                }
            }
        }

        /// <summary>
        /// CommLogger と同じ形のログ (.db) を書く。あるファイルは置き換える。
        /// </summary>
        public static void WriteDb(string path, string tableName, IEnumerable<CommLogRecord> records)
        {
            // Any existing file is removed first, so the new table never merges into old data.
            File.Delete(path);
            using (var cn = new SQLiteConnection(@"Data Source = " + path))
            {
                cn.Open();
                // All inserts run in one transaction and are committed together at the end.
                using (var tran = cn.BeginTransaction())
                using (var cmd = cn.CreateCommand())
                {
                    // NO is AUTOINCREMENT and is not inserted, so the output is renumbered from 1
                    // in the order of records, not in the order of the source numbers.
                    cmd.CommandText = @"CREATE TABLE """ + tableName + @""" (NO INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                        DateTime TEXT NOT NULL, Data TEXT NOT NULL, error TEXT NOT NULL)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = @"INSERT INTO """ + tableName + @""" (DateTime, Data, error) VALUES (@dateTime, @dataText, @error)";
                    foreach (var rec in records)
                    {
                        // Parameters are cleared so each insert binds only the current record.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue(@"@dateTime", CommLogger.TimeToString(rec.Time));
                        // The reverse of readDb: the bytes are written back as ASCII text.
                        cmd.Parameters.AddWithValue(@"@dataText", Encoding.ASCII.GetString(rec.Data));
                        cmd.Parameters.AddWithValue(@"@error", CommLogger.BoolToString(rec.Error));
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// 行のリンクアダプタフレームの中の TCC-Link フレーム。エラーの行や解析できない行は null。
        /// </summary>
        public static TccLinkFrame ToTccLinkFrame(CommLogRecord rec, bool noChecksumMode)
        {
            try
            {
                // Error records give null. Otherwise the link adapter frame is parsed and its Text
                // is wrapped as a TCC-Link frame.
                return rec.Error ? null : new TccLinkFrame(noChecksumMode, LinkAdapterFrame.ConvertBytesToFrame(rec.Data, noChecksumMode).Text);
            }
            catch (CommFrameException)
            {
                // Only CommFrameException becomes null; other exceptions propagate to the caller.
                return null;
            }
        }

        /// <summary>
        /// CheckData などが返す状態: -1 ファイルが無い、-2 読めない (ログのファイルでない、書けない)
        /// </summary>
        public static int ErrorCode(Exception e)
        {
            // Any other exception, such as InvalidDataException or a SQLite or IO error, gives -2.
            return e is FileNotFoundException || e is DirectoryNotFoundException ? -1 : -2;
        }
    }
}

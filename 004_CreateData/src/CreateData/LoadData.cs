/*
 * Wraps DataCreator for a whole saved log. getLoadInfo reports the values from the file's header,
 * and start decodes every record and appends the resulting units to lists the caller supplies. The
 * dictionary must be set through setFameListDictionary before start; otherwise start works against
 * an empty dictionary and only returns the count. Failure codes come from LogFile.ErrorCode.
 */
using System;
using System.Collections.Generic;
using DataFrames;

namespace CreateData
{
    /// <summary>
    /// 保存したログ (CommLogger の .db、SaveData の保存ファイル) を開いてユニットデータにする
    /// </summary>
    public class LoadData
    {
        /// <summary>
        /// setFameListDictionary の辞書のキー: 室内機 (InDoorUnitClass) のリスト
        /// </summary>
        public const string IN_DOOR_UNIT_LIST = "内部機器リスト";

        /// <summary>
        /// setFameListDictionary の辞書のキー: 室外機 (OutDoorUnitClass) のリスト
        /// </summary>
        public const string OUT_DOOR_UNIT_LIST = "外部機器リスト";

        private string loadFilePath;
        private string dataDefinitionDbPath;
        private ConfigInfo outConfigInfo;
        private ConfigInfo inConfigInfo;
        private bool noChecksumMode;
        /// <summary>
        /// Starts empty, so start appends nothing until a caller's dictionary replaces it.
        /// </summary>
        private Dictionary<string, FrameList> frameLists = new Dictionary<string, FrameList>();

        public LoadData(string loadFilePath, string dataDefinitionDbPath, ConfigInfo outConfigInfo, ConfigInfo inConfigInfo, bool noChecksumMode)
        {
            this.loadFilePath = loadFilePath;
            this.dataDefinitionDbPath = dataDefinitionDbPath;
            this.outConfigInfo = outConfigInfo;
            this.inConfigInfo = inConfigInfo;
            this.noChecksumMode = noChecksumMode;
        }

        /// <summary>
        /// ファイルの情報。読めないファイルなら引数を変えない。
        /// </summary>
        /// <param name="samplingMin">保存ファイルのサンプリング周期[min] (.db は 0)</param>
        /// <param name="seqNo">ログの行数 (最後の行番号)</param>
        /// <param name="version">保存したツールのバージョン (.db は "")</param>
        /// <param name="isDb">CommLogger の .db</param>
        /// <param name="noChecksum">チェックサムを見ないモードで保存した</param>
        public void getLoadInfo(ref int samplingMin, ref long seqNo, ref string version, ref bool isDb, ref bool noChecksum)
        {
            // LogFile.Read is the only step that can fail, and it runs before any assignment, so a
            // failure leaves every argument unchanged.
            try
            {
                var log = LogFile.Read(loadFilePath);
                samplingMin = log.SamplingMin;
                // The number of the last record, or 0 for a log with no records; for a text file
                // this is the count of its data lines.
                seqNo = log.Records.Count > 0 ? log.Records[log.Records.Count - 1].Number : 0;
                version = log.Version;
                isDb = log.IsDb;
                noChecksum = log.NoChecksum;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// start() がユニットを入れるリスト (キー IN_DOOR_UNIT_LIST, OUT_DOOR_UNIT_LIST)
        /// </summary>
        public void setFameListDictionary(Dictionary<string, FrameList> dictionary)
        {
            // The reference itself is kept, so start appends into the caller's own lists.
            frameLists = dictionary;
        }

        /// <summary>
        /// ファイルを読み、ユニットを辞書のリストに足す
        /// </summary>
        /// <returns>足したユニットの数。-1 ファイルが無い、-2 読めない</returns>
        public int start()
        {
            CreatedData data;
            try
            {
                // A new DataCreator is built on every call, which reloads the definitions. Errors
                // while loading them also go through ErrorCode; a missing .sql, for example, gives
                // -1.
                data = new DataCreator(dataDefinitionDbPath, outConfigInfo, inConfigInfo, noChecksumMode).Create(loadFilePath, ActionType.All);
            }
            catch (Exception e)
            {
                return LogFile.ErrorCode(e);
            }
            // A missing key skips that list, but the returned count still includes its units.
            if (frameLists.TryGetValue(OUT_DOOR_UNIT_LIST, out var outList))
            {
                outList.get().AddRange(data.OutDoorUnitList.get());
            }
            if (frameLists.TryGetValue(IN_DOOR_UNIT_LIST, out var inList))
            {
                inList.get().AddRange(data.InDoorUnitList.get());
            }
            return data.OutDoorUnitList.get().Count + data.InDoorUnitList.get().Count;
        }
    }
}

/*
 * Turns log records into unit objects. Each record is decoded to a TCC-Link frame and matched
 * against the loaded data definitions by DG and COM. Each matching definition writes one value
 * into an outdoor or indoor unit stamped with the record time. At most one unit per side is
 * created for a frame, and only when some definition for that side matches, so a frame with no
 * matching definition adds nothing. SeqNo tracks the number of the last record visited, so a
 * caller can resume with ActionType.Next.
 */
using System;
using System.Collections.Generic;
using CommLog;
using DataFrames;

namespace CreateData
{
    /// <summary>
    /// ログから作ったユニットデータ: 解析したフレームごとに 1 つのユニット (受信時刻 DTime の順)
    /// </summary>
    public class CreatedData
    {
        /// <summary>
        /// OutDoorUnitClass のリスト (外部機器リスト)
        /// </summary>
        public FrameList OutDoorUnitList { get; } = new FrameList();

        /// <summary>
        /// InDoorUnitClass のリスト (内部機器リスト)
        /// </summary>
        public FrameList InDoorUnitList { get; } = new FrameList();
    }

    /// <summary>
    /// ログの行 (リンクアダプタフレーム) を DataDefinitionDB に従ってユニットデータにする
    /// </summary>
    public class DataCreator
    {
        private List<DataDefinition> definitions;
        private ConfigInfo outConfigInfo;
        private ConfigInfo inConfigInfo;
        /// <summary>
        /// Passed to LogFile.ToTccLinkFrame for every record.
        /// </summary>
        private bool noChecksumMode;

        /// <summary>
        /// 最後に読んだログの行番号 (NO)
        /// </summary>
        public long SeqNo { get; private set; }

        /// <param name="dataDefinitionDbPath">DataDefinitionDB.db (無ければ DataDefinitionDB.sql から作る)</param>
        /// <param name="outConfigInfo">室外機の通信アドレスとユニット番号</param>
        /// <param name="inConfigInfo">室内機の通信アドレスとユニット番号</param>
        /// <param name="noChecksumMode">フレームのチェックサムを見ない</param>
        public DataCreator(string dataDefinitionDbPath, ConfigInfo outConfigInfo, ConfigInfo inConfigInfo, bool noChecksumMode)
        {
            // Definitions are loaded once here; if the database file is absent, this call first
            // builds it from the .sql script.
            definitions = DataDefinition.Load(dataDefinitionDbPath);
            this.outConfigInfo = outConfigInfo;
            this.inConfigInfo = inConfigInfo;
            this.noChecksumMode = noChecksumMode;
        }

        /// <summary>
        /// ログファイル (.db または保存ファイル) の行をユニットデータにする。
        /// ActionType.All: 全部の行、ActionType.Next: 行番号 seqNo より後の行
        /// </summary>
        public CreatedData Create(string logPath, ActionType action, long seqNo = 0)
        {
            // Only All and Next are handled; any other action throws before the file is opened.
            if (action != ActionType.All && action != ActionType.Next)
            {
                throw new NotSupportedException(action.ToString());
            }
            // All ignores the seqNo argument and reads from 0, so every record comes back because
            // record numbers start at 1.
            SeqNo = action == ActionType.Next ? seqNo : 0;
            return Create(LogFile.Read(logPath, SeqNo).Records);
        }

        internal CreatedData Create(IEnumerable<CommLogRecord> records)
        {
            var data = new CreatedData();
            foreach (var rec in records)
            {
                // Set before the frame check, so records that fail to decode still advance SeqNo.
                SeqNo = rec.Number;
                var frame = LogFile.ToTccLinkFrame(rec, noChecksumMode);
                if (frame == null)
                {
                    continue;
                }
                var bytes = frame.GetBytes();
                // Reset for every frame. The ??= below creates a unit on the first matching
                // definition and reuses it for the rest; for example, three outdoor definitions
                // for one DG/COM pair fill three properties of a single OutDoorUnitClass.
                Frame outDoor = null, inDoor = null;
                foreach (var def in definitions)
                {
                    if (def.DG != frame.DG || def.COM != frame.COM)
                    {
                        continue;
                    }
                    Frame unit;
                    // Any Unit value other than OUT_DOOR is treated as indoor.
                    if (def.Unit == DataDefinition.OUT_DOOR)
                    {
                        unit = outDoor ??= add(data.OutDoorUnitList, new OutDoorUnitClass { DTime = rec.Time, LastDTime = rec.Time });
                    }
                    else
                    {
                        unit = inDoor ??= add(data.InDoorUnitList, new InDoorUnitClass { DTime = rec.Time, LastDTime = rec.Time });
                    }
                    // Apply can also assign new unit numbers inside the two ConfigInfo objects, so
                    // decoding changes their state.
                    def.Apply(bytes, unit, outConfigInfo, inConfigInfo);
                }
            }
            return data;
        }

        /// <summary>
        /// Returns the unit it added, so it can sit on the right of the ??= assignments above.
        /// </summary>
        private static Frame add(FrameList list, Frame unit)
        {
            list.add(unit);
            return unit;
        }
    }
}

/*
 * Runs the CreateData pipeline end to end on monitoring frames logged by CommLogger. Frames are
 * either received from the device or written straight into a log. LoadData turns a log into
 * outdoor and indoor unit lists, DataCreator reads it in steps by sequence number, SaveData writes
 * a saved file, MergeData joins logs, and CheckData reports row counts and time range. Monitor
 * builds each frame, and Round is one pass over two outdoor units (DG 0) and three indoor units
 * (DG 1).
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CommFrames;
using CommLog;
using Communication;
using CreateData;
using DataFrames;
using LinkToolUv.Tests.Support;
using Xunit;

namespace LinkToolUv.Tests.CreateData
{
    /// <summary>
    /// Reads the display text of the units, whose settings are statics: runs with the DataFrames display tests, one after another.
    /// </summary>
    [Collection("DataFrames display settings")]
    public class CreateDataTests
    {
        // Not there yet: the first LoadData builds it from DataDefinitionDB.sql beside the program.
        static readonly string DefinitionDb = Path.Combine(Directory.CreateTempSubdirectory().FullName, "DataDefinitionDB.db");
        /// <summary>
        /// xUnit makes a new instance for each test, so each test writes into its own temporary
        /// directory.
        /// </summary>
        readonly string dir = Directory.CreateTempSubdirectory().FullName;

        public CreateDataTests()
        {
            // The invariant culture keeps "." as the decimal point in the asserted strings.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            OutDoorUnitClass.modelType = ModelType.SmmsU;
            OutDoorUnitClass.temperatureUnit = InDoorUnitClass.temperatureUnit = TemperatureUnit.CELCIUS;
            OutDoorUnitClass.presureureUnit = PresureureUnit.MPA;
        }

        // A monitoring frame as stubs/link_adapter_device.py sends it: DAT = item number + value (2 bytes) per item.
        static byte[] Monitor(ushort address, byte dg, params short[] values)
        {
            // Each value becomes three bytes: its item number, then the high and low bytes. For
            // example, 812 is item 1 with 0x03, 0x2C, and -52 gives 0xFF, 0xCC.
            var dat = values.SelectMany((v, i) => new[] { (byte)(i + 1), (byte)(v >> 8), (byte)v }).ToArray();
            var frame = new TccLinkFrame(false, null) { Format = TccLinkFrame.FormatTypes.NEW, SA = address, DA = 0xFFFF, DG = dg, COM = 0x50, DAT = dat };
            return new LinkAdapterFrame(false) { Text = frame.GetBytes() }.GetBytes();
        }

        /// <summary>
        /// Five frames, one for each unit address.
        /// </summary>
        static readonly byte[][] Round =
        {
            Monitor(0x0101, 0, 812, 95, 285, 350, 604), Monitor(0x0102, 0, 795, 94, 283, 350, 580),
            Monitor(0x0201, 1, 265, 120, 95, 300), Monitor(0x0202, 1, 258, 118, 97, 280), Monitor(0x0203, 1, -52, 125, 99, 310),
        };

        /// <summary>
        /// Writes the frames as rows of a new log under dir and returns the log's path.
        /// </summary>
        string WriteLog(string name, params byte[][] frames)
        {
            var logger = new CommLogger(dir, name, "log");
            logger.Start();
            foreach (var frame in frames)
                logger.Write(frame, false);
            logger.Stop();
            return logger.URL;
        }

        /// <summary>
        /// The two lists are handed to LoadData under these keys, indoor list first. They are read
        /// only after start returns.
        /// </summary>
        static (List<OutDoorUnitClass>, List<InDoorUnitClass>) Load(string file)
        {
            var (outList, inList) = (new FrameList(), new FrameList());
            var load = new LoadData(file, DefinitionDb, new ConfigInfo(), new ConfigInfo(), false);
            load.setFameListDictionary(new Dictionary<string, FrameList> { ["内部機器リスト"] = inList, ["外部機器リスト"] = outList });
            load.start();
            // Cast throws if a list holds a frame of some other type.
            return (outList.Frames.Cast<OutDoorUnitClass>().ToList(), inList.Frames.Cast<InDoorUnitClass>().ToList());
        }

        [Fact]
        public void MonitoringFramesLoggedFromTheDeviceLoadIntoUnits()
        {
            using var device = new DeviceStandIn();
            using var comm = new Communicator(false);
            var logger = new CommLogger(dir, "comm", "log");
            var received = new BlockingCollection<byte[]>();
            comm.ReceivedFrame += (s, e) => { logger.Write(e.RawData, false); received.Add(e.RawData); };
            logger.Start();
            Assert.Equal(CommResult.OK, comm.Connect(new CommPortConfig { PortName = device.PortName }));
            device.Command("check 0101 2P17");
            device.Command("check 0201 E03");
            device.Command("monitor on 0.2");
            // Waits for one frame for each entry of Round, five in all.
            for (int i = 0; i < Round.Length; i++)
                Assert.True(received.TryTake(out _, 5000));
            comm.Disconnect();
            logger.Stop();

            var (outdoor, indoor) = Load(logger.URL);
            var first = outdoor.First(u => u.Addr == 0x0101);
            // The stored values appear with each item's own scale: 812 shows as "81.2", 95 as
            // "0.95" and 350 as "35.0".
            Assert.Equal((1, "81.2", "0.95", "2.85", "35.0", "60.4"), (first.No, first.TD1_strval, first.PS_strval, first.PD_strval, first.TO_strval, first.CMP1_strval));
            // No is counted within each kind of unit: 0x0102 is outdoor unit 2 and 0x0203 is
            // indoor unit 3.
            Assert.Equal(2, outdoor.First(u => u.Addr == 0x0102).No);
            var unit = indoor.First(u => u.Addr == 0x0201);
            Assert.Equal((1, "26.5", "12.0", "9.5", "300"), (unit.No, unit.TA_strval, unit.TC1_strval, unit.TC2_strval, unit.PMV_strval));
            Assert.Equal(3, indoor.First(u => u.Addr == 0x0203).No);
            // A unit that was given no check code shows "---".
            Assert.Equal(("2P17", "---", "E03", "---"), (first.CHECK_CODE, outdoor.First(u => u.Addr == 0x0102).CHECK_CODE, unit.CHECK_CODE, indoor.First(u => u.Addr == 0x0203).CHECK_CODE));
            Assert.All(indoor, u => Assert.NotNull(u.LastDTime));
        }

        [Fact]
        public void LiveDataHoldsOnlyTheRowsAfterTheSequenceNumber()
        {
            // Round plus a second frame for 0x0101 makes six rows.
            var log = WriteLog("live", Round.Concat(new[] { Monitor(0x0101, 0, 802, 95, 285, 350, 604) }).ToArray());
            var outConfig = new ConfigInfo();
            var creator = new DataCreator(DefinitionDb, outConfig, new ConfigInfo(), false);

            var data = creator.Create(log, ActionType.All);
            // Three outdoor frames, because 0x0101 appears twice. SeqNo is 6, the last row read.
            Assert.Equal((3, 3, 6L), (data.OutDoorUnitList.Frames.Count, data.InDoorUnitList.Frames.Count, creator.SeqNo));
            Assert.Equal("-5.0", ((InDoorUnitClass)data.InDoorUnitList.Frames[2]).TA_strval); // -5.2 °C: a signed value, 0.5 °C steps

            // Next with 5 returns only rows after row 5, which is the extra 0x0101 frame.
            data = creator.Create(log, ActionType.Next, 5);
            var unit = Assert.IsType<OutDoorUnitClass>(Assert.Single(data.OutDoorUnitList.Frames));
            Assert.Equal((1, 184.2), (unit.No, Math.Round(unit.Td1.Value, 1))); // 80.2 °C
            Assert.Empty(data.InDoorUnitList.Frames);
            // Asking for rows after the current SeqNo returns nothing.
            Assert.Empty(creator.Create(log, ActionType.Next, creator.SeqNo).OutDoorUnitList.Frames);
            // The outdoor config records each outdoor address once, even though 0x0101 was seen
            // three times.
            Assert.Equal(new ushort[] { 0x0101, 0x0102 }, outConfig.getAddress());
        }

        [Fact]
        public void SavedLogKeepsOneFramePerUnitAndSamplingPeriodAndLoadsBack()
        {
            // Round twice makes ten frames. SaveData keeps one frame per unit and sampling period,
            // so it returns 5.
            var log = WriteLog("save", Round.Concat(Round).ToArray());
            var file = Path.Combine(dir, "saved.dsm");

            Assert.Equal(5, new SaveData(new List<string> { log }, file, 1, "comment", "STUV", "1.0.0", false, false).start());

            var check = new CheckData(file);
            Assert.Equal(5, check.checkInfo());
            Assert.True(check.StartTupleDateTime <= check.EndTupleDateTime);
            // The log is written while the test runs, so its first row is dated today.
            Assert.Equal(DateTime.Today, check.StartTupleDateTime.Date);
            var (outdoor, indoor) = Load(file);
            Assert.Equal(new int?[] { 1, 2 }, outdoor.Select(u => u.No));
            Assert.Equal(new int?[] { 1, 2, 3 }, indoor.Select(u => u.No));
        }

        [Fact]
        public void MergedLogsReadBackAsOne()
        {
            var first = WriteLog("first", Round[0], Round[2]);
            // Round is split across two logs, and the merge returns all five rows.
            var second = WriteLog("second", Round[1], Round[3], Round[4]);
            var merged = Path.Combine(dir, "merged.db");

            Assert.Equal(5, new MergeData(new List<string[]> { new[] { first, "first" }, new[] { second, "second" } }, merged).merge());

            var check = new CheckData(merged);
            Assert.Equal(5, check.checkInfo());
            var firstCheck = new CheckData(first);
            firstCheck.checkInfo();
            // The merged file starts at the same time as the log written first.
            Assert.Equal(firstCheck.StartTupleDateTime, check.StartTupleDateTime);
            var (outdoor, indoor) = Load(merged);
            // Each address appears once, whichever log held it.
            Assert.Equal(new ushort?[] { 0x0101, 0x0102 }, outdoor.Select(u => u.Addr));
            Assert.Equal(new ushort?[] { 0x0201, 0x0202, 0x0203 }, indoor.Select(u => u.Addr));
        }

        [Fact]
        public void MissingAndForeignFilesAreRefused()
        {
            var missing = Path.Combine(dir, "missing.db");
            var foreign = Path.Combine(dir, "foreign.dsm");
            File.WriteAllText(foreign, "not a log\n");
            var saved = Path.Combine(dir, "saved.dsm");
            new SaveData(new List<string> { WriteLog("log", Round) }, saved, 0, "", "STUV", "1.0.0", false, false).start();

            // A missing file gives -1, and a text file that is no log gives another negative
            // result.
            Assert.Equal(-1, new CheckData(missing).checkInfo());
            Assert.True(new CheckData(foreign).checkInfo() < 0);
            Assert.True(new MergeData(new List<string[]> { new[] { missing, "missing.db" } }, Path.Combine(dir, "out.db")).merge() < 0);
            // A saved .dsm file is refused as merge input.
            Assert.True(new MergeData(new List<string[]> { new[] { saved, "saved.dsm" } }, Path.Combine(dir, "out.db")).merge() < 0);
            // Loading a file that is no log yields no units rather than throwing.
            var (outdoor, indoor) = Load(foreign);
            Assert.Empty(outdoor.Concat<Frame>(indoor));
        }
    }
}

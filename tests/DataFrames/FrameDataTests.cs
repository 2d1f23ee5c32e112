using DataFrames;
using Xunit;

namespace LinkToolUv.Tests.DataFrames
{
    [Collection("DataFrames display settings")]
    public class FrameDataTests
    {
        [Fact]
        public void EquipmentTableOfAKnownTypeCodeElseTheFirstRow()
        {
            ModelDefClass shrm = ModelSeriesType.Info(14);
            Assert.Equal((14, 2, true, true, true), (shrm.typeCode, shrm.Comp_NUM, shrm.FourWay3, shrm.SV7, shrm.PMV6));

            Assert.Same(ModelSeriesType.Info(0), ModelSeriesType.Info(99));
            Assert.Same(ModelSeriesType.Info(0), ModelSeriesType.Info(null));
        }

        [Fact]
        public void TypeCodeOutsideTheSeriesRangeFallsBackToTheSeriesDefault()
        {
            var unit = new OutDoorUnitClass();
            OutDoorUnitClass.Region = "";
            OutDoorUnitClass.OrgLanguageJP = false;

            OutDoorUnitClass.modelType = ModelType.SmmsU;
            Assert.Equal((byte?)36, unit.CheckTypeCode(unit.TypeCode = 36));
            Assert.Equal((byte?)3, unit.CheckTypeCode(unit.TypeCode = 20));
            OutDoorUnitClass.Region = "NA";
            Assert.Equal((byte?)29, unit.CheckTypeCode(unit.TypeCode = 3));
            OutDoorUnitClass.modelType = ModelType.SmmsMini;
            Assert.Equal((byte?)130, unit.CheckTypeCode(unit.TypeCode = 3));
            OutDoorUnitClass.Region = "";
            Assert.Equal((byte?)129, unit.CheckTypeCode(unit.TypeCode = 3));
        }

        [Fact]
        public void DeepCloneCopiesFramesWithoutSharingArrays()
        {
            var unit = new OutDoorUnitClass { No = 1, CheckCode = new byte[] { 0x12, 0x34 } };
            var frames = new FrameList();
            frames.add(unit);

            var copy = frames.DeepClone();
            var copiedUnit = (OutDoorUnitClass)copy.Frames[0];
            copiedUnit.CheckCode[0] = 0;
            copiedUnit.No = 2;

            Assert.NotSame(unit, copiedUnit);
            Assert.Equal(new byte[] { 0x12, 0x34 }, unit.CheckCode);
            Assert.Equal(1, unit.No);
            Assert.Equal(0x34, ((OutDoorUnitClass)((Frame)unit).DeepClone()).CheckCode[1]);
        }
    }
}

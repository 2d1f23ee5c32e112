/*
 * Checks two model-table lookups. ModelSeriesType.Info returns the entry for a known type code,
 * and the same first-row object for an unknown or null code. CheckTypeCode maps a type code to one
 * valid for the static model type and region. Region and model type are statics, so the second
 * test sets them itself.
 */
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

            // Assert.Same: the fallback is the first-row object itself, not a copy.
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
            // Each assignment inside the call sets TypeCode and passes the same value. Under
            // SmmsU, 36 is kept and 20 falls back to 3.
            Assert.Equal((byte?)36, unit.CheckTypeCode(unit.TypeCode = 36));
            Assert.Equal((byte?)3, unit.CheckTypeCode(unit.TypeCode = 20));
            OutDoorUnitClass.Region = "NA";
            // The same code maps differently with region "NA" and with SmmsMini: 29, 130, and 129
            // without the region.
            Assert.Equal((byte?)29, unit.CheckTypeCode(unit.TypeCode = 3));
            OutDoorUnitClass.modelType = ModelType.SmmsMini;
            Assert.Equal((byte?)130, unit.CheckTypeCode(unit.TypeCode = 3));
            OutDoorUnitClass.Region = "";
            Assert.Equal((byte?)129, unit.CheckTypeCode(unit.TypeCode = 3));
        }
    }
}

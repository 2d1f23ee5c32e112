/*
 * Checks UnitStatusClass, which holds one record of unit data. Set stores a copy under the unit's
 * No, so one object reused for several units does not overwrite them. Get returns the stored
 * object, and counts and HP totals are taken from the valid units. DeepClone makes a record that
 * shares no units or arrays with the original.
 */
using DataFrames;
using Xunit;

namespace LinkToolUv.Tests.LinkToolUv
{
    // 008 SystemConfigPage_*: one UnitStatusClass per record (5 outdoor, 128 indoor units), filled from a log or the .xlsx import.
    [Collection("DataFrames display settings")]
    public class UnitStatusClassTests
    {
        [Fact]
        public void StoresACopyOfEachUnitUnderItsNumber()
        {
            OutDoorUnitClass.Region = "";
            var status = new UnitStatusClass();
            // the .xlsx import fills one OutDoorUnitClass and sets it for every unit in turn
            var unit = new OutDoorUnitClass();
            foreach (int no in new[] { 1, 2 })
            {
                unit.No = no;
                unit.IsValid = true;
                unit.Hp = no * 8;
                // The same object goes in twice with a different No each time; both units stay
                // distinct.
                status.OutDoorData_set(unit);
            }

            Assert.Equal((1, 8), (status.OutDoorData_get(1).No.Value, status.OutDoorData_get(1).Hp.Value));
            Assert.Equal((2, 16), (status.OutDoorData_get(2).No.Value, status.OutDoorData_get(2).Hp.Value));
            // A slot never set holds an invalid unit, not null.
            Assert.Equal(false, status.OutDoorData[3].IsValid);
            Assert.Equal(2, status.OutDoorCount);
            // 8 + 16 = 24.
            Assert.Equal("24", status.OutTotalHP_strval);

            // updateUnitDataSet changes the stored unit through get
            status.OutDoorData_get(2).IsValid = false;
            // Invalidating unit 2 through get drops it from both the count and the total.
            Assert.Equal((1, "8"), (status.OutDoorCount, status.OutTotalHP_strval));
        }

        [Fact]
        public void IndoorTotalsCountValidAndRunningUnits()
        {
            InDoorUnitClass.Region = "";
            var status = new UnitStatusClass();
            status.InDoorData_set(new InDoorUnitClass { No = 1, IsValid = true, Hp = 3, Run = 1 });
            status.InDoorData_set(new InDoorUnitClass { No = 128, IsValid = true, Hp = 5, Run = 0 });

            // Both units are valid, but only the one with Run = 1 counts as active.
            Assert.Equal(1, status.ActiveInDoorCount);
            // The total equals the sum of the two units' HP texts.
            Assert.Equal(double.Parse(status.InDoorData_get(1).HP) + double.Parse(status.InDoorData_get(128).HP), double.Parse(status.InTotalHP));
            Assert.Equal(false, status.InDoorData_get(64).IsValid);
        }

        [Fact]
        public void NextRecordIsAnIndependentCopy()
        {
            var status = new UnitStatusClass { Time = new System.DateTime(2020, 2, 25, 13, 0, 0) };
            status.OutDoorData_set(new OutDoorUnitClass { No = 1, IsValid = true, CheckCode = new byte[] { 1, 2 } });

            UnitStatusClass next = status.DeepClone();
            // Changing the clone's CheckCode array leaves the original untouched, so arrays are
            // copied too.
            next.OutDoorData_get(1).CheckCode[0] = 9;
            next.InDoorData_get(5).IsValid = true;

            Assert.Equal(status.Time, next.Time);
            Assert.Equal(1, status.OutDoorData_get(1).CheckCode[0]);
            Assert.Equal(false, status.InDoorData_get(5).IsValid);
        }
    }
}

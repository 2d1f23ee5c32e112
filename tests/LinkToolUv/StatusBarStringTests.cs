using System.Collections.Generic;
using DataFrames;
using Xunit;

namespace LinkToolUv.Tests.LinkToolUv
{
    // 008 SystemConfigPage_*.TimeSlider_Changed: the status bar shows the drive mode of the system's first connected outdoor unit.
    [Collection("DataFrames display settings")]
    public class StatusBarStringTests
    {
        [Fact]
        public void DriveModeIsTheFirstConnectedOutdoorUnitsMode()
        {
            OutDoorUnitClass.Culture = "en";
            var units = new List<OutDoorUnitClass>
            {
                new OutDoorUnitClass { No = 1, IsValid = false, DriveMode = 0x84 },
                new OutDoorUnitClass { No = 2, IsValid = true, DriveMode = 0x88 },
                new OutDoorUnitClass { No = 3, IsValid = true, DriveMode = 0x00 },
            };

            Assert.Equal("Heating", StatusBarString.DriveModeString(units, ModelType.SMMS_U));
            units[1].IsValid = false;
            Assert.Equal("Stop", StatusBarString.DriveModeString(units, ModelType.SMMS_INF));
            units[2].IsValid = false;
            Assert.Equal("", StatusBarString.DriveModeString(units, ModelType.SMMS_MINI));
        }
    }
}

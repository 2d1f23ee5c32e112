/*
 * Checks StatusBarString.DriveModeString. It reads the drive mode of the first valid outdoor unit
 * in the list. SMMS_U shows the plain mode, while SHRM_A and SHRM_U show a "main" mode, and when
 * no unit is valid the result is empty.
 */
using System.Collections.Generic;
using System.Globalization;
using DataFrames;
using Xunit;

namespace LinkToolUv.Tests.LinkToolUv
{
    // 008 SystemConfigPage_*.TimeSlider_Changed: the main window's status bar shows the system's drive mode for the shown record.
    [Collection("DataFrames display settings")]
    public class StatusBarStringTests
    {
        [Fact]
        public void DriveModeIsTheFirstValidOutdoorUnitsAndHeatRecoveryShowsItsMainMode()
        {
            OutDoorUnitClass.Culture = "en";
            // The invariant culture selects the neutral English resources.
            Properties.Resources.Culture = CultureInfo.InvariantCulture;
            var units = new List<OutDoorUnitClass>
            {
                new OutDoorUnitClass { No = 1, IsValid = false, DriveMode = 0x88 },
                new OutDoorUnitClass { No = 2, IsValid = true, DriveMode = 0x84, FlexMode = 2 },
            };

            Assert.Equal("Cooling", StatusBarString.DriveModeString(units, ModelType.SMMS_U));
            Assert.Equal("Cooling main", StatusBarString.DriveModeString(units, ModelType.SHRM_A));
            // 0x84 shows as cooling and 0x88 as heating main; 0x00 shows as Stop.
            units[1].DriveMode = 0x88;
            Assert.Equal("Heating main", StatusBarString.DriveModeString(units, ModelType.SHRM_U));
            units[1].DriveMode = 0x00;
            Assert.Equal("Stop", StatusBarString.DriveModeString(units, ModelType.SHRM_U));
            units[1].IsValid = false;
            Assert.Equal("", StatusBarString.DriveModeString(units, ModelType.SHRM_U));
            // Restores "ja" for the other tests in the collection; this runs only if every assert
            // above passed.
            OutDoorUnitClass.Culture = "ja";
        }
    }
}

/*
 * Checks how outdoor and indoor units turn raw values into display text under the static language,
 * unit and region settings. Use sets these statics on both classes, together with the resource
 * culture, and each test reads the same unit object under several settings in turn. The
 * constructor resets culture, model type and the language flag, because these statics persist
 * across tests in the collection.
 */
using System.Globalization;
using DataFrames;
using Xunit;

namespace LinkToolUv.Tests.DataFrames
{
    /// <summary>
    /// The display settings are statics of the unit classes: these tests run one after another.
    /// </summary>
    [Collection("DataFrames display settings")]
    public class UnitDisplayTests
    {
        public UnitDisplayTests()
        {
            // Invariant culture keeps "." as the decimal separator in the expected strings.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            OutDoorUnitClass.modelType = ModelType.SmmsU;
            OutDoorUnitClass.OrgLanguageJP = false;
        }

        // 008 MainLinkToolUvWindow: LanguageChange, C_Change_Click, P_Change_Click, CapaWeight_Change_Click.
        private static void Use(string language, TemperatureUnit temperature, PresureureUnit pressure, CapacityWeightUnit capacity, string region)
        {
            ResourceService.Current.ChangeCulture(language);
            OutDoorUnitClass.Culture = InDoorUnitClass.Culture = language;
            OutDoorUnitClass.temperatureUnit = InDoorUnitClass.temperatureUnit = temperature;
            OutDoorUnitClass.presureureUnit = InDoorUnitClass.presureureUnit = pressure;
            OutDoorUnitClass.capacityWeightUnit = InDoorUnitClass.capacityWeightUnit = capacity;
            OutDoorUnitClass.Region = InDoorUnitClass.Region = region;
        }

        [Fact]
        public void OutdoorUnitIsShownInEachUnitSystemAndLanguage()
        {
            var unit = new OutDoorUnitClass { IsValid = true, No = 1, TypeCode = 3, Hp = 8, Pd = 50, Td1 = 100, NoticeCode = new byte[] { 0x45, 0, 0, 0, 0 } };
            // Only the first notice byte is set; the four zero bytes show as "---".
            Assert.Equal(("105", "105 / --- / --- / --- / ---"), (unit.NOTICE_CODE, unit.NOTICE_CODE_full));

            Use("ja", TemperatureUnit.CELCIUS, PresureureUnit.KGPCM2G, CapacityWeightUnit.Ton, "");
            // Raw Pd 50 shows as "5.0" in kg/cm²G and raw Td1 100 as "26.0" in Celsius.
            Assert.Equal(("1", "5.0", "26.0", "8", "馬力"), (unit.NO, unit.PD_strval, unit.TD1_strval, unit.HP, unit.C_OutUnit_SYSHP_Name));
            Assert.Equal("base_code3_stop.png", unit.C_BASE_Image);

            Use("en", TemperatureUnit.FAHLENHEIT, PresureureUnit.MPA, CapacityWeightUnit.Ton, "");
            // The same raw values in other units: 26.0 °C becomes 78.8 °F (26 × 1.8 + 32).
            Assert.Equal(("0.49", "78.8", "8", "HP"), (unit.PD_strval, unit.TD1_strval, unit.HP, unit.C_OutUnit_SYSHP_Name));

            Use("en", TemperatureUnit.CELCIUS, PresureureUnit.PSI, CapacityWeightUnit.Ton, "NA");
            // Region "NA" shows capacity in tons, so the same Hp 8 shows as "6".
            Assert.Equal(("71.1", "6", "Ton"), (unit.PD_strval, unit.HP, unit.C_OutUnit_SYSHP_Name));

            Use("en", TemperatureUnit.CELCIUS, PresureureUnit.PSI, CapacityWeightUnit.kBtu, "NA");
            // In kBtu, 6 tons shows as 72, that is 6 × 12.
            Assert.Equal(("72", "kBtu"), (unit.HP, unit.C_OutUnit_SYSHP_Name));
        }

        [Fact]
        public void IndoorUnitIsShownInEachUnitSystemAndLanguage()
        {
            // Raw set point 101 shows as "15.5" in Celsius and "59" in Fahrenheit. Hp 15 shows as
            // "4.0", as 3 tons, and as 36 kBtu.
            var unit = new InDoorUnitClass { IsValid = true, Hp = 15, RealRun = 2, RCSetPoint = 101 };

            Use("ja", TemperatureUnit.CELCIUS, PresureureUnit.KGPCM2G, CapacityWeightUnit.Ton, "");
            Assert.Equal(("15.5", "4.0", "冷房"), (unit.RC_SET_POINT, unit.HP, unit.REAL_RUN));

            Use("en", TemperatureUnit.FAHLENHEIT, PresureureUnit.MPA, CapacityWeightUnit.Ton, "NA");
            Assert.Equal(("59", "3", "Cool"), (unit.RC_SET_POINT, unit.HP, unit.REAL_RUN));

            Use("en", TemperatureUnit.FAHLENHEIT, PresureureUnit.MPA, CapacityWeightUnit.kBtu, "NA");
            Assert.Equal("36", unit.HP);
        }

        [Fact]
        public void SensorLimitsShowTheirTextInTheChosenLanguage()
        {
            var unit = new OutDoorUnitClass { TypeCode = 3 };
            string[] Limits()
            {
                var texts = new string[4];
                int i = 0;
                // Raw 0 and 255 mean no sensor and a sensor error. Raw 1 and 254 are the range
                // ends and show as "or below" and "or above" text.
                foreach (double raw in new double[] { 0, 255, 1, 254 })
                {
                    unit.Pd = raw;
                    texts[i++] = unit.PD_strval;
                }
                return texts;
            }

            Use("ja", TemperatureUnit.CELCIUS, PresureureUnit.KGPCM2G, CapacityWeightUnit.Ton, "");
            Assert.Equal(new[] { "センサなし", "センサ異常", "0.1以下", "58.0以上" }, Limits());

            Use("en", TemperatureUnit.CELCIUS, PresureureUnit.KGPCM2G, CapacityWeightUnit.Ton, "");
            Assert.Equal(new[] { "No Sensor", "Sensor Error", "0.1 or below", "58.0 or above" }, Limits());
        }
    }
}

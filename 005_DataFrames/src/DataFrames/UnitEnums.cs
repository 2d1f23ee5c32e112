/*
 * Numbers the display units and model series from 0 upward. The Pascal-case ModelType members are
 * aliases with the same values as the upper-case ones, so SmmsU == SMMS_U and either name gives
 * the same number.
 */
namespace DataFrames
{
    /// <summary>
    /// 温度表示の単位系（摂氏／華氏）
    /// </summary>
    public enum TemperatureUnit
    {
        CELCIUS = 0,
        FAHLENHEIT = 1,
    }

    /// <summary>
    /// 圧力表示の単位系（MPa／kg/cm2G／psi）
    /// </summary>
    public enum PresureureUnit
    {
        MPA = 0,
        KGPCM2G = 1,
        PSI = 2,
    }

    /// <summary>
    /// 能力表示の単位（Ton／kBtu）
    /// </summary>
    public enum CapacityWeightUnit
    {
        Ton = 0,
        kBtu = 1,
    }

    /// <summary>
    /// 機種シリーズ（MainLinkToolUvWindow._ModelList のページ順）
    /// </summary>
    public enum ModelType
    {
        SMMS_U = 0,
        SMMS_INF = 1,
        SHRM_A = 2,
        SMMS_MINI = 3,
        SHRM_U = 4,
        UNKNOWN = 5,

        SmmsU = SMMS_U,
        SmmsInf = SMMS_INF,
        ShrmA = SHRM_A,
        SmmsMini = SMMS_MINI,
        ShrmU = SHRM_U,
    }
}

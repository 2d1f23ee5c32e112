/*
 * Lists the registration regions; Africa, declared first, is the zero value a new field of this
 * type gets.
 */
namespace ServiceTool.WebActivation.Models
{
    /// <summary>登録地域 (リソース EnumItem_Region_*)</summary>
    public enum Region
    {
        Africa,
        China,
        Europe,
        Global,
        India,
        Japan,
        MiddleEast,
        NorthAmerica,
    }
}

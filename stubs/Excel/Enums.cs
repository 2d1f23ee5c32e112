// Replacement for Microsoft.Office.Interop.Excel (not served by any registry; see README): the enums that
// LinkToolUv's ExcelIf names. Only their names are used here, so their values are plain ordinals.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlBordersIndex
    {
        /// <summary>
        /// 0 here, but 8 in Excel's enum.
        /// </summary>
        xlEdgeTop,
        xlInsideHorizontal,
        xlEdgeBottom,
        xlEdgeLeft,
        xlInsideVertical,
        xlEdgeRight,
        xlDiagonalDown,
        xlDiagonalUp,
    }

    public enum XlLineStyle
    {
        xlContinuous,
        xlDash,
        xlDashDot,
        xlDashDotDot,
        xlDot,
        xlDouble,
        xlSlantDashDot,
    }

    public enum XlBorderWeight
    {
        xlHairline,
        xlThin,
        xlMedium,
        xlThick,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange,
    }

    public enum XlSearchDirection
    {
        xlNext,
    }
}

/*
 * Makes one data grid's columns follow another's widths through one-way bindings to each source
 * column's ActualWidth, pairing columns by index.
 */
using System.Windows.Controls;
using System.Windows.Data;

namespace LinkToolUv
{
    /// <summary>
    /// データグリッドの列幅を別のデータグリッドに合わせます。
    /// </summary>
    public static class DataGridWidth
    {
        /// <summary>
        /// target の各列の幅を source の同じ位置の列の実際の幅に結び付けます。
        /// </summary>
        public static void BindDataGridColumnsWidth(DataGrid source, DataGrid target)
        {
            // Only indices present in both grids are bound; extra columns in either grid keep
            // their own widths.
            for (int i = 0; i < source.Columns.Count && i < target.Columns.Count; i++)
            {
                BindingOperations.SetBinding(target.Columns[i], DataGridColumn.WidthProperty,
                    new Binding("ActualWidth") { Source = source.Columns[i], Mode = BindingMode.OneWay });
            }
        }
    }
}

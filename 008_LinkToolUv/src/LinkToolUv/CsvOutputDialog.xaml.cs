/*
 * Exports every snapshot in the system configuration page's UnitDataSet to a CSV file: the user
 * picks a path and outdoor or indoor units, the columns are found by reflection, and each valid
 * unit in each snapshot becomes one row. All lines are built in memory and written in one call,
 * and the dialog closes with true only after the write succeeds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// CsvOutputDialog.xaml の相互作用ロジック
    /// 参照中のデータ (ユニット状態の履歴) を、室外機または室内機ごとの表示値で CSV に出力する。
    /// 1 行が 1 時刻の 1 台で、列は時刻・番号と表示値 (*_strval) 。
    /// </summary>
    public partial class CsvOutputDialog : Window
    {
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        public CsvOutputDialog()
        {
            InitializeComponent();
        }

        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "CSV (*.csv)|*.csv",
                DefaultExt = ".csv",
                InitialDirectory = m_cmnInfo.InitialPath
            };
            if (dialog.ShowDialog(this) == true)
            {
                FileNameTextBox.Text = dialog.FileName;
            }
        }

        private void OK_button_Click(object sender, RoutedEventArgs e)
        {
            // An empty path or no open configuration page shows an error and writes nothing.
            if (string.IsNullOrWhiteSpace(FileNameTextBox.Text) || null == m_cmnInfo._SystemConfigPage)
            {
                MessageBox.Show(Properties.Resources.MsgBox_Error, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            bool outDoor = (OutDoorRadio.IsChecked == true);
            Type unitType = outDoor ? typeof(OutDoorUnitClass) : typeof(InDoorUnitClass);
            // Columns are public string properties ending in _strval, excluding indexers; the
            // header and the rows use this one list, so they stay in the same order.
            List<PropertyInfo> columns = unitType.GetProperties()
                .Where(p => p.PropertyType == typeof(string) && p.Name.EndsWith("_strval") && p.GetIndexParameters().Length == 0)
                .ToList();

            var lines = new List<string> { string.Join(",", new[] { "Time", "No" }.Concat(columns.Select(p => p.Name))) };
            foreach (UnitStatusClass data in m_cmnInfo._SystemConfigPage.UnitDataSet)
            {
                // Outdoor rows come from OutDoorUnits, numbers 1–5; indoor rows read numbers 1–128
                // one by one; invalid placeholders are skipped in both.
                IEnumerable<object> units = outDoor
                    ? data.OutDoorUnits.Where(unit => unit.IsValid == true).Cast<object>()
                    : Enumerable.Range(1, UnitStatusClass.InDoorUnitMax).Select(no => data.InDoorData_get(no)).Where(unit => unit.IsValid == true);
                foreach (object unit in units)
                {
                    // No is read by reflection because the unit is handled as object here.
                    var values = new List<string> { data.Time.ToString("yyyy/MM/dd HH:mm:ss"), unitType.GetProperty("No").GetValue(unit)?.ToString() };
                    values.AddRange(columns.Select(p => ValueOf(p, unit)));
                    lines.Add(string.Join(",", values.Select(Quote)));
                }
            }

            try
            {
                // Encoding.UTF8 writes a byte order mark, and an existing file is overwritten.
                File.WriteAllLines(FileNameTextBox.Text, lines, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            DialogResult = true;
        }

        /// <summary>表示値 (値が無く読めないときは空)</summary>
        private static string ValueOf(PropertyInfo property, object unit)
        {
            try
            {
                // A getter that throws surfaces as TargetInvocationException through reflection,
                // which gives an empty field, as does a null value.
                return property.GetValue(unit) as string ?? "";
            }
            catch (TargetInvocationException)
            {
                return "";
            }
        }

        /// <summary>カンマ・引用符を含む値を引用符で囲む</summary>
        private static string Quote(string value)
        {
            value = value ?? "";
            // Fields with a comma, quote or line feed are wrapped and inner quotes doubled: a,b
            // becomes "a,b" and say"x" becomes "say""x""".
            return (value.IndexOfAny(new[] { ',', '"', '\n' }) < 0) ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}

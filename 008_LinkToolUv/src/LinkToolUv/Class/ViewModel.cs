/*
 * Holds the row collections for the selected outdoor and indoor unit details; DetailValues reads a
 * unit's values by reflection, and the _set methods merge matching kind and value lists into the
 * rows, touching only rows that differ.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

/// <summary>
/// メイン画面の詳細情報（室外機・室内機の項目と値）の表示内容です。
/// OutUnitInfo / InUnitInfo の DataContext になり、列は Kind と Value に結び付きます。
/// </summary>
public class ViewModel
{
    /// <summary>表の1行（項目と値）</summary>
    public class Info
    {
        public string Kind { get; set; }
        public string Value { get; set; }
    }

    /// <summary>選択中の室外機の詳細情報</summary>
    public ObservableCollection<Info> OutDoorInfo { get; } = new ObservableCollection<Info>();

    /// <summary>選択中の室内機の詳細情報</summary>
    public ObservableCollection<Info> InDoorInfo { get; } = new ObservableCollection<Info>();

    public void OutDoorInfo_set(List<string> kinds, List<string> values)
    {
        Update(OutDoorInfo, kinds, values);
    }

    public void InDoorInfo_set(List<string> kinds, List<string> values)
    {
        Update(InDoorInfo, kinds, values);
    }

    /// <summary>
    /// ユニットの詳細情報の値（ページの DetailInfomationKindSetting と同じ、名前が大文字のプロパティの順）
    /// </summary>
    public static List<string> DetailValues(object unit)
    {
        List<string> values = new List<string>();
        foreach (var property in unit.GetType().GetProperties())
        {
            // A name equal to its upper-case form is taken: "HP" is, while "DRIVE_MODE_All_strval"
            // and "Time" are not; values line up with kinds only if GetProperties returns them in
            // the order of the kind list.
            if (property.Name.ToUpper() == property.Name)
            {
                // Convert.ToString turns null into an empty string.
                values.Add(Convert.ToString(property.GetValue(unit)));
            }
        }
        return values;
    }

    /// <summary>変わった行だけを置き換えます（表のスクロール位置を保つため）。</summary>
    private static void Update(ObservableCollection<Info> rows, List<string> kinds, List<string> values)
    {
        for (int i = 0; i < kinds.Count; i++)
        {
            // Kinds without a matching value get an empty string.
            string value = (values != null && i < values.Count) ? values[i] : "";
            if (i >= rows.Count)
            {
                rows.Add(new Info() { Kind = kinds[i], Value = value });
            }
            else if (rows[i].Kind != kinds[i] || rows[i].Value != value)
            {
                // The whole row is replaced because Info raises no change notification; the
                // replace event makes the grid redraw that row only.
                rows[i] = new Info() { Kind = kinds[i], Value = value };
            }
        }
        // Extra trailing rows are removed, e.g. three rows and two kinds leave the first two.
        while (rows.Count > kinds.Count)
        {
            rows.RemoveAt(rows.Count - 1);
        }
    }
}

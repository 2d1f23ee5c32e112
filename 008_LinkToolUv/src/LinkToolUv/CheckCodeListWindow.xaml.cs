/*
 * Lists check-code events from the unit status snapshots held in UnitDataSet. The constructor
 * walks the snapshots in their stored order, outdoor units before indoor units within each, and
 * passes each valid unit to AddChange. AddChange keeps one dictionary of last-seen codes across
 * all snapshots and adds a row only when a unit's code differs from the last code seen for it and
 * is a fault code, so a fault lasting many snapshots appears once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// CheckCodeListWindow.xaml の相互作用ロジック
    /// 表示中のデータ (通信中・参照中のユニット状態) で発生した異常コードを、発生した時刻の順に一覧する
    /// </summary>
    public partial class CheckCodeListWindow : Window
    {
        /// <summary>
        /// Shared CmnInfo instance; its _SystemConfigPage supplies the snapshots.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        public CheckCodeListWindow()
        {
            InitializeComponent();

            var list = new List<CheckCodeItem>();
            // ユニットごとの直前の異常コード
            var lastCode = new Dictionary<string, string>();
            // Without a system configuration page the grid is bound to an empty list.
            if (null != m_cmnInfo._SystemConfigPage)
            {
                foreach (UnitStatusClass data in m_cmnInfo._SystemConfigPage.UnitDataSet)
                {
                    foreach (OutDoorUnitClass unit in data.OutDoorUnits)
                    {
                        // Invalid units are skipped and do not update lastCode, so a unit that
                        // drops out and returns with the same code is not listed again.
                        if (unit.IsValid == true)
                        {
                            AddChange(list, lastCode, data.Time, Properties.Resources.UI16_0001, unit.NO, unit.CHECK_CODE);
                        }
                    }
                    // Indoor numbers run from 1 through InDoorUnitMax inclusive.
                    for (int no = 1; no <= UnitStatusClass.InDoorUnitMax; no++)
                    {
                        InDoorUnitClass unit = data.InDoorData_get(no);
                        if (unit.IsValid == true)
                        {
                            AddChange(list, lastCode, data.Time, Properties.Resources.UI16_0011, unit.NO, unit.CHECK_CODE);
                        }
                    }
                }
            }
            CheckCodeDataGrid.ItemsSource = list;
        }

        /// <summary>ユニットの異常コードが変わって異常ありになったとき、一覧に加える</summary>
        private static void AddChange(List<CheckCodeItem> list, Dictionary<string, string> lastCode, DateTime time, string unitKind, string no, string code)
        {
            // The key joins the unit-kind label and number, so outdoor and indoor units with the
            // same number are tracked apart as long as the two labels differ.
            string key = unitKind + no;
            string previous;
            // Trace for one unit with codes "", "E1", "E1", "---", "E1": rows are added for the
            // second and fifth only, since the third matches the last code and the fourth is not a
            // fault.
            if (lastCode.TryGetValue(key, out previous) && previous == code)
            {
                return;
            }
            // The code is stored even when it is empty or "---", so a fault that clears and then
            // comes back is listed again.
            lastCode[key] = code;
            // Null, empty and "---" all count as no fault.
            if (!string.IsNullOrEmpty(code) && code != "---")
            {
                list.Add(new CheckCodeItem { Time = time, Unit = unitKind, No = no, CheckCode = code });
            }
        }

        /// <summary>一覧の 1 行</summary>
        public class CheckCodeItem
        {
            public DateTime Time { get; set; }
            public string Unit { get; set; }
            public string No { get; set; }
            public string CheckCode { get; set; }
        }
    }
}

/*
 * Holds one time-stamped snapshot of five outdoor and 128 indoor units, keyed by unit number. The
 * constructor fills every number with an invalid placeholder, the _set methods replace an entry
 * with a deep clone of the given unit, and the _get methods hand back the stored instance itself.
 * The count and total properties look only at units whose IsValid is true, so placeholders never
 * count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// ある時刻の全ユニットの状態（室外機5台・室内機128台）を保持します。
    /// </summary>
    public class UnitStatusClass
    {
        /// <summary>室外機の台数</summary>
        public const int OutDoorUnitMax = 5;

        /// <summary>室内機の台数</summary>
        public const int InDoorUnitMax = 128;

        /// <summary>データの時刻</summary>
        public DateTime Time { get; set; }

        /// <summary>室外機（キーは室外機番号 1～5）</summary>
        public Dictionary<int, OutDoorUnitClass> OutDoorData { get; } = new Dictionary<int, OutDoorUnitClass>();

        /// <summary>室内機（キーは室内機番号 1～128）</summary>
        private readonly Dictionary<int, InDoorUnitClass> InDoorData = new Dictionary<int, InDoorUnitClass>();

        /// <summary>
        /// Prefilling every key lets the getters and OutDoorUnits index numbers 1 to the maximum
        /// without a missing key; other numbers throw KeyNotFoundException.
        /// </summary>
        public UnitStatusClass()
        {
            // データが来るまでは無効なユニットとして持つ
            for (int no = 1; no <= OutDoorUnitMax; no++)
            {
                OutDoorData[no] = new OutDoorUnitClass() { No = no, IsValid = false };
            }
            for (int no = 1; no <= InDoorUnitMax; no++)
            {
                InDoorData[no] = new InDoorUnitClass() { No = no, IsValid = false };
            }
        }

        /// <summary>室外機の情報を取得します（保持しているインスタンスそのもの）。</summary>
        public OutDoorUnitClass OutDoorData_get(int unitNo)
        {
            // Changes made through the returned object change this snapshot.
            return OutDoorData[unitNo];
        }

        /// <summary>室外機の情報を、その室外機番号の位置に複製して格納します。</summary>
        public void OutDoorData_set(OutDoorUnitClass unit)
        {
            // Cloning keeps later changes to the caller's object out of the snapshot. The key is
            // unit.No, so a No outside 1–5 adds a new entry, which OutDoorUnits skips but
            // OutDoorCount and OutTotalHP_strval include.
            OutDoorData[(int)unit.No] = unit.DeepClone();
        }

        /// <summary>室内機の情報を取得します（保持しているインスタンスそのもの）。</summary>
        public InDoorUnitClass InDoorData_get(int unitNo)
        {
            return InDoorData[unitNo];
        }

        /// <summary>室内機の情報を、その室内機番号の位置に複製して格納します。</summary>
        public void InDoorData_set(InDoorUnitClass unit)
        {
            InDoorData[(int)unit.No] = unit.DeepClone();
        }

        /// <summary>室外機（番号順）</summary>
        public List<OutDoorUnitClass> OutDoorUnits
        {
            // Builds a new list in number order on each read, placeholders included.
            get { return Enumerable.Range(1, OutDoorUnitMax).Select(no => OutDoorData[no]).ToList(); }
        }

        /// <summary>有効な室外機の台数</summary>
        public int OutDoorCount
        {
            get { return OutDoorData.Values.Count(unit => unit.IsValid == true); }
        }

        /// <summary>室外機の合計能力（表示単位の文字列）</summary>
        public string OutTotalHP_strval
        {
            get { return SumOf(OutDoorData.Values.Where(unit => unit.IsValid == true).Select(unit => unit.HP)); }
        }

        /// <summary>接続室内機の合計能力（表示単位の文字列）</summary>
        public string InTotalHP
        {
            get { return SumOf(InDoorData.Values.Where(unit => unit.IsValid == true).Select(unit => unit.HP)); }
        }

        /// <summary>運転中の室内機の台数</summary>
        public int ActiveInDoorCount
        {
            get { return InDoorData.Values.Count(unit => unit.IsValid == true && unit.Run == 1); }
        }

        /// <summary>この時刻の状態の複製を作ります。</summary>
        public UnitStatusClass DeepClone()
        {
            return DeepCloneExtension.DeepClone(this);
        }

        private static string SumOf(IEnumerable<string> capacities)
        {
            // Each string is parsed with the current culture and unparsable or null ones are
            // skipped: with a period decimal separator, "8", "10.5" and "" give 18.5, returned as
            // "18.5"; no units give "0".
            double total = 0;
            foreach (string capacity in capacities)
            {
                double value;
                if (double.TryParse(capacity, out value))
                {
                    total += value;
                }
            }
            return total.ToString();
        }
    }
}

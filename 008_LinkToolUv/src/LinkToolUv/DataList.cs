/*
 * Holds the data for one numbered unit: its check box, its label, a graph name, and three short
 * lists of line, value and status names. Each list is built from up to three constructor
 * arguments.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace LinkToolUv
{
    public class DataList
    {
        public int UnitNum;
        public System.Windows.Controls.CheckBox OduCheckBox;
        public System.Windows.Controls.Label OduLabel;
        public string Graph_Name;
        public List<string> Line_Name;
        public List<string> Val_Name;
        public List<string> Sta_Name;

        /// <summary>
        /// The first name of each kind is always added, even when it is null. The second and third
        /// are added only when non-null, so each list has one to three entries and later names move
        /// up. For example, line names ("A", null, "C") give Line_Name = ["A", "C"], with "C" at
        /// index 1.
        /// </summary>
        public DataList(int _UnitNum, System.Windows.Controls.CheckBox _CheckBox, System.Windows.Controls.Label _OduLabel, string _Graph_Name, string Line_Name1, string Line_Name2, string Line_Name3, string Val_Name1, string Val_Name2, string Val_Name3, string Sta_Name1, string Sta_Name2, string Sta_Name3)
        {
            UnitNum = _UnitNum;
            OduCheckBox = _CheckBox;
            OduLabel = _OduLabel;
            Graph_Name = _Graph_Name;
            Line_Name = new List<string>();
            Val_Name = new List<string>();
            Sta_Name = new List<string>();
            Line_Name.Add(Line_Name1);
            if (Line_Name2 != null)
            {
                Line_Name.Add(Line_Name2);
            }
            if (Line_Name3 != null)
            {
                Line_Name.Add(Line_Name3);
            }

            Val_Name.Add(Val_Name1);
            if(Val_Name2!=null)
            {
                Val_Name.Add(Val_Name2);
            }
            if(Val_Name3!=null)
            {
                Val_Name.Add(Val_Name3);
            }

            Sta_Name.Add(Sta_Name1);
            if (Sta_Name2 != null)
            {
                Sta_Name.Add(Sta_Name2);
            }
            if (Sta_Name3 != null)
            {
                Sta_Name.Add(Sta_Name3);
            }
        }
    }
}

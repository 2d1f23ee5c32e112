/*
 * Lets the user pick up to nine outdoor-unit data items, in the order they are clicked, and then
 * opens the outdoor graph window. The constructor maps the XAML controls onto the interface
 * properties and builds OduDataList, which pairs each checkbox with a label showing its selection
 * number. Check_Count is shared by the click handlers: it counts the ticked boxes and also
 * supplies the next number to show. OK_Button_Click turns that numbering into the Graph_Name and
 * Line_Name slot lists before it creates the graph window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace LinkToolUv
{
	/// <summary>
	/// OutDoorDataWindow_smms_mini.xaml の相互作用ロジック
	/// </summary>
	public partial class OutDoorDataWindow_smms_mini : Window, IOutDoorDataWindow
	{
		/// <summary>
		/// Number of boxes ticked right now; a newly ticked box is shown this value after the
		/// increment, so the shown numbers run 1..Check_Count with no gaps.
		/// </summary>
		public int Check_Count { get; set; }
        /// <summary>
        /// Shared singleton; its _SystemConfigPage unit data decides which checkboxes may be
        /// enabled, and it receives the graph window that is created.
        /// </summary>
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();  //instance of CmnInfo
		/// <summary>
		/// The interface properties start as fresh controls, and InitializeInterface replaces only
		/// some of them with the real XAML controls; the T1 to T4 sets and several C_ properties
		/// stay as unattached placeholders.
		/// </summary>
		public Button OK_BTN { get; set; } = new Button();
        public Label C_ELEMENT { get; set; } = new Label();
        public Label C_COMP_LABEL { get; set; } = new Label();
		public Label C_PDPS_LABEL { get; set; } = new Label();
		public Label C_TD_LABEL { get; set; } = new Label();
		public Label C_TS_LABEL { get; set; } = new Label();
		public Label C_TK_LABEL { get; set; } = new Label();
		public Label C_TE_LABEL { get; set; } = new Label();
		public Label C_TL_LABEL { get; set; } = new Label();
		public Label C_TG_LABEL { get; set; } = new Label();
		public Label C_PMV1_LABEL { get; set; } = new Label();
		public Label C_PMV234_LABEL { get; set; } = new Label();
		public Label C_TO_LABEL { get; set; } = new Label();
		public Label C_4WAYSV_LABEL { get; set; } = new Label();
		public Label C_SV4X_LABEL { get; set; } = new Label();
		public Label C_FAN_LABEL { get; set; } = new Label();
		public Label C_ESTIMATED_CAPACITY_LABEL { get; set; } = new Label();
		public Label C_EER_LABEL { get; set; } = new Label();
		public Label C_IN_LABEL { get; set; } = new Label();
		public CheckBox C_COMP_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_PDPS_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_TD_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_TS_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_TK_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_TE_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_TL_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_TG_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_PMV1_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_PMV234_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_TO_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_4WAYSV_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_SV4X_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_FAN_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_ESTIMATED_CAPACITY_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_EER_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox C_IN_CHECKBOX { get; set; } = new CheckBox();
		public Label T1_ELEMENT { get; set; } = new Label();
		public Label T1_COMP_LABEL { get; set; } = new Label();
		public Label T1_PDPS_LABEL { get; set; } = new Label();
		public Label T1_TD_LABEL { get; set; } = new Label();
		public Label T1_TS_LABEL { get; set; } = new Label();
		public Label T1_TK_LABEL { get; set; } = new Label();
		public Label T1_TE_LABEL { get; set; } = new Label();
		public Label T1_TL_LABEL { get; set; } = new Label();
		public Label T1_TG_LABEL { get; set; } = new Label();
		public Label T1_PMV1_LABEL { get; set; } = new Label();
		public Label T1_PMV234_LABEL { get; set; } = new Label();
		public Label T1_TO_LABEL { get; set; } = new Label();
		public Label T1_4WAYSV_LABEL { get; set; } = new Label();
		public Label T1_SV4X_LABEL { get; set; } = new Label();
		public Label T1_FAN_LABEL { get; set; } = new Label();
		public Label T1_IN_LABEL { get; set; } = new Label();
		public CheckBox T1_COMP_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_PDPS_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_TD_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_TS_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_TK_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_TE_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_TL_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_TG_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_PMV1_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_PMV234_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_TO_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_4WAYSV_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_SV4X_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_FAN_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T1_IN_CHECKBOX { get; set; } = new CheckBox();
		public Label T2_ELEMENT { get; set; } = new Label();
		public Label T2_COMP_LABEL { get; set; } = new Label();
		public Label T2_PDPS_LABEL { get; set; } = new Label();
		public Label T2_TD_LABEL { get; set; } = new Label();
		public Label T2_TS_LABEL { get; set; } = new Label();
		public Label T2_TK_LABEL { get; set; } = new Label();
		public Label T2_TE_LABEL { get; set; } = new Label();
		public Label T2_TL_LABEL { get; set; } = new Label();
		public Label T2_TG_LABEL { get; set; } = new Label();
		public Label T2_PMV1_LABEL { get; set; } = new Label();
		public Label T2_PMV234_LABEL { get; set; } = new Label();
		public Label T2_TO_LABEL { get; set; } = new Label();
		public Label T2_4WAYSV_LABEL { get; set; } = new Label();
		public Label T2_SV4X_LABEL { get; set; } = new Label();
		public Label T2_FAN_LABEL { get; set; } = new Label();
		public Label T2_IN_LABEL { get; set; } = new Label();
		public CheckBox T2_COMP_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_PDPS_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_TD_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_TS_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_TK_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_TE_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_TL_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_TG_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_PMV1_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_PMV234_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_TO_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_4WAYSV_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_SV4X_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_FAN_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T2_IN_CHECKBOX { get; set; } = new CheckBox();
		public Label T3_ELEMENT { get; set; } = new Label();
		public Label T3_COMP_LABEL { get; set; } = new Label();
		public Label T3_PDPS_LABEL { get; set; } = new Label();
		public Label T3_TD_LABEL { get; set; } = new Label();
		public Label T3_TS_LABEL { get; set; } = new Label();
		public Label T3_TK_LABEL { get; set; } = new Label();
		public Label T3_TE_LABEL { get; set; } = new Label();
		public Label T3_TL_LABEL { get; set; } = new Label();
		public Label T3_TG_LABEL { get; set; } = new Label();
		public Label T3_PMV1_LABEL { get; set; } = new Label();
		public Label T3_PMV234_LABEL { get; set; } = new Label();
		public Label T3_TO_LABEL { get; set; } = new Label();
		public Label T3_4WAYSV_LABEL { get; set; } = new Label();
		public Label T3_SV4X_LABEL { get; set; } = new Label();
		public Label T3_FAN_LABEL { get; set; } = new Label();
		public Label T3_IN_LABEL { get; set; } = new Label();
		public CheckBox T3_COMP_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_PDPS_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_TD_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_TS_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_TK_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_TE_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_TL_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_TG_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_PMV1_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_PMV234_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_TO_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_4WAYSV_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_SV4X_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_FAN_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T3_IN_CHECKBOX { get; set; } = new CheckBox();
		public Label T4_ELEMENT { get; set; } = new Label();
		public Label T4_COMP_LABEL { get; set; } = new Label();
		public Label T4_PDPS_LABEL { get; set; } = new Label();
		public Label T4_TD_LABEL { get; set; } = new Label();
		public Label T4_TS_LABEL { get; set; } = new Label();
		public Label T4_TK_LABEL { get; set; } = new Label();
		public Label T4_TE_LABEL { get; set; } = new Label();
		public Label T4_TL_LABEL { get; set; } = new Label();
		public Label T4_TG_LABEL { get; set; } = new Label();
		public Label T4_PMV1_LABEL { get; set; } = new Label();
		public Label T4_PMV234_LABEL { get; set; } = new Label();
		public Label T4_TO_LABEL { get; set; } = new Label();
		public Label T4_4WAYSV_LABEL { get; set; } = new Label();
		public Label T4_SV4X_LABEL { get; set; } = new Label();
		public Label T4_FAN_LABEL { get; set; } = new Label();
		public Label T4_IN_LABEL { get; set; } = new Label();
		public CheckBox T4_COMP_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_PDPS_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_TD_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_TS_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_TK_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_TE_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_TL_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_TG_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_PMV1_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_PMV234_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_TO_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_4WAYSV_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_SV4X_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_FAN_CHECKBOX { get; set; } = new CheckBox();
		public CheckBox T4_IN_CHECKBOX { get; set; } = new CheckBox();
		/// <summary>
		/// Upper limit on simultaneous selections, and also the number of slots that
		/// OK_Button_Click always allocates in Graph_Name and Line_Name.
		/// </summary>
		public int Max_Check_Count { get; } = 9;
		/// <summary>
		/// While true, ticking a box enables OK; OK_Button_Click clears it before opening the
		/// graph, so OK is not re-enabled by later ticks.
		/// </summary>
		public bool f_OutDoorGraph { get; set; } = true;
		/// <summary>
		/// Each entry ties one checkbox to its order label and a unit number; only the center (C_)
		/// controls are registered, all with unit number 1.
		/// </summary>
		public List<DataList> OduDataList { get; set; } = new List<DataList>();
		/// <summary>
		/// Filled by OK_Button_Click: slot i holds the title for the item the user numbered i+1,
		/// and unused slots hold "NoData".
		/// </summary>
		public List<string> Graph_Name { get; set; } = new List<string>();
		/// <summary>
		/// Parallel to Graph_Name: each slot is a list of three line names, padded with "NoData"
		/// where the selected item supplies fewer.
		/// </summary>
		public List<List<string>> Line_Name { get; set; } = new List<List<string>>();
        public OutDoorDataWindow_smms_mini()
		{
			// InitializeComponent must run first, because the XAML-named fields that
			// InitializeInterface and the DataList entries use are null until it has run.
			this.InitializeComponent();
			InitializeInterface();
			// Each entry gets unit number 1, its checkbox and label, a prefix and up to three
			// caption, name and string-value keys, with null for the positions it does not use.
			this.OduDataList.Add(new DataList(1, C_Comp_CheckBox, C_Comp_Label, "センター:", "Comp", null, null, "Cmp1", null, null, "CMP1_strval", null, null));
			this.OduDataList.Add(new DataList(1, C_PDPS_CheckBox, C_PDPS_Label, "センター:", "PD", "PS", null, "Pd", "Ps", null, "PD_strval", "PS_strval", null));
			this.OduDataList.Add(new DataList(1, C_TD_CheckBox, C_TD_Label, "センター:", "TD", null, null, "Td1", null, null, "TD1_strval", null, null));
			this.OduDataList.Add(new DataList(1, C_TS_CheckBox, C_TS_Label, "センター:", "TS1", null, null, "Ts1", null, null, "TS1_strval", null, null));
			this.OduDataList.Add(new DataList(1, C_TE_CheckBox, C_TE_Label, "センター:", "TE", null, null, "Te1", null, null, "TE1_strval", null, null));
			this.OduDataList.Add(new DataList(1, C_TL_CheckBox, C_TL_Label, "センター:", "TL1", null, null, "Tl1", null, null, "TL1_strval", null, null));
			this.OduDataList.Add(new DataList(1, C_PMV1_CheckBox, C_PMV1_Label, "センター:", "PMV1", null, null, "Pmv1", null, null, "PMV1_strval", null, null));
			this.OduDataList.Add(new DataList(1, C_TO_CheckBox, C_TO_Label, "センター:", "TO", null, null, "To", null, null, "TO_strval", null, null));
			this.OduDataList.Add(new DataList(1, C_4waySV_CheckBox, C_4waySV_Label, "センター:", "四方弁", "SV4", null, "FourWay", "Sv41", null, "FOURWAY_strval", "SV41_strval", null));
			this.OduDataList.Add(new DataList(1, C_SV26_CheckBox, C_SV26_Label, "センター:", "SV2", "SV6", null, "Sv2", "Sv6", null, "SV2_strval", "SV6_strval", null));
			this.OduDataList.Add(new DataList(1, C_Fan_CheckBox, C_Fan_Label, "センター:", "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null, "Fan", null, null, "FAN_strval", null, null));
			this.OduDataList.Add(new DataList(1, C_In_CheckBox, C_In_Label, "センター:", "室内指令", null, null, "TotalReqCapa_val", null, null, "TotalReqCapa_strval", null, null));
			// Runs only after the list is complete, because it walks OduDataList to disable items
			// whose unit is not valid.
			CheckOutdoorExist();
		}
		/// <summary>
		/// Disables every unit-1 checkbox when outdoor unit 1 in the last UnitDataSet entry is not
		/// valid, and greys the center grid to show that.
		/// </summary>
		private void CheckOutdoorExist()
        {
			int i;
			foreach (DataList d in OduDataList)
			{
				// Always reads the last UnitDataSet entry, so only the most recently added
				// configuration decides availability.
				i = m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1;
				if (d.UnitNum == 1)
				{
					// "!= true" also treats a null IsValid, if the property is nullable, as
					// invalid.
					if (m_cmnInfo._SystemConfigPage.UnitDataSet[i].OutDoorData_get(1).IsValid != true)
					{
						d.OduCheckBox.IsEnabled = false;
						// Set inside the loop, but since every entry checks the same unit, the
						// entries are either all disabled or all left alone, and the grid turns
						// grey once or not at all.
						this.CenterGrid.Background = new SolidColorBrush(Color.FromArgb(255, 229, 229, 229));
					}
				}
			}
		}
		/// <summary>
		/// Updates Check_Count and the other labels for one click and returns the number for the
		/// clicked box's label: the new count when it is ticked, or 0 when it is cleared. "label"
		/// is the clicked box's current label content and must parse as an integer when the box is
		/// being cleared.
		/// </summary>
		private int CheckBox_CountChange(bool? check, object label)
        {
			int num = 0;
			if (check == true)
			{
				Check_Count++;
				num = Check_Count;
				if (f_OutDoorGraph == true)
				{
					// OK is enabled only while the window has not yet opened a graph.
					OK_Button.IsEnabled = true;
				}
				// When the ninth box is ticked, every box still unticked is disabled so no tenth
				// choice is possible; ticked boxes stay enabled so they can be cleared.
				if (Max_Check_Count <= Check_Count )
				{
					foreach (DataList d in OduDataList)
					{
						if (d.OduCheckBox.IsChecked == false)
						{
							d.OduCheckBox.IsEnabled = false;
						}
					}
				}
			}
			else
			{
				foreach (DataList d in OduDataList)
				{
					// Renumbers to close the gap: with labels 1, 2 and 3, clearing the box
					// labelled 2 turns the 3 into 2. Empty labels are skipped, and the cleared box
					// is left alone because its own number is not greater than itself.
					if ((d.OduLabel.Content.ToString() != "") && (int.Parse(label.ToString()) < int.Parse(d.OduLabel.Content.ToString())))
					{
						d.OduLabel.Content = int.Parse(d.OduLabel.Content.ToString()) - 1;
					}
					// Re-enables boxes that the nine-item limit had disabled, but only for units 1
					// to 4 that are valid, so boxes disabled by CheckOutdoorExist stay disabled.
					for (int i = 1; i < 5; i++)
					{
						if (d.UnitNum == i)
						{
							if (m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1].OutDoorData_get(i).IsValid == true)
							{
								d.OduCheckBox.IsEnabled = true;
							}
						}
					}
				}
				// Decremented only after the renumbering, so the counter and the shown numbers
				// agree again once the method returns.
				Check_Count--;
				if (Check_Count <= 0)
				{
					// With no selection left, OK is disabled. It can come back on only through a
					// tick while f_OutDoorGraph is still true.
					OK_Button.IsEnabled = false;
				}
			}
			return num;
		}
		/// <summary>
		/// Finds the entry whose checkbox raised the click and stores the number that
		/// CheckBox_CountChange returns in that entry's label. By the time this runs, WPF has
		/// already toggled IsChecked, so IsChecked is the new state.
		/// </summary>
		private void OduCheckBox_Click(object sender, RoutedEventArgs e)
		{
			foreach (DataList d in OduDataList)
			{
				if ((CheckBox)sender == d.OduCheckBox)
				{
					d.OduLabel.Content = CheckBox_CountChange(d.OduCheckBox.IsChecked, d.OduLabel.Content);
					// A 0 means the box was just cleared; an empty label marks an unselected box,
					// and the renumbering and OK loops both skip empty labels.
					if(int.Parse(d.OduLabel.Content.ToString()) == 0)
                    {
						d.OduLabel.Content = "";
                    }
					// Stops after the first match, since each checkbox belongs to one entry.
					return;
				}
			}
		}
		/// <summary>
		/// Closing also runs OutDoorDataWindow_Closing, so the main window's flag is set on cancel
		/// as well.
		/// </summary>
		private void Cancel_Button_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}
		private void OK_Button_Click(object sender, RoutedEventArgs e)
		{
			// The else branch is reached only if OK is clicked with nothing ticked, for example if
			// it was enabled by other code.
			if (0 < Check_Count)
			{
				// Both lists are rebuilt from scratch as nine "NoData" slots, each Line_Name slot
				// holding three "NoData" names, so the lists keep a fixed shape whatever the
				// selection count.
				Graph_Name.Clear();
				Line_Name.Clear();
				for (int j = 0; j < Max_Check_Count; j++)
				{
					Graph_Name.Add("NoData");
					Line_Name.Add(new List<string>());
					for (int k = 0; k < 3; k++)
					{
						Line_Name[j].Add("NoData");
					}
				}
				// Order-number pass: for each number 1..Check_Count, the entry whose label equals
				// it fills slot number-1. With labels Comp=2 and TD=1, TD fills slot 0 and Comp
				// fills slot 1.
				for (int i = 0; i < Check_Count; i++)
				{
					foreach (DataList d in OduDataList)
					{
						if ((d.OduLabel.Content.ToString() != "") && (i + 1 == int.Parse(d.OduLabel.Content.ToString())))
						{
							// The title is the entry's own Graph_Name followed by the checkbox
							// caption without surrounding whitespace.
							Graph_Name[i] = d.Graph_Name + d.OduCheckBox.Content.ToString().Trim();
							int num = 0;
							foreach (string el in d.Line_Name)
							{
								// Copies the entry's line names into the first positions of the
								// slot; positions it does not reach keep "NoData".
								Line_Name[i][num++] = el;
							}
						}
					}
				}
				// The public lists are fully filled before the graph window is constructed. OK is
				// disabled and the flag cleared first, so a second OK click cannot open another
				// graph window.
				if (f_OutDoorGraph == true)
				{
					f_OutDoorGraph = false;
					OK_Button.IsEnabled = false;
					m_cmnInfo._OutDoorGraph = new OutDoorWindowGraph();
					// The graph window is owned by the application's top window rather than this
					// one, because this window closes straight after.
					m_cmnInfo._OutDoorGraph.Owner = m_cmnInfo._TopWindow;
					m_cmnInfo._OutDoorGraph.Show();
					this.Close();
				}
			}
			else
            {
				MessageBox.Show("No Data");
            }
		}
		/// <summary>
		/// Runs on every close path (Cancel, OK, or the title bar) and sets the static flag on the
		/// main window to true.
		/// </summary>
		private void OutDoorDataWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			MainLinkToolUvWindow.f_OutDoorData = true;
		}
		/// <summary>
		/// Points the interface properties at the real XAML controls. C_SV4X_* receives the SV26
		/// controls, and the T1 to T4 properties and the TK, TG, PMV234, estimated-capacity and EER
		/// properties keep their unattached placeholder controls.
		/// </summary>
		private void InitializeInterface()
        {
			OK_BTN = OK_Button;
            C_ELEMENT = C_Element;
            C_COMP_LABEL = C_Comp_Label;
			C_PDPS_LABEL = C_PDPS_Label;
			C_TD_LABEL = C_TD_Label;
			C_TS_LABEL = C_TS_Label;
			C_TE_LABEL = C_TE_Label;
			C_TL_LABEL = C_TL_Label;
			C_PMV1_LABEL = C_PMV1_Label;
			C_TO_LABEL = C_TO_Label;
			C_4WAYSV_LABEL = C_4waySV_Label;
			C_SV4X_LABEL = C_SV26_Label;
			C_FAN_LABEL = C_Fan_Label;
			C_IN_LABEL = C_In_Label;
			C_COMP_CHECKBOX = C_Comp_CheckBox;
		    C_PDPS_CHECKBOX = C_PDPS_CheckBox;
	    	C_TD_CHECKBOX = C_TD_CheckBox;
		    C_TS_CHECKBOX = C_TS_CheckBox;
		    C_TE_CHECKBOX = C_TE_CheckBox;
		    C_TL_CHECKBOX = C_TL_CheckBox;
		    C_PMV1_CHECKBOX = C_PMV1_CheckBox;
		    C_TO_CHECKBOX = C_TO_CheckBox;
		    C_4WAYSV_CHECKBOX = C_4waySV_CheckBox;
		    C_SV4X_CHECKBOX = C_SV26_CheckBox;
		    C_FAN_CHECKBOX = C_Fan_CheckBox;
		    C_IN_CHECKBOX = C_In_CheckBox;
		}

        /// <summary>
        /// The explicit interface members forward to the Window members, so callers that hold only
        /// IOutDoorDataWindow can activate, show, close and set the owner of this window.
        /// </summary>
        bool IOutDoorDataWindow.Activate() => base.Activate();
        void IOutDoorDataWindow.Show() => Show();
        void IOutDoorDataWindow.Close() => Close();
        Window IOutDoorDataWindow.Owner { get => Owner; set => Owner = value; }
    }
}

/*
 * Lets the user pick up to nine outdoor-unit data items to graph, spread over a center unit
 * (UnitNum 1) and four terminal units (UnitNum 2 to 5). The constructor wires the XAML controls
 * into the interface properties, registers every checkbox and label pair in OduDataList, and then
 * disables the rows of units that the latest system configuration entry does not mark valid. Each
 * checkbox click goes through OduCheckBox_Click to CheckBox_CountChange, which keeps Check_Count
 * and shows each checked item's selection order in its label, renumbering the rest when one is
 * unchecked. OK_Button_Click turns those order numbers into the ordered Graph_Name and Line_Name
 * lists, opens the graph window and closes this one. Closing by any route sets the main window's
 * static flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;

namespace LinkToolUv
{
    /// <summary>
    /// OutDoorDataWindow_shrm_u.xaml の相互作用ロジック
    /// </summary>
    public partial class OutDoorDataWindow_shrm_u : Window, IOutDoorDataWindow
    {
        /// <summary>
        /// Shared singleton; its _SystemConfigPage.UnitDataSet supplies unit validity, and its
        /// _OutDoorGraph and _TopWindow are used when the graph window is opened.
        /// </summary>
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// Number of checkboxes currently checked. It also serves as the order number handed to the
        /// next checkbox that gets checked, so it must move in step with the numbers shown in the
        /// labels.
        /// </summary>
        public int Check_Count { get; set; }

        /// <summary>
        /// The interface-facing control properties start as throwaway controls created by their
        /// initializers. InitializeInterface, called from the constructor, replaces most of them
        /// with the controls declared in the XAML, so they only refer to visible controls after
        /// construction.
        /// </summary>
        public Button OK_BTN { get; set; } = new Button();

        /// <summary>
        /// Center-unit row labels. At run time each label shows the selection order number of its
        /// row, or is empty when the row is not checked.
        /// </summary>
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

        /// <summary>
        /// Center-unit row checkboxes, one per selectable data item, paired with the labels above
        /// through OduDataList.
        /// </summary>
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

        /// <summary>
        /// Terminal 1 labels and checkboxes follow the same row layout as the center unit; the T2,
        /// T3 and T4 groups below repeat it for the other terminals.
        /// </summary>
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

        /// <summary>
        /// Terminal 2 controls, registered with UnitNum 3 in the constructor.
        /// </summary>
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

        /// <summary>
        /// Terminal 3 controls, registered with UnitNum 4 in the constructor.
        /// </summary>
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

        /// <summary>
        /// Terminal 4 controls, registered with UnitNum 5 in the constructor.
        /// </summary>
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
        /// Cap on simultaneous selections and also the number of slots OK_Button_Click prepares in
        /// Graph_Name and Line_Name, so raising it changes both the UI limit and the output size.
        /// </summary>
        public int Max_Check_Count { get; } = 9;
        /// <summary>
        /// True until OK has opened the graph window once. While false, checking a box no longer
        /// enables OK and OK does not open another graph window.
        /// </summary>
        public bool f_OutDoorGraph { get; set; } = true;
        /// <summary>
        /// One entry per selectable row: unit number, its checkbox and order label, a unit prefix
        /// for the graph title, up to three display names, and two further sets of up to three
        /// names. Unused name slots are passed as null.
        /// </summary>
        public List<DataList> OduDataList { get; set; } = new List<DataList>();
        /// <summary>
        /// Filled by OK_Button_Click: index i holds the title of the item whose order label is i +
        /// 1, or "NoData" for unused slots.
        /// </summary>
        public List<string> Graph_Name { get; set; } = new List<string>();
        /// <summary>
        /// Filled by OK_Button_Click in parallel with Graph_Name: index i holds three line names
        /// for that item, padded with "NoData".
        /// </summary>
        public List<List<string>> Line_Name { get; set; } = new List<List<string>>();

        /// <summary>
        /// Builds the window, binds the interface properties, registers all rows, then greys out
        /// rows of units that are not valid. The order matters: the rows must exist before
        /// CheckOutdoorExist walks them.
        /// </summary>
        public OutDoorDataWindow_shrm_u()
        {
            // Must run first; it creates the XAML controls that InitializeInterface and the
            // DataList entries below reference.
            InitializeComponent();
            // Copies the XAML control references into the public interface properties so callers
            // through IOutDoorDataWindow see the live controls.
            InitializeInterface();

            #region CheckBoxにnameを入力
            // Center unit rows all use UnitNum 1 and the same prefix string. Each call passes the
            // display names, then the matching item names, then the matching _strval names,
            // position by position; a null in one set has a null in the same position of the other
            // two.
            OduDataList.Add(new DataList(1, C_Comp_CheckBox, C_Comp_Label, "センター:", "Comp1", "Comp2", null
                , "Cmp1", "Cmp2", null
                , "CMP1_strval", "CMP2_strval", null));

            OduDataList.Add(new DataList(1, C_PDPS_CheckBox, C_PDPS_Label, "センター:", "PD", "PS", null
                , "Pd", "Ps", null
                , "PD_strval", "PS_strval", null));

            OduDataList.Add(new DataList(1, C_TD_CheckBox, C_TD_Label, "センター:", "TD1", "TD2", null
                , "Td1", "Td2", null
                , "TD1_strval", "TD2_strval", null));

            // The center TS row carries three sensors (TS1 to TS3), whereas the terminal TS rows
            // below carry only TS1 and TS3.
            OduDataList.Add(new DataList(1, C_TS_CheckBox, C_TS_Label, "センター:", "TS1", "TS2", "TS3"
                , "Ts1", "Ts2", "Ts3"
                , "TS1_strval", "TS2_strval", "TS3_strval"));

            OduDataList.Add(new DataList(1, C_TK_CheckBox, C_TK_Label, "センター:", "TK1", "TK2", null
                , "Tk1", "Tk2", null
                , "TK1_strval", "TK2_strval", null));

            OduDataList.Add(new DataList(1, C_TE_CheckBox, C_TE_Label, "センター:", "TE1", "TE2", "TE3"
                , "Te1", "Te2", "Te3"
                , "TE1_strval", "TE2_strval", "TE3_strval"));

            OduDataList.Add(new DataList(1, C_TL_CheckBox, C_TL_Label, "センター:", "TL1", "TL2", "TL3"
                , "Tl1", "Tl2", "Tl3"
                , "TL1_strval", "TL2_strval", "TL3_strval"));

            OduDataList.Add(new DataList(1, C_TG_CheckBox, C_TG_Label, "センター:", "TG1", "TG2", "TG3"
                , "Tg1", "Tg2", "Tg3"
                , "TG1_strval", "TG2_strval", "TG3_strval"));

            OduDataList.Add(new DataList(1, C_PMV1_CheckBox, C_PMV1_Label, "センター:", "PMV1", null, null
                , "Pmv1", null, null
                , "PMV1_strval", null, null));

            OduDataList.Add(new DataList(1, C_PMV234_CheckBox, C_PMV234_Label, "センター:", "PMV2", "PMV3", "PMV4"
                , "Pmv2", "Pmv3", "Pmv4"
                , "PMV2_strval", "PMV3_strval", "PMV4_strval"));

            OduDataList.Add(new DataList(1, C_TO_CheckBox, C_TO_Label, "センター:", "TO", null, null
                , "To", null, null
                , "TO_strval", null, null));

            // For the center unit the four-way valve row holds three valves; the terminal rows
            // instead combine one four-way valve with SV3D and SV3F.
            OduDataList.Add(new DataList(1, C_4waySV_CheckBox, C_4waySV_Label, "センター:", "四方弁1", "四方弁2", "四方弁3"
                , "FourWay", "FourWay2", "FourWay3"
                , "FOURWAY_strval", "FOURWAY2_strval", "FOURWAY3_strval"));

            // SV3D/SV3F have their own row on the center unit only; on terminals they are folded
            // into the four-way valve row.
            OduDataList.Add(new DataList(1, C_SV3X_CheckBox, C_SV3X_Label, "センター:", "SV3D", "SV3F", null
                , "Sv3D", "Sv3F", null
                , "SV3D_strval", "SV3F_strval", null));

            OduDataList.Add(new DataList(1, C_SV4X_CheckBox, C_SV4X_Label, "センター:", "SV41", "SV42", null
                , "Sv41", "Sv42", null
                , "SV41_strval", "SV42_strval", null));

            // SV2 and SV5B form a separate center row; terminals place SV5B in their SV4X row and
            // have no SV2 entry.
            OduDataList.Add(new DataList(1, C_SV27_CheckBox, C_SV27_Label, "センター:", "SV2", "SV5B", null
                , "Sv2", "Sv5B", null
                , "SV2_strval", "SV5B_strval", null));

            OduDataList.Add(new DataList(1, C_Fan_CheckBox, C_Fan_Label, "センター:", "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null
                , "Fan", null, null
                , "FAN_strval", null, null));

            // Center-only row whose item names are TotalReqCapa_val and TotalReqCapa_strval rather
            // than the pattern used by the other rows.
            OduDataList.Add(new DataList(1, C_In_CheckBox, C_In_Label, "センター:", "室内指令", null, null
                , "TotalReqCapa_val", null, null
                , "TotalReqCapa_strval", null, null));

            // Terminal 1 rows start here with UnitNum 2; CheckOutdoorExist and
            // CheckBox_CountChange pass this number straight to OutDoorData_get.
            OduDataList.Add(new DataList(2, T1_Comp_CheckBox, T1_Comp_Label, "ターミナル1:", "Comp1", "Comp2", null
                , "Cmp1", "Cmp2", null
                , "CMP1_strval", "CMP2_strval", null));

            OduDataList.Add(new DataList(2, T1_PDPS_CheckBox, T1_PDPS_Label, "ターミナル1:", "PD", "PS", null
                , "Pd", "Ps", null
                , "PD_strval", "PS_strval", null));

            OduDataList.Add(new DataList(2, T1_TD_CheckBox, T1_TD_Label, "ターミナル1:", "TD1", "TD2", null
                , "Td1", "Td2", null
                , "TD1_strval", "TD2_strval", null));

            // Terminal TS rows hold two sensors, TS1 and TS3, so the third slot is null.
            OduDataList.Add(new DataList(2, T1_TS_CheckBox, T1_TS_Label, "ターミナル1:", "TS1", "TS3", null
                , "Ts1", "Ts3", null
                , "TS1_strval", "TS3_strval", null));

            OduDataList.Add(new DataList(2, T1_TK_CheckBox, T1_TK_Label, "ターミナル1:", "TK1", "TK2", null
                , "Tk1", "Tk2", null
                , "TK1_strval", "TK2_strval", null));

            OduDataList.Add(new DataList(2, T1_TE_CheckBox, T1_TE_Label, "ターミナル1:", "TE1", "TE2", "TE3"
                , "Te1", "Te2", "Te3"
                , "TE1_strval", "TE2_strval", "TE3_strval"));

            OduDataList.Add(new DataList(2, T1_TL_CheckBox, T1_TL_Label, "ターミナル1:", "TL1", "TL2", "TL3"
                , "Tl1", "Tl2", "Tl3"
                , "TL1_strval", "TL2_strval", "TL3_strval"));

            OduDataList.Add(new DataList(2, T1_TG_CheckBox, T1_TG_Label, "ターミナル1:", "TG1", "TG2", "TG3"
                , "Tg1", "Tg2", "Tg3"
                , "TG1_strval", "TG2_strval", "TG3_strval"));

            OduDataList.Add(new DataList(2, T1_PMV1_CheckBox, T1_PMV1_Label, "ターミナル1:", "PMV1", null, null
                , "Pmv1", null, null
                , "PMV1_strval", null, null));

            OduDataList.Add(new DataList(2, T1_PMV234_CheckBox, T1_PMV234_Label, "ターミナル1:", "PMV2", "PMV3", "PMV4"
                , "Pmv2", "Pmv3", "Pmv4"
                , "PMV2_strval", "PMV3_strval", "PMV4_strval"));

            OduDataList.Add(new DataList(2, T1_TO_CheckBox, T1_TO_Label, "ターミナル1:", "TO", null, null
                , "To", null, null
                , "TO_strval", null, null));

            // Terminal four-way row: the four-way valve plus SV3D and SV3F as its three lines.
            OduDataList.Add(new DataList(2, T1_4waySV_CheckBox, T1_4waySV_Label, "ターミナル1:", "四方弁", "SV3D", "SV3F"
                , "FourWay", "Sv3D", "Sv3F"
                , "FOURWAY_strval", "SV3D_strval", "SV3F_strval"));

            // Terminal SV4X row adds SV5B as a third line.
            OduDataList.Add(new DataList(2, T1_SV4X_CheckBox, T1_SV4X_Label, "ターミナル1:", "SV41", "SV42", "SV5B"
                , "Sv41", "Sv42", "Sv5B"
                , "SV41_strval", "SV42_strval", "SV5B_strval"));

            OduDataList.Add(new DataList(2, T1_Fan_CheckBox, T1_Fan_Label, "ターミナル1:", "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null
                , "Fan", null, null
                , "FAN_strval", null, null));

            // Terminal 2 rows use UnitNum 3 and otherwise mirror terminal 1.
            OduDataList.Add(new DataList(3, T2_Comp_CheckBox, T2_Comp_Label, "ターミナル2:", "Comp1", "Comp2", null
                , "Cmp1", "Cmp2", null
                , "CMP1_strval", "CMP2_strval", null));

            OduDataList.Add(new DataList(3, T2_PDPS_CheckBox, T2_PDPS_Label, "ターミナル2:", "PD", "PS", null
                , "Pd", "Ps", null
                , "PD_strval", "PS_strval", null));

            OduDataList.Add(new DataList(3, T2_TD_CheckBox, T2_TD_Label, "ターミナル2:", "TD1", "TD2", null
                , "Td1", "Td2", null
                , "TD1_strval", "TD2_strval", null));

            OduDataList.Add(new DataList(3, T2_TS_CheckBox, T2_TS_Label, "ターミナル2:", "TS1", "TS3", null
                , "Ts1", "Ts3", null
                , "TS1_strval", "TS3_strval", null));

            OduDataList.Add(new DataList(3, T2_TK_CheckBox, T2_TK_Label, "ターミナル2:", "TK1", "TK2", null
                , "Tk1", "Tk2", null
                , "TK1_strval", "TK2_strval", null));

            OduDataList.Add(new DataList(3, T2_TE_CheckBox, T2_TE_Label, "ターミナル2:", "TE1", "TE2", "TE3"
                , "Te1", "Te2", "Te3"
                , "TE1_strval", "TE2_strval", "TE3_strval"));

            OduDataList.Add(new DataList(3, T2_TL_CheckBox, T2_TL_Label, "ターミナル2:", "TL1", "TL2", "TL3"
                , "Tl1", "Tl2", "Tl3"
                , "TL1_strval", "TL2_strval", "TL3_strval"));

            OduDataList.Add(new DataList(3, T2_TG_CheckBox, T2_TG_Label, "ターミナル2:", "TG1", "TG2", "TG3"
                , "Tg1", "Tg2", "Tg3"
                , "TG1_strval", "TG2_strval", "TG3_strval"));

            OduDataList.Add(new DataList(3, T2_PMV1_CheckBox, T2_PMV1_Label, "ターミナル2:", "PMV1", null, null
                , "Pmv1", null, null
                , "PMV1_strval", null, null));

            OduDataList.Add(new DataList(3, T2_PMV234_CheckBox, T2_PMV234_Label, "ターミナル2:", "PMV2", "PMV3", "PMV4"
                , "Pmv2", "Pmv3", "Pmv4"
                , "PMV2_strval", "PMV3_strval", "PMV4_strval"));

            OduDataList.Add(new DataList(3, T2_TO_CheckBox, T2_TO_Label, "ターミナル2:", "TO", null, null
                , "To", null, null
                , "TO_strval", null, null));

            OduDataList.Add(new DataList(3, T2_4waySV_CheckBox, T2_4waySV_Label, "ターミナル2:", "四方弁", "SV3D", "SV3F"
                , "FourWay", "Sv3D", "Sv3F"
                , "FOURWAY_strval", "SV3D_strval", "SV3F_strval"));

            OduDataList.Add(new DataList(3, T2_SV4X_CheckBox, T2_SV4X_Label, "ターミナル2:", "SV41", "SV42", "SV5B"
                , "Sv41", "Sv42", "Sv5B"
                , "SV41_strval", "SV42_strval", "SV5B_strval"));

            OduDataList.Add(new DataList(3, T2_Fan_CheckBox, T2_Fan_Label, "ターミナル2:", "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null
                , "Fan", null, null
                , "FAN_strval", null, null));

            // Terminal 3 rows use UnitNum 4 and otherwise mirror terminal 1.
            OduDataList.Add(new DataList(4, T3_Comp_CheckBox, T3_Comp_Label, "ターミナル3:", "Comp1", "Comp2", null
                , "Cmp1", "Cmp2", null
                , "CMP1_strval", "CMP2_strval", null));

            OduDataList.Add(new DataList(4, T3_PDPS_CheckBox, T3_PDPS_Label, "ターミナル3:", "PD", "PS", null
                , "Pd", "Ps", null
                , "PD_strval", "PS_strval", null));

            OduDataList.Add(new DataList(4, T3_TD_CheckBox, T3_TD_Label, "ターミナル3:", "TD1", "TD2", null
                , "Td1", "Td2", null
                , "TD1_strval", "TD2_strval", null));

            OduDataList.Add(new DataList(4, T3_TS_CheckBox, T3_TS_Label, "ターミナル3:", "TS1", "TS3", null
                , "Ts1", "Ts3", null
                , "TS1_strval", "TS3_strval", null));

            OduDataList.Add(new DataList(4, T3_TK_CheckBox, T3_TK_Label, "ターミナル3:", "TK1", "TK2", null
                , "Tk1", "Tk2", null
                , "TK1_strval", "TK2_strval", null));

            OduDataList.Add(new DataList(4, T3_TE_CheckBox, T3_TE_Label, "ターミナル3:", "TE1", "TE2", "TE3"
                , "Te1", "Te2", "Te3"
                , "TE1_strval", "TE2_strval", "TE3_strval"));

            OduDataList.Add(new DataList(4, T3_TL_CheckBox, T3_TL_Label, "ターミナル3:", "TL1", "TL2", "TL3"
                , "Tl1", "Tl2", "Tl3"
                , "TL1_strval", "TL2_strval", "TL3_strval"));

            OduDataList.Add(new DataList(4, T3_TG_CheckBox, T3_TG_Label, "ターミナル3:", "TG1", "TG2", "TG3"
                , "Tg1", "Tg2", "Tg3"
                , "TG1_strval", "TG2_strval", "TG3_strval"));

            OduDataList.Add(new DataList(4, T3_PMV1_CheckBox, T3_PMV1_Label, "ターミナル3:", "PMV1", null, null
                , "Pmv1", null, null
                , "PMV1_strval", null, null));

            OduDataList.Add(new DataList(4, T3_PMV234_CheckBox, T3_PMV234_Label, "ターミナル3:", "PMV2", "PMV3", "PMV4"
                , "Pmv2", "Pmv3", "Pmv4"
                , "PMV2_strval", "PMV3_strval", "PMV4_strval"));

            OduDataList.Add(new DataList(4, T3_TO_CheckBox, T3_TO_Label, "ターミナル3:", "TO", null, null
                , "To", null, null
                , "TO_strval", null, null));

            OduDataList.Add(new DataList(4, T3_4waySV_CheckBox, T3_4waySV_Label, "ターミナル3:", "四方弁", "SV3D", "SV3F"
                , "FourWay", "Sv3D", "Sv3F"
                , "FOURWAY_strval", "SV3D_strval", "SV3F_strval"));

            OduDataList.Add(new DataList(4, T3_SV4X_CheckBox, T3_SV4X_Label, "ターミナル3:", "SV41", "SV42", "SV5B"
                , "Sv41", "Sv42", "Sv5B"
                , "SV41_strval", "SV42_strval", "SV5B_strval"));

            OduDataList.Add(new DataList(4, T3_Fan_CheckBox, T3_Fan_Label, "ターミナル3:", "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null
                , "Fan", null, null
                , "FAN_strval", null, null));

            // Terminal 4 rows use UnitNum 5 and otherwise mirror terminal 1.
            OduDataList.Add(new DataList(5, T4_Comp_CheckBox, T4_Comp_Label, "ターミナル4:", "Comp1", "Comp2", null
                , "Cmp1", "Cmp2", null
                , "CMP1_strval", "CMP2_strval", null));

            OduDataList.Add(new DataList(5, T4_PDPS_CheckBox, T4_PDPS_Label, "ターミナル4:", "PD", "PS", null
                , "Pd", "Ps", null
                , "PD_strval", "PS_strval", null));

            OduDataList.Add(new DataList(5, T4_TD_CheckBox, T4_TD_Label, "ターミナル4:", "TD1", "TD2", null
                , "Td1", "Td2", null
                , "TD1_strval", "TD2_strval", null));

            OduDataList.Add(new DataList(5, T4_TS_CheckBox, T4_TS_Label, "ターミナル4:", "TS1", "TS3", null
                , "Ts1", "Ts3", null
                , "TS1_strval", "TS3_strval", null));

            OduDataList.Add(new DataList(5, T4_TK_CheckBox, T4_TK_Label, "ターミナル4:", "TK1", "TK2", null
                , "Tk1", "Tk2", null
                , "TK1_strval", "TK2_strval", null));

            OduDataList.Add(new DataList(5, T4_TE_CheckBox, T4_TE_Label, "ターミナル4:", "TE1", "TE2", "TE3"
                , "Te1", "Te2", "Te3"
                , "TE1_strval", "TE2_strval", "TE3_strval"));

            OduDataList.Add(new DataList(5, T4_TL_CheckBox, T4_TL_Label, "ターミナル4:", "TL1", "TL2", "TL3"
                , "Tl1", "Tl2", "Tl3"
                , "TL1_strval", "TL2_strval", "TL3_strval"));

            OduDataList.Add(new DataList(5, T4_TG_CheckBox, T4_TG_Label, "ターミナル4:", "TG1", "TG2", "TG3"
                , "Tg1", "Tg2", "Tg3"
                , "TG1_strval", "TG2_strval", "TG3_strval"));

            OduDataList.Add(new DataList(5, T4_PMV1_CheckBox, T4_PMV1_Label, "ターミナル4:", "PMV1", null, null
                , "Pmv1", null, null
                , "PMV1_strval", null, null));

            OduDataList.Add(new DataList(5, T4_PMV234_CheckBox, T4_PMV234_Label, "ターミナル4:", "PMV2", "PMV3", "PMV4"
                , "Pmv2", "Pmv3", "Pmv4"
                , "PMV2_strval", "PMV3_strval", "PMV4_strval"));

            OduDataList.Add(new DataList(5, T4_TO_CheckBox, T4_TO_Label, "ターミナル4:", "TO", null, null
                , "To", null, null
                , "TO_strval", null, null));

            OduDataList.Add(new DataList(5, T4_4waySV_CheckBox, T4_4waySV_Label, "ターミナル4:", "四方弁", "SV3D", "SV3F"
                , "FourWay", "Sv3D", "Sv3F"
                , "FOURWAY_strval", "SV3D_strval", "SV3F_strval"));

            OduDataList.Add(new DataList(5, T4_SV4X_CheckBox, T4_SV4X_Label, "ターミナル4:", "SV41", "SV42", "SV5B"
                , "Sv41", "Sv42", "Sv5B"
                , "SV41_strval", "SV42_strval", "SV5B_strval"));

            OduDataList.Add(new DataList(5, T4_Fan_CheckBox, T4_Fan_Label, "ターミナル4:", "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null
                , "Fan", null, null
                , "FAN_strval", null, null));
            #endregion

            // Runs after every row is registered so that rows of invalid units start disabled.
            CheckOutdoorExist();
        }

        /// <summary>
        /// 接続されていない室外機が選択できないようにする
        /// </summary>
        private void CheckOutdoorExist()
        {
            // 追加：イニシャライズ時に室外機の接続状態をもとに、
            // 接続されていない室外機の横線と項目名がアクティブにならないように
            foreach (DataList Odu in OduDataList)
            {
                // Validity is always read from the last UnitDataSet entry, so the list must hold
                // at least one entry; with none the index is -1 and the lookup throws.
                int LastIndex = m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1;

                // UnitNum 1 is the center unit; a not-valid center disables this row and greys
                // CenterGrid.
                if (Odu.UnitNum == 1)
                {
                    // Any IsValid result other than true disables the row.
                    if (!(m_cmnInfo._SystemConfigPage.UnitDataSet[LastIndex].OutDoorData_get(1).IsValid == true))
                    {
                        Odu.OduCheckBox.IsEnabled = false;
                        // Opaque light grey. The brush is set again for every row of the same
                        // invalid unit, which leaves the same result as setting it once.
                        CenterGrid.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 229, 229, 229));
                    }
                }
                // UnitNum 2 maps to OutDoorData_get(2) and Term1Grid.
                if (Odu.UnitNum == 2)
                {
                    if (!(m_cmnInfo._SystemConfigPage.UnitDataSet[LastIndex].OutDoorData_get(2).IsValid == true))
                    {
                        Odu.OduCheckBox.IsEnabled = false;
                        Term1Grid.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 229, 229, 229));
                    }
                }
                // UnitNum 3 maps to OutDoorData_get(3) and Term2Grid.
                if (Odu.UnitNum == 3)
                {
                    if (!(m_cmnInfo._SystemConfigPage.UnitDataSet[LastIndex].OutDoorData_get(3).IsValid == true))
                    {
                        Odu.OduCheckBox.IsEnabled = false;
                        Term2Grid.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 229, 229, 229));
                    }
                }
                // UnitNum 4 maps to OutDoorData_get(4) and Term3Grid.
                if (Odu.UnitNum == 4)
                {
                    if (!(m_cmnInfo._SystemConfigPage.UnitDataSet[LastIndex].OutDoorData_get(4).IsValid == true))
                    {
                        Odu.OduCheckBox.IsEnabled = false;
                        Term3Grid.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 229, 229, 229));
                    }
                }
                // UnitNum 5 maps to OutDoorData_get(5) and Term4Grid.
                if (Odu.UnitNum == 5)
                {
                    if (!(m_cmnInfo._SystemConfigPage.UnitDataSet[LastIndex].OutDoorData_get(5).IsValid == true))
                    {
                        Odu.OduCheckBox.IsEnabled = false;
                        Term4Grid.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 229, 229, 229));
                    }
                }
            }
        }

        /// <summary>
        /// Updates the selection count for a checkbox that has just changed and returns the order
        /// number to show in its label: the new Check_Count when checked, 0 when unchecked. label
        /// is that checkbox's current label content, its old order number, and is only read on
        /// uncheck.
        /// </summary>
        private int CheckBox_CountChange(bool? check, object label)
        {
            // Stays 0 on the uncheck path; OduCheckBox_Click turns that 0 into an empty label.
            int check_count = 0;

            // Only an exact true counts as a check; false and a null IsChecked both take the
            // uncheck path.
            if (check == true)
            {
                // Example: with two boxes already checked, Check_Count goes from 2 to 3 and this
                // box is labelled 3.
                Check_Count += 1;
                check_count = Check_Count;

                if (f_OutDoorGraph)
                {
                    // Skipped once the graph window has been opened, so OK stays disabled after
                    // use.
                    OK_Button.IsEnabled = true;
                }

                // enableを用いて最大表示数チェック
                if (Max_Check_Count <= Check_Count)
                {
                    // On reaching the cap (9), every unchecked box is disabled, leaving only the
                    // checked ones clickable so a selection can be removed.
                    foreach (DataList Odu in OduDataList)
                    {
                        if (Odu.OduCheckBox.IsChecked == false)
                        {
                            Odu.OduCheckBox.IsEnabled = false;
                        }
                    }
                }
            }
            else
            {
                // 番号を詰める
                foreach (DataList Odu in OduDataList)
                {
                    // Shifts every order number above the removed one down by one to keep the
                    // numbering gap-free. Example: labels 1, 2, 3, 4 with 2 unchecked become 1, -,
                    // 2, 3. The removed row's own label equals label, so it is not changed here.
                    if(Odu.OduLabel.Content.ToString() != "" && int.Parse(label.ToString()) < int.Parse(Odu.OduLabel.Content.ToString()))
                    {
                        // Writes an int into Content; later reads go through ToString, so numeric
                        // and string contents both parse.
                        Odu.OduLabel.Content = int.Parse(Odu.OduLabel.Content.ToString()) - 1;
                    }

                    // Re-enables every row of a valid unit, which lifts the cap lock applied at
                    // nine selections; rows of invalid units stay disabled.
                    for (int num = 1; num <= 5; num++)
                    {
                        if (Odu.UnitNum == num)
                        {
                            if (m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1].OutDoorData_get(num).IsValid == true)
                            {
                                Odu.OduCheckBox.IsEnabled = true;
                            }
                        }
                    }
                }

                // Decremented after renumbering; the renumbering does not read Check_Count.
                Check_Count -= 1;

                // With no selections left OK is disabled again.
                if (Check_Count <= 0)
                {
                    OK_Button.IsEnabled = false;
                }
            }
            // 番号を返す
            return check_count;
        }
        /// <summary>
        /// Shared click handler for every row checkbox: finds the row that raised the event and
        /// stores the order number computed for it in that row's label.
        /// </summary>
        private void OduCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // どのチェックボックスか検索
            foreach (DataList Odu in OduDataList)
            {
                // Matches by reference against the registered checkboxes; a sender not in
                // OduDataList changes nothing.
                if ((CheckBox)sender == Odu.OduCheckBox)
                {
                    // 選択した時かチェックを外した時かの判定
                    Odu.OduLabel.Content = CheckBox_CountChange(Odu.OduCheckBox.IsChecked, Odu.OduLabel.Content);
                    // 0 means the box was unchecked, so the label is cleared instead of showing 0.
                    if (int.Parse(Odu.OduLabel.Content.ToString()) == 0)
                    {
                        Odu.OduLabel.Content = "";
                    }
                    // Each checkbox appears in only one entry, so the search stops at the first
                    // match.
                    break;
                }
            }
        }

        /// <summary>
        /// Closing here also runs OutDoorDataWindow_Closing.
        /// </summary>
        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            // 終了
            Close();
        }

        /// <summary>
        /// Turns the current selection into Graph_Name and Line_Name ordered by the label numbers,
        /// then on first use opens the graph window and closes this one. With nothing selected only
        /// a message is shown.
        /// </summary>
        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {
            // Check_Count is the only guard; the label numbers 1..Check_Count are assumed to be
            // present.
            if (0 < Check_Count)
            {
                // Both lists are rebuilt from scratch, so a second press does not append to an
                // earlier result.
                Graph_Name.Clear();
                Line_Name.Clear();
                // Always produces Max_Check_Count slots, each pre-filled with "NoData" and three
                // "NoData" line names, so unselected slots are never missing.
                for (int i = 0; i < Max_Check_Count; i++)
                {
                    Graph_Name.Add("NoData");
                    Line_Name.Add(new List<string>());
                    for (int j = 0; j < 3; j++)
                    {
                        Line_Name[i].Add("NoData");
                    }
                }
                // ON/OFFの回数分
                for (int i = 0; i < Check_Count; i++)
                {
                    // チェックを探す
                    foreach (DataList Odu in OduDataList)
                    {
                        // Finds the row labelled i + 1. Example: a row labelled 3 is written to
                        // slot 2, so output order follows the order in which items were checked
                        // after renumbering.
                        if (Odu.OduLabel.Content.ToString() != "" && i + 1 == int.Parse(Odu.OduLabel.Content.ToString()))
                        {
                            // Title is the row's unit prefix joined to the checkbox caption with
                            // surrounding whitespace removed.
                            Graph_Name[i] = (Odu.Graph_Name + Odu.OduCheckBox.Content.ToString().Trim());
                            // Line names are written into slots 0, 1, 2 in order; the row must
                            // supply no more than three names, the number of slots prepared above.
                            int j = 0;
                            foreach(string name in Odu.Line_Name)
                            {
                                Line_Name[i][j++] = name;
                            }
                        }
                    }
                }
                // Only the first successful OK opens a graph window; the flag and the disabled
                // button stop a second one from this window.
                if (f_OutDoorGraph)
                {
                    f_OutDoorGraph = false;
                    OK_Button.IsEnabled = false;

                    // The new graph window is stored in the shared singleton and owned by the top
                    // window, not by this dialog, so it stays open after this dialog closes.
                    m_cmnInfo._OutDoorGraph = new OutDoorWindowGraph();
                    m_cmnInfo._OutDoorGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._OutDoorGraph.Show();
                    // Closing after showing the graph window also triggers
                    // OutDoorDataWindow_Closing.
                    this.Close();
                }
            }
            else
            {
                // Shown when OK is pressed with no selection.
                MessageBox.Show("No Data");
            }
        }
        /// <summary>
        /// Runs on every close route, whether Cancel, OK or the window frame, and sets the main
        /// window's static f_OutDoorData flag to true.
        /// </summary>
        private void OutDoorDataWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MainLinkToolUvWindow.f_OutDoorData = true;
        }

        /// <summary>
        /// Points the public interface properties at the XAML-generated controls. Must run after
        /// InitializeComponent, which creates those controls.
        /// </summary>
        private void InitializeInterface()
        {
            // OK_BTN exposes the same button that CheckBox_CountChange and OK_Button_Click enable
            // and disable.
            this.OK_BTN = this.OK_Button;
            // Center unit: element header, then each row label, then each row checkbox, matching
            // the XAML names case by case.
            this.C_ELEMENT = this.C_Element;
            this.C_COMP_LABEL = this.C_Comp_Label;
            this.C_PDPS_LABEL = this.C_PDPS_Label;
            this.C_TD_LABEL = this.C_TD_Label;
            this.C_TS_LABEL = this.C_TS_Label;
            this.C_TK_LABEL = this.C_TK_Label;
            this.C_TE_LABEL = this.C_TE_Label;
            this.C_TL_LABEL = this.C_TL_Label;
            this.C_TG_LABEL = this.C_TG_Label;
            this.C_PMV1_LABEL = this.C_PMV1_Label;
            this.C_PMV234_LABEL = this.C_PMV234_Label;
            this.C_TO_LABEL = this.C_TO_Label;
            this.C_4WAYSV_LABEL = this.C_4waySV_Label;
            this.C_SV4X_LABEL = this.C_SV4X_Label;
            this.C_FAN_LABEL = this.C_Fan_Label;
            this.C_IN_LABEL = this.C_In_Label;

            this.C_COMP_CHECKBOX = this.C_Comp_CheckBox;
            this.C_PDPS_CHECKBOX = this.C_PDPS_CheckBox;
            this.C_TD_CHECKBOX = this.C_TD_CheckBox;
            this.C_TS_CHECKBOX = this.C_TS_CheckBox;
            this.C_TK_CHECKBOX = this.C_TK_CheckBox;
            this.C_TE_CHECKBOX = this.C_TE_CheckBox;
            this.C_TL_CHECKBOX = this.C_TL_CheckBox;
            this.C_TG_CHECKBOX = this.C_TG_CheckBox;
            this.C_PMV1_CHECKBOX = this.C_PMV1_CheckBox;
            this.C_PMV234_CHECKBOX = this.C_PMV234_CheckBox;
            this.C_TO_CHECKBOX = this.C_TO_CheckBox;
            this.C_4WAYSV_CHECKBOX = this.C_4waySV_CheckBox;
            this.C_SV4X_CHECKBOX = this.C_SV4X_CheckBox;
            this.C_FAN_CHECKBOX = this.C_Fan_CheckBox;
            this.C_IN_CHECKBOX = this.C_In_CheckBox;

            // Terminal 1 to 4 blocks below repeat the center pattern for the T1 to T4 controls.
            this.T1_ELEMENT = this.T1_Element;
            this.T1_COMP_LABEL = this.T1_Comp_Label;
            this.T1_PDPS_LABEL = this.T1_PDPS_Label;
            this.T1_TD_LABEL = this.T1_TD_Label;
            this.T1_TS_LABEL = this.T1_TS_Label;
            this.T1_TK_LABEL = this.T1_TK_Label;
            this.T1_TE_LABEL = this.T1_TE_Label;
            this.T1_TL_LABEL = this.T1_TL_Label;
            this.T1_TG_LABEL = this.T1_TG_Label;
            this.T1_PMV1_LABEL = this.T1_PMV1_Label;
            this.T1_PMV234_LABEL = this.T1_PMV234_Label;
            this.T1_TO_LABEL = this.T1_TO_Label;
            this.T1_4WAYSV_LABEL = this.T1_4waySV_Label;
            this.T1_SV4X_LABEL = this.T1_SV4X_Label;
            this.T1_FAN_LABEL = this.T1_Fan_Label;

            this.T1_COMP_CHECKBOX = this.T1_Comp_CheckBox;
            this.T1_PDPS_CHECKBOX = this.T1_PDPS_CheckBox;
            this.T1_TD_CHECKBOX = this.T1_TD_CheckBox;
            this.T1_TS_CHECKBOX = this.T1_TS_CheckBox;
            this.T1_TK_CHECKBOX = this.T1_TK_CheckBox;
            this.T1_TE_CHECKBOX = this.T1_TE_CheckBox;
            this.T1_TL_CHECKBOX = this.T1_TL_CheckBox;
            this.T1_TG_CHECKBOX = this.T1_TG_CheckBox;
            this.T1_PMV1_CHECKBOX = this.T1_PMV1_CheckBox;
            this.T1_PMV234_CHECKBOX = this.T1_PMV234_CheckBox;
            this.T1_TO_CHECKBOX = this.T1_TO_CheckBox;
            this.T1_4WAYSV_CHECKBOX = this.T1_4waySV_CheckBox;
            this.T1_SV4X_CHECKBOX = this.T1_SV4X_CheckBox;
            this.T1_FAN_CHECKBOX = this.T1_Fan_CheckBox;

            this.T2_ELEMENT = this.T2_Element;
            this.T2_COMP_LABEL = this.T2_Comp_Label;
            this.T2_PDPS_LABEL = this.T2_PDPS_Label;
            this.T2_TD_LABEL = this.T2_TD_Label;
            this.T2_TS_LABEL = this.T2_TS_Label;
            this.T2_TK_LABEL = this.T2_TK_Label;
            this.T2_TE_LABEL = this.T2_TE_Label;
            this.T2_TL_LABEL = this.T2_TL_Label;
            this.T2_TG_LABEL = this.T2_TG_Label;
            this.T2_PMV1_LABEL = this.T2_PMV1_Label;
            this.T2_PMV234_LABEL = this.T2_PMV234_Label;
            this.T2_TO_LABEL = this.T2_TO_Label;
            this.T2_4WAYSV_LABEL = this.T2_4waySV_Label;
            this.T2_SV4X_LABEL = this.T2_SV4X_Label;
            this.T2_FAN_LABEL = this.T2_Fan_Label;

            this.T2_COMP_CHECKBOX = this.T2_Comp_CheckBox;
            this.T2_PDPS_CHECKBOX = this.T2_PDPS_CheckBox;
            this.T2_TD_CHECKBOX = this.T2_TD_CheckBox;
            this.T2_TS_CHECKBOX = this.T2_TS_CheckBox;
            this.T2_TK_CHECKBOX = this.T2_TK_CheckBox;
            this.T2_TE_CHECKBOX = this.T2_TE_CheckBox;
            this.T2_TL_CHECKBOX = this.T2_TL_CheckBox;
            this.T2_TG_CHECKBOX = this.T2_TG_CheckBox;
            this.T2_PMV1_CHECKBOX = this.T2_PMV1_CheckBox;
            this.T2_PMV234_CHECKBOX = this.T2_PMV234_CheckBox;
            this.T2_TO_CHECKBOX = this.T2_TO_CheckBox;
            this.T2_4WAYSV_CHECKBOX = this.T2_4waySV_CheckBox;
            this.T2_SV4X_CHECKBOX = this.T2_SV4X_CheckBox;
            this.T2_FAN_CHECKBOX = this.T2_Fan_CheckBox;

            this.T3_ELEMENT = this.T3_Element;
            this.T3_COMP_LABEL = this.T3_Comp_Label;
            this.T3_PDPS_LABEL = this.T3_PDPS_Label;
            this.T3_TD_LABEL = this.T3_TD_Label;
            this.T3_TS_LABEL = this.T3_TS_Label;
            this.T3_TK_LABEL = this.T3_TK_Label;
            this.T3_TE_LABEL = this.T3_TE_Label;
            this.T3_TL_LABEL = this.T3_TL_Label;
            this.T3_TG_LABEL = this.T3_TG_Label;
            this.T3_PMV1_LABEL = this.T3_PMV1_Label;
            this.T3_PMV234_LABEL = this.T3_PMV234_Label;
            this.T3_TO_LABEL = this.T3_TO_Label;
            this.T3_4WAYSV_LABEL = this.T3_4waySV_Label;
            this.T3_SV4X_LABEL = this.T3_SV4X_Label;
            this.T3_FAN_LABEL = this.T3_Fan_Label;

            this.T3_COMP_CHECKBOX = this.T3_Comp_CheckBox;
            this.T3_PDPS_CHECKBOX = this.T3_PDPS_CheckBox;
            this.T3_TD_CHECKBOX = this.T3_TD_CheckBox;
            this.T3_TS_CHECKBOX = this.T3_TS_CheckBox;
            this.T3_TK_CHECKBOX = this.T3_TK_CheckBox;
            this.T3_TE_CHECKBOX = this.T3_TE_CheckBox;
            this.T3_TL_CHECKBOX = this.T3_TL_CheckBox;
            this.T3_TG_CHECKBOX = this.T3_TG_CheckBox;
            this.T3_PMV1_CHECKBOX = this.T3_PMV1_CheckBox;
            this.T3_PMV234_CHECKBOX = this.T3_PMV234_CheckBox;
            this.T3_TO_CHECKBOX = this.T3_TO_CheckBox;
            this.T3_4WAYSV_CHECKBOX = this.T3_4waySV_CheckBox;
            this.T3_SV4X_CHECKBOX = this.T3_SV4X_CheckBox;
            this.T3_FAN_CHECKBOX = this.T3_Fan_CheckBox;

            this.T4_ELEMENT = this.T4_Element;
            this.T4_COMP_LABEL = this.T4_Comp_Label;
            this.T4_PDPS_LABEL = this.T4_PDPS_Label;
            this.T4_TD_LABEL = this.T4_TD_Label;
            this.T4_TS_LABEL = this.T4_TS_Label;
            this.T4_TK_LABEL = this.T4_TK_Label;
            this.T4_TE_LABEL = this.T4_TE_Label;
            this.T4_TL_LABEL = this.T4_TL_Label;
            this.T4_TG_LABEL = this.T4_TG_Label;
            this.T4_PMV1_LABEL = this.T4_PMV1_Label;
            this.T4_PMV234_LABEL = this.T4_PMV234_Label;
            this.T4_TO_LABEL = this.T4_TO_Label;
            this.T4_4WAYSV_LABEL = this.T4_4waySV_Label;
            this.T4_SV4X_LABEL = this.T4_SV4X_Label;
            this.T4_FAN_LABEL = this.T4_Fan_Label;

            this.T4_COMP_CHECKBOX = this.T4_Comp_CheckBox;
            this.T4_PDPS_CHECKBOX = this.T4_PDPS_CheckBox;
            this.T4_TD_CHECKBOX = this.T4_TD_CheckBox;
            this.T4_TS_CHECKBOX = this.T4_TS_CheckBox;
            this.T4_TK_CHECKBOX = this.T4_TK_CheckBox;
            this.T4_TE_CHECKBOX = this.T4_TE_CheckBox;
            this.T4_TL_CHECKBOX = this.T4_TL_CheckBox;
            this.T4_TG_CHECKBOX = this.T4_TG_CheckBox;
            this.T4_PMV1_CHECKBOX = this.T4_PMV1_CheckBox;
            this.T4_PMV234_CHECKBOX = this.T4_PMV234_CheckBox;
            this.T4_TO_CHECKBOX = this.T4_TO_CheckBox;
            this.T4_4WAYSV_CHECKBOX = this.T4_4waySV_CheckBox;
            this.T4_SV4X_CHECKBOX = this.T4_SV4X_CheckBox;
            this.T4_FAN_CHECKBOX = this.T4_Fan_CheckBox;
        }

        /// <summary>
        /// Explicit interface members forward to the Window's own Show, Activate, Close and Owner,
        /// so code holding only IOutDoorDataWindow can drive this dialog.
        /// </summary>
        void IOutDoorDataWindow.Show()
        {
            this.Show();
        }

        /// <summary>
        /// Returns Window.Activate's result unchanged.
        /// </summary>
        bool IOutDoorDataWindow.Activate()
        {
            return this.Activate();
        }

        /// <summary>
        /// Goes through the normal Close, so the Closing handler still runs.
        /// </summary>
        void IOutDoorDataWindow.Close()
        {
            this.Close();
        }

        /// <summary>
        /// Owner is read and written straight through to the Window's Owner property.
        /// </summary>
        Window IOutDoorDataWindow.Owner
        {
            get
            {
                return this.Owner;
            }
            set
            {
                this.Owner = value;
            }
        }
    }
}

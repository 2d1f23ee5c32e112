/*
 * Lets the user pick up to nine outdoor-unit data items to graph, from a center group and four
 * terminal groups, and records the order in which they were picked. The constructor wires the
 * XAML-named controls into the public interface properties and builds OduDataList, one DataList
 * per checkbox and label pair tagged with a unit number from 1 to 5. It then disables the
 * checkboxes of units whose outdoor data is not valid. Each click goes through OduCheckBox_Click
 * to CheckBox_CountChange, which keeps Check_Count, the OK button and the order numbers shown in
 * the labels in step. OK turns the numbered picks into Graph_Name and Line_Name, opens
 * OutDoorWindowGraph and closes this window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.ComponentModel;




namespace LinkToolUv
{
    /// <summary>
    /// OutDoorDataWindow_SHRM_A.xaml の相互作用ロジック
    /// </summary>
    public partial class OutDoorDataWindow_shrm_a : Window, IOutDoorDataWindow
    {
        //パブリック宣言
        public Button OK_BTN { get; set; } = new Button();
        /// <summary>
        /// Control properties exposed through IOutDoorDataWindow. Each starts as a new control made
        /// by its initializer and is replaced by the matching XAML element in InitializeInterface,
        /// so the public property reaches the control on screen only after that call.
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
        /// <summary>
        /// InitializeInterface assigns nothing to this, C_EER_LABEL or their two checkboxes, and
        /// none of them appears in OduDataList. They keep the controls made by their initializers.
        /// </summary>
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
        /// <summary>
        /// Terminal 1 controls. They carry unit number 2 in OduDataList and map to Term1Grid in
        /// CheckOutdoorExist.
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
        /// <summary>
        /// The T1 to T4 IN label and checkbox properties are not assigned in InitializeInterface
        /// and have no OduDataList entry. They keep the controls made by their initializers.
        /// </summary>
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
        /// Terminal 2 controls, unit number 3, Term2Grid.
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
        /// Terminal 3 controls, unit number 4, Term3Grid.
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
        /// Terminal 4 controls, unit number 5, Term4Grid.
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
        /// Cap on how many boxes can be checked at once. CheckBox_CountChange disables every
        /// unchecked box when the count reaches it. OK_Button_Click creates exactly this many slots
        /// in Graph_Name and Line_Name.
        /// </summary>
        public int Max_Check_Count { get; } = 9;
        /// <summary>
        /// Number of boxes currently checked. The labels of checked boxes are numbered 1 to
        /// Check_Count with no gaps, so this is also the highest order number on screen.
        /// </summary>
        public int Check_Count { get; set; }
        /// <summary>
        /// While true, a check enables OK and OK opens the graph window. OK_Button_Click sets it
        /// false as soon as it opens the graph.
        /// </summary>
        public bool f_OutDoorGraph { get; set; } = true;
        /// <summary>
        /// One entry per selectable item, holding its unit number, checkbox, order label and the
        /// names used for graph and line titles. It is filled once in the constructor, and the
        /// click, count and OK handlers search it linearly.
        /// </summary>
        public List<DataList> OduDataList { get; set; } = new List<DataList>();
        /// <summary>
        /// Filled by OK_Button_Click with one title per slot. The index is the selection order
        /// minus one, and "NoData" marks unused slots.
        /// </summary>
        public List<string> Graph_Name { get; set; } = new List<string>();
        /// <summary>
        /// Parallel to Graph_Name. Each slot is a list of three line names pre-filled with
        /// "NoData".
        /// </summary>
        public List<List<string>> Line_Name { get; set; } = new List<List<string>>();

        //メンバ変数宣言
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// コンストラクタに相当
        /// </summary>
        public OutDoorDataWindow_shrm_a()
        {
            // Must come first, because the XAML-named controls used below are null until the
            // layout is loaded.
            InitializeComponent();

            // Copies the loaded controls into the public interface properties before anything
            // reads them.
            InitializeInterface();

            // Center group, unit 1. Each entry takes the unit number, checkbox, label and a group
            // prefix, then three runs of three names, with null filling unused positions. For
            // example, PMV1 and TO carry one name, while TS, TE, TL and TG carry three. The center
            // has 18 entries, including PMV56, SV3X, SV27 and In rows that the terminal groups
            // lack.
            OduDataList.Add(new DataList(1, C_Comp_CheckBox, C_Comp_Label, "センター:", "Comp1", "Comp2", null, "Cmp1", "Cmp2", null, "CMP1_strval", "CMP2_strval", null));
            OduDataList.Add(new DataList(1, C_PDPS_CheckBox, C_PDPS_Label, "センター:", "PD", "PS", null, "Pd", "Ps", null, "PD_strval", "PS_strval", null));
            OduDataList.Add(new DataList(1, C_TD_CheckBox, C_TD_Label, "センター:", "TD1", "TD2", null, "Td1", "Td2", null, "TD1_strval", "TD2_strval", null));
            OduDataList.Add(new DataList(1, C_TS_CheckBox, C_TS_Label, "センター:", "TS1", "TS2", "TS3", "Ts1", "Ts2", "Ts3", "TS1_strval", "TS2_strval", "TS3_strval"));
            OduDataList.Add(new DataList(1, C_TK_CheckBox, C_TK_Label, "センター:", "TK1", "TK2", null, "Tk1", "Tk2", null, "TK1_strval", "TK2_strval", null));
            OduDataList.Add(new DataList(1, C_TE_CheckBox, C_TE_Label, "センター:", "TE1", "TE2", "TE3", "Te1", "Te2", "Te3", "TE1_strval", "TE2_strval", "TE3_strval"));
            OduDataList.Add(new DataList(1, C_TL_CheckBox, C_TL_Label, "センター:", "TL1", "TL2", "TL3", "Tl1", "Tl2", "Tl3", "TL1_strval", "TL2_strval", "TL3_strval"));
            OduDataList.Add(new DataList(1, C_TG_CheckBox, C_TG_Label, "センター:", "TG1", "TG2", "TG3", "Tg1", "Tg2", "Tg3", "TG1_strval", "TG2_strval", "TG3_strval"));
            OduDataList.Add(new DataList(1, C_PMV1_CheckBox, C_PMV1_Label, "センター:", "PMV1", null, null, "Pmv1", null, null, "PMV1_strval", null, null));
            OduDataList.Add(new DataList(1, C_PMV234_CheckBox, C_PMV234_Label, "センター:", "PMV2", "PMV3", "PMV4", "Pmv2", "Pmv3", "Pmv4", "PMV2_strval", "PMV3_strval", "PMV4_strval"));
            // The PMV56, SV3X and SV27 controls are used only in these entries and have no public
            // interface property.
            OduDataList.Add(new DataList(1, C_PMV56_CheckBox, C_PMV56_Label, "センター:", "PMV5", "PMV6", null, "Pmv5", "Pmv6", null, "PMV5_strval", "PMV6_strval", null));
            OduDataList.Add(new DataList(1, C_TO_CheckBox, C_TO_Label, "センター:", "TO", null, null, "To", null, null, "TO_strval", null, null));
            OduDataList.Add(new DataList(1, C_4waySV_CheckBox, C_4waySV_Label, "センター:", "四方弁1", "四方弁2", "四方弁3", "FourWay", "FourWay2", "FourWay3", "FOURWAY_strval", "FOURWAY2_strval", "FOURWAY3_strval"));
            OduDataList.Add(new DataList(1, C_SV3X_CheckBox, C_SV3X_Label, "センター:", "SV3D", "SV3F", null, "Sv3D", "Sv3F", null, "SV3D_strval", "SV3F_strval", null));
            OduDataList.Add(new DataList(1, C_SV4X_CheckBox, C_SV4X_Label, "センター:", "SV41", "SV42", null, "Sv41", "Sv42", null, "SV41_strval", "SV42_strval", null));
            OduDataList.Add(new DataList(1, C_SV27_CheckBox, C_SV27_Label, "センター:", "SV2", "SV7", null, "Sv2", "Sv7", null, "SV2_strval", "SV7_strval", null));
            OduDataList.Add(new DataList(1, C_Fan_CheckBox, C_Fan_Label, "センター:", "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null, "Fan", null, null, "FAN_strval", null, null));
            OduDataList.Add(new DataList(1, C_In_CheckBox, C_In_Label, "センター:", "室内指令", null, null, "TotalReqCapa_val", null, null, "TotalReqCapa_strval", null, null));
            
            // Terminal 1 group, unit 2. Each terminal group has 14 entries.
            OduDataList.Add(new DataList(2, T1_Comp_CheckBox, T1_Comp_Label, "ターミナル1:", "Comp1", "Comp2", null, "Cmp1", "Cmp2", null, "CMP1_strval", "CMP2_strval", null));
            OduDataList.Add(new DataList(2, T1_PDPS_CheckBox, T1_PDPS_Label, "ターミナル1:", "PD", "PS", null,"Pd", "Ps", null, "PD_strval", "PS_strval", null));
            OduDataList.Add(new DataList(2, T1_TD_CheckBox, T1_TD_Label, "ターミナル1:", "TD1", "TD2", null, "Td1", "Td2", null, "TD1_strval", "TD2_strval", null));
            // Terminal TS rows name only TS1 and TS3, where the center row names TS1 to TS3.
            OduDataList.Add(new DataList(2, T1_TS_CheckBox, T1_TS_Label, "ターミナル1:", "TS1", "TS3", null, "Ts1", "Ts3", null, "TS1_strval", "TS3_strval", null));
            OduDataList.Add(new DataList(2, T1_TK_CheckBox, T1_TK_Label, "ターミナル1:", "TK1", "TK2", null, "Tk1", "Tk2", null, "TK1_strval", "TK2_strval", null));
            OduDataList.Add(new DataList(2, T1_TE_CheckBox, T1_TE_Label, "ターミナル1:", "TE1", "TE2", "TE3", "Te1", "Te2", "Te3", "TE1_strval", "TE2_strval", "TE3_strval"));
            OduDataList.Add(new DataList(2, T1_TL_CheckBox, T1_TL_Label, "ターミナル1:", "TL1", "TL2", "TL3", "Tl1", "Tl2", "Tl3", "TL1_strval", "TL2_strval", "TL3_strval"));
            OduDataList.Add(new DataList(2, T1_TG_CheckBox, T1_TG_Label, "ターミナル1:", "TG1", "TG2", "TG3", "Tg1", "Tg2", "Tg3", "TG1_strval", "TG2_strval", "TG3_strval"));
            OduDataList.Add(new DataList(2, T1_PMV1_CheckBox, T1_PMV1_Label, "ターミナル1:", "PMV1", null, null, "Pmv1", null, null ,"PMV1_strval", null, null));
            OduDataList.Add(new DataList(2, T1_PMV234_CheckBox, T1_PMV234_Label, "ターミナル1:", "PMV2", "PMV3", "PMV4", "Pmv2", "Pmv3", "Pmv4", "PMV2_strval", "PMV3_strval", "PMV4_strval"));
            OduDataList.Add(new DataList(2, T1_TO_CheckBox, T1_TO_Label, "ターミナル1:", "TO", null, null, "To", null, null, "TO_strval", null, null));
            // In terminal groups the 4waySV row also carries SV3D and SV3F, which the center keeps
            // as a separate SV3X row.
            OduDataList.Add(new DataList(2, T1_4waySV_CheckBox, T1_4waySV_Label, "ターミナル1:", "四方弁", "SV3D", "SV3F", "FourWay", "Sv3D", "Sv3F", "FOURWAY_strval", "SV3D_strval", "SV3F_strval"));
            // Terminal SV4X rows add SV5B as a third name, where the center row stops at SV42.
            OduDataList.Add(new DataList(2, T1_SV4X_CheckBox, T1_SV4X_Label, "ターミナル1:", "SV41", "SV42", "SV5B", "Sv41", "Sv42", "Sv5B", "SV41_strval", "SV42_strval", "SV5B_strval"));
            OduDataList.Add(new DataList(2, T1_Fan_CheckBox, T1_Fan_Label, "ターミナル1:", "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null, "Fan", null, null, "FAN_strval", null, null));

            // Terminal 2 group, unit 3, laid out the same as terminal 1.
            OduDataList.Add(new DataList(3, T2_Comp_CheckBox, T2_Comp_Label, "ターミナル2:", "Comp1", "Comp2", null, "Cmp1", "Cmp2", null, "CMP1_strval", "CMP2_strval", null));
            OduDataList.Add(new DataList(3, T2_PDPS_CheckBox, T2_PDPS_Label, "ターミナル2:", "PD", "PS", null, "Pd", "Ps", null, "PD_strval", "PS_strval", null));
            OduDataList.Add(new DataList(3, T2_TD_CheckBox, T2_TD_Label, "ターミナル2:", "TD1", "TD2",null, "Td1", "Td2", null, "TD1_strval", "TD2_strval", null));
            OduDataList.Add(new DataList(3, T2_TS_CheckBox, T2_TS_Label, "ターミナル2:", "TS1", "TS3", null, "Ts1", "Ts3", null, "TS1_strval", "TS3_strval", null));
            OduDataList.Add(new DataList(3, T2_TK_CheckBox, T2_TK_Label, "ターミナル2:", "TK1", "TK2",null, "Tk1", "Tk2", null, "TK1_strval", "TK2_strval", null));
            OduDataList.Add(new DataList(3, T2_TE_CheckBox, T2_TE_Label, "ターミナル2:", "TE1", "TE2", "TE3","Te1", "Te2", "Te3", "TE1_strval", "TE2_strval", "TE3_strval"));
            OduDataList.Add(new DataList(3, T2_TL_CheckBox, T2_TL_Label, "ターミナル2:", "TL1", "TL2", "TL3", "Tl1", "Tl2", "Tl3", "TL1_strval", "TL2_strval", "TL3_strval"));
            OduDataList.Add(new DataList(3, T2_TG_CheckBox, T2_TG_Label, "ターミナル2:", "TG1", "TG2", "TG3","Tg1", "Tg2", "Tg3", "TG1_strval", "TG2_strval", "TG3_strval"));
            OduDataList.Add(new DataList(3, T2_PMV1_CheckBox, T2_PMV1_Label, "ターミナル2:", "PMV1", null, null,"Pmv1", null, null, "PMV1_strval", null, null));
            OduDataList.Add(new DataList(3, T2_PMV234_CheckBox, T2_PMV234_Label, "ターミナル2:", "PMV2", "PMV3", "PMV4", "Pmv2", "Pmv3", "Pmv4", "PMV2_strval", "PMV3_strval", "PMV4_strval"));
            OduDataList.Add(new DataList(3, T2_TO_CheckBox, T2_TO_Label, "ターミナル2:", "TO", null, null, "To", null, null, "TO_strval", null, null));
            OduDataList.Add(new DataList(3, T2_4waySV_CheckBox, T2_4waySV_Label, "ターミナル2:", "四方弁", "SV3D", "SV3F", "FourWay", "Sv3D", "Sv3F", "FOURWAY_strval", "SV3D_strval", "SV3F_strval"));
            OduDataList.Add(new DataList(3, T2_SV4X_CheckBox, T2_SV4X_Label, "ターミナル2:", "SV41", "SV42", "SV5B", "Sv41", "Sv42", "Sv5B", "SV41_strval", "SV42_strval", "SV5B_strval"));
            OduDataList.Add(new DataList(3, T2_Fan_CheckBox, T2_Fan_Label, "ターミナル2:", "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null, "Fan", null, null, "FAN_strval", null, null));

            // Terminal 3 group, unit 4, same layout.
            OduDataList.Add(new DataList(4, T3_Comp_CheckBox, T3_Comp_Label, "ターミナル3:", "Comp1", "Comp2", null, "Cmp1", "Cmp2", null, "CMP1_strval", "CMP2_strval", null));
            OduDataList.Add(new DataList(4, T3_PDPS_CheckBox, T3_PDPS_Label, "ターミナル3:", "PD", "PS", null, "Pd", "Ps", null, "PD_strval", "PS_strval", null));
            OduDataList.Add(new DataList(4, T3_TD_CheckBox, T3_TD_Label, "ターミナル3:", "TD1", "TD2", null, "Td1", "Td2", null, "TD1_strval", "TD2_strval", null));
            OduDataList.Add(new DataList(4, T3_TS_CheckBox, T3_TS_Label, "ターミナル3:", "TS1", "TS3", null, "Ts1", "Ts3", null, "TS1_strval", "TS3_strval", null));
            OduDataList.Add(new DataList(4, T3_TK_CheckBox, T3_TK_Label, "ターミナル3:", "TK1", "TK2", null, "Tk1", "Tk2", null, "TK1_strval", "TK2_strval", null));
            OduDataList.Add(new DataList(4, T3_TE_CheckBox, T3_TE_Label, "ターミナル3:", "TE1", "TE2", "TE3", "Te1", "Te2", "Te3", "TE1_strval", "TE2_strval", "TE3_strval"));
            OduDataList.Add(new DataList(4, T3_TL_CheckBox, T3_TL_Label, "ターミナル3:", "TL1", "TL2", "TL3", "Tl1", "Tl2", "Tl3", "TL1_strval", "TL2_strval", "TL3_strval"));
            OduDataList.Add(new DataList(4, T3_TG_CheckBox, T3_TG_Label, "ターミナル3:", "TG1", "TG2", "TG3", "Tg1", "Tg2", "Tg3", "TG1_strval", "TG2_strval", "TG3_strval"));
            OduDataList.Add(new DataList(4, T3_PMV1_CheckBox, T3_PMV1_Label, "ターミナル3:", "PMV1", null, null, "Pmv1", null, null, "PMV1_strval", null, null));
            OduDataList.Add(new DataList(4, T3_PMV234_CheckBox, T3_PMV234_Label, "ターミナル3:", "PMV2", "PMV3", "PMV4", "Pmv2", "Pmv3", "Pmv4", "PMV2_strval", "PMV3_strval", "PMV4_strval"));
            OduDataList.Add(new DataList(4, T3_TO_CheckBox, T3_TO_Label, "ターミナル3:", "TO", null, null, "To", null, null, "TO_strval", null, null));
            OduDataList.Add(new DataList(4, T3_4waySV_CheckBox, T3_4waySV_Label, "ターミナル3:", "四方弁", "SV3D", "SV3F", "FourWay", "Sv3D", "Sv3F", "FOURWAY_strval", "SV3D_strval", "SV3F_strval"));
            OduDataList.Add(new DataList(4, T3_SV4X_CheckBox, T3_SV4X_Label, "ターミナル3:", "SV41", "SV42", "SV5B", "Sv41", "Sv42", "Sv5B", "SV41_strval", "SV42_strval", "SV5B_strval"));
            OduDataList.Add(new DataList(4, T3_Fan_CheckBox, T3_Fan_Label, "ターミナル3:", "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null, "Fan", null, null, "FAN_strval", null, null));

            // Terminal 4 group, unit 5, same layout.
            OduDataList.Add(new DataList(5, T4_Comp_CheckBox, T4_Comp_Label, "ターミナル4:", "Comp1", "Comp2", null, "Cmp1", "Cmp2", null, "CMP1_strval", "CMP2_strval", null));
            OduDataList.Add(new DataList(5, T4_PDPS_CheckBox, T4_PDPS_Label, "ターミナル4:", "PD", "PS", null, "Pd", "Ps", null, "PD_strval", "PS_strval", null));
            OduDataList.Add(new DataList(5, T4_TD_CheckBox, T4_TD_Label, "ターミナル4:", "TD1", "TD2", null, "Td1", "Td2", null, "TD1_strval", "TD2_strval", null));
            OduDataList.Add(new DataList(5, T4_TS_CheckBox, T4_TS_Label, "ターミナル4:", "TS1", "TS3", null, "Ts1", "Ts3", null, "TS1_strval", "TS3_strval", null));
            OduDataList.Add(new DataList(5, T4_TK_CheckBox, T4_TK_Label, "ターミナル4:", "TK1", "TK2", null, "Tk1", "Tk2", null, "TK1_strval", "TK2_strval", null));
            OduDataList.Add(new DataList(5, T4_TE_CheckBox, T4_TE_Label, "ターミナル4:", "TE1", "TE2", "TE3", "Te1", "Te2", "Te3", "TE1_strval", "TE2_strval", "TE3_strval"));
            OduDataList.Add(new DataList(5, T4_TL_CheckBox, T4_TL_Label, "ターミナル4:", "TL1", "TL2", "TL3", "Tl1", "Tl2", "Tl3", "TL1_strval", "TL2_strval", "TL3_strval"));
            OduDataList.Add(new DataList(5, T4_TG_CheckBox, T4_TG_Label, "ターミナル4:", "TG1", "TG2", "TG3", "Tg1", "Tg2", "Tg3", "TG1_strval", "TG2_strval", "TG3_strval"));
            OduDataList.Add(new DataList(5, T4_PMV1_CheckBox, T4_PMV1_Label, "ターミナル4:", "PMV1", null, null, "Pmv1", null, null, "PMV1_strval", null, null));
            OduDataList.Add(new DataList(5, T4_PMV234_CheckBox, T4_PMV234_Label, "ターミナル4:", "PMV2", "PMV3", "PMV4", "Pmv2", "Pmv3", "Pmv4", "PMV2_strval", "PMV3_strval", "PMV4_strval"));
            OduDataList.Add(new DataList(5, T4_TO_CheckBox, T4_TO_Label, "ターミナル4:", "TO", null, null, "To", null, null, "TO_strval", null, null));
            OduDataList.Add(new DataList(5, T4_4waySV_CheckBox, T4_4waySV_Label, "ターミナル4:", "四方弁", "SV3D", "SV3F", "FourWay", "Sv3D", "Sv3F", "FOURWAY_strval", "SV3D_strval", "SV3F_strval"));
            OduDataList.Add(new DataList(5, T4_SV4X_CheckBox, T4_SV4X_Label, "ターミナル4:", "SV41", "SV42", "SV5B", "Sv41", "Sv42", "Sv5B", "SV41_strval", "SV42_strval", "SV5B_strval"));
            OduDataList.Add(new DataList(5, T4_Fan_CheckBox, T4_Fan_Label, "ターミナル4:", "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null, "Fan", null, null, "FAN_strval", null, null));

            // Has to run after the list is complete, because it disables checkboxes by walking
            // OduDataList.
            CheckOutdoorExist();
        }

        /// <summary>
        /// 未接続室外チェック
        /// </summary>
        private void CheckOutdoorExist()
        {
            // Every entry is tested against the last element of UnitDataSet, so that collection
            // must hold at least one element or the Count - 1 index fails. Unit numbers map to
            // grids as follows: 1 is CenterGrid, 2 to 5 are Term1Grid to Term4Grid.
            foreach (DataList Odu in OduDataList)
            {
                if (Odu.UnitNum == 1)
                {
                    // Unless IsValid is true for this unit, the box is disabled and the group's
                    // grid is painted opaque light gray. The grid is repainted once for every
                    // entry of that unit, with the same result each time.
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1].OutDoorData_get(1).IsValid != true)
                    {
                        // A disabled box can't be clicked, so items of an absent unit never get an
                        // order number.
                        Odu.OduCheckBox.IsEnabled = false;
                        CenterGrid.Background = new SolidColorBrush(Color.FromArgb(0xff, 0xe5, 0xe5, 0xe5));
                    }
                }
                // The same test repeats for terminal units 2 to 5, each with its own grid.
                if (Odu.UnitNum == 2)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1].OutDoorData_get(2).IsValid != true)
                    {
                        Odu.OduCheckBox.IsEnabled = false;
                        Term1Grid.Background = new SolidColorBrush(Color.FromArgb(0xff, 0xe5, 0xe5, 0xe5));
                    }
                }
                if (Odu.UnitNum == 3)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1].OutDoorData_get(3).IsValid != true)
                    {
                        Odu.OduCheckBox.IsEnabled = false;
                        Term2Grid.Background = new SolidColorBrush(Color.FromArgb(0xff, 0xe5, 0xe5, 0xe5));
                    }
                }
                if (Odu.UnitNum == 4)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1].OutDoorData_get(4).IsValid != true)
                    {
                        Odu.OduCheckBox.IsEnabled = false;
                        Term3Grid.Background = new SolidColorBrush(Color.FromArgb(0xff, 0xe5, 0xe5, 0xe5));
                    }
                }
                if (Odu.UnitNum == 5)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1].OutDoorData_get(5).IsValid != true)
                    {
                        Odu.OduCheckBox.IsEnabled = false;
                        Term4Grid.Background = new SolidColorBrush(Color.FromArgb(0xff, 0xe5, 0xe5, 0xe5));
                    }
                }
                
            }
        }


        /// <summary>
        /// Updates the selection bookkeeping for one click and returns the order number for the
        /// clicked label. It returns the new Check_Count when checked and 0 when unchecked. check
        /// is the box state after the click. label is that entry's label content before the click,
        /// so when unchecking it must hold the box's order number.
        /// </summary>
        private int CheckBox_CountChange(bool? check, object label)
        {
            int Count = 0;

            // check is bool?, so only a definite true counts as a selection; false and null both
            // take the uncheck path.
            if (check == true)
            {
                // For example, with two boxes already checked, a third check makes Check_Count 3
                // and that box's label shows 3.
                Check_Count++;
                Count = Check_Count;

                // OK becomes clickable only while the graph has not yet been opened from this
                // window.
                if (f_OutDoorGraph) OK_Button.IsEnabled = true;

                // At nine selections every unchecked box is disabled, so a tenth can't be picked.
                // Checked boxes stay enabled so they can still be cleared.
                if (Check_Count >= Max_Check_Count)
                {
                    foreach (DataList Odu in OduDataList)
                    {
                        if (Odu.OduCheckBox.IsChecked == false) Odu.OduCheckBox.IsEnabled = false;
                    }
                }
            }
            else
            {
                // On an uncheck, the remaining numbers are shifted to close the gap left by the
                // cleared box.
                foreach (DataList Odu in OduDataList)
                {
                    // Labels numbered above the removed number drop by one. For example, with
                    // labels 1, 2 and 3, clearing box 2 turns 3 into 2. The cleared box's own
                    // number equals the removed one, so it is left for the caller to blank. Empty
                    // labels are skipped before int.Parse is reached.
                    if (Odu.OduLabel.Content.ToString() != "" && int.Parse(label.ToString()) < int.Parse(Odu.OduLabel.Content.ToString()))
                    {
                        Odu.OduLabel.Content = int.Parse(Odu.OduLabel.Content.ToString()) - 1;
                    }

                    // Any uncheck drops the count below the cap, so boxes disabled by the cap are
                    // enabled again. This only happens for units whose outdoor data is valid,
                    // which keeps CheckOutdoorExist's disabling in place.
                    for (int i = 1; i < 6; i++)
                    {
                        if (Odu.UnitNum == i)
                        {
                            if (m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1].OutDoorData_get(i).IsValid == true)
                            {
                                Odu.OduCheckBox.IsEnabled = true;
                            }
                        }
                    }
                }
                // Decremented after renumbering, because the renumber test compares label numbers,
                // not the count.
                Check_Count--;
                // With no selection left, OK is disabled again.
                if (Check_Count <= 0) OK_Button.IsEnabled = false;
            }
            // Returning 0 on the uncheck path tells OduCheckBox_Click to blank the label.
            return Count;
        }


        /// <summary>
        /// チェックボックス変更時に処理を実行
        /// </summary>
        private void OduCheckBox_Click(object sender, RoutedEventArgs e)
        {

            // Finds the entry whose checkbox raised the event by comparing references.
            foreach (DataList Odu in OduDataList)
            {
                if ((CheckBox)sender == Odu.OduCheckBox)
                {
                    // The label's current content is passed in as the old order number before
                    // being overwritten with the returned one.
                    Odu.OduLabel.Content = CheckBox_CountChange(Odu.OduCheckBox.IsChecked, Odu.OduLabel.Content);
                    
                    // A 0 means the box was just unchecked. The label goes back to empty, which
                    // every other method reads as "not selected".
                    if (int.Parse(Odu.OduLabel.Content.ToString()) == 0)
                    {
                        Odu.OduLabel.Content = "";
                        break;
                    }
                    // A checkbox belongs to one entry only, so the search stops at the first
                    // match.
                    break;
                }
            }
        }


        /// <summary>
        /// キャンセルボタン押下時に処理を実行
        /// </summary>
        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            // Closing from here still raises the window's Closing event, as closing after OK does.
            Close();
        }


        /// <summary>
        /// OKボタン押下時に処理を実行
        /// </summary>
        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {
            // Builds the output only if something is selected. Otherwise a message box reports no
            // data and the window stays open.
            if (0 < Check_Count)
            {
                // Both lists are rebuilt from scratch on each press, so earlier contents don't
                // carry over.
                Graph_Name.Clear();
                Line_Name.Clear();

                // Pre-fills all nine slots with "NoData", each with three "NoData" line names.
                // Slots beyond Check_Count keep those values.
                for (int i = 0; i < Max_Check_Count; i++)
                {
                    Graph_Name.Add("NoData");

                    Line_Name.Add(new List<string>());
                    for (int j = 0; j < 3; j++)
                    {
                        Line_Name[i].Add("NoData");
                    }
                }


                // Slot cnt receives the entry labelled cnt + 1, so the slots follow the order of
                // picking, not screen order. For example, if T1 PDPS was checked first and center
                // TD second, slot 0 gets T1 PDPS and slot 1 gets center TD. Renumbering keeps
                // labels 1 to Check_Count contiguous, so each cnt finds its entry.
                for (int cnt = 0; cnt < Check_Count; cnt++)
                {
                    foreach (DataList Odu in OduDataList)
                    {
                        // Empty labels are skipped before int.Parse so unselected entries are
                        // never parsed.
                        if (Odu.OduLabel.Content.ToString() != "" && cnt + 1 == int.Parse(Odu.OduLabel.Content.ToString()))
                        {
                            // The title is the entry's Graph_Name prefix followed by the
                            // checkbox's own caption with surrounding whitespace trimmed.
                            Graph_Name[cnt] = Odu.Graph_Name + Odu.OduCheckBox.Content.ToString().Trim();

                            // Copies the entry's line names, in order, into the slot's positions
                            // starting at 0.
                            int j = 0;
                            foreach (string str in Odu.Line_Name)
                            {
                                Line_Name[cnt][j++] = str;
                            }
                        }
                    }
                }
                // The graph window is opened only once per instance, and the flag and OK button
                // are cleared before it is created.
                if (f_OutDoorGraph)
                {
                    f_OutDoorGraph = false;
                    OK_Button.IsEnabled = false;

                    //OutDoor dataの表示
                    m_cmnInfo._OutDoorGraph = new OutDoorWindowGraph();
                    // The graph window is stored in CmnInfo._OutDoorGraph and owned by the top
                    // window rather than this one. It therefore stays open when this window closes
                    // right after.
                    m_cmnInfo._OutDoorGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._OutDoorGraph.Show();
                    
                    // Closing here raises the Closing event, which sets the main window's flag.
                    this.Close();
                }
            }
            else
            {
                // Reached when Check_Count is 0 or less.
                MessageBox.Show("No Data");
            }
        }

        /// <summary>
        /// Sets the static MainLinkToolUvWindow.f_OutDoorData flag to true. It leaves e.Cancel
        /// untouched, so the close always proceeds.
        /// </summary>
        private void OutDoorDataWindow_Closing(object sender, CancelEventArgs e)
        {
            MainLinkToolUvWindow.f_OutDoorData = true;
        }

        /// <summary>
        /// Points the public properties at the XAML-named controls so interface callers reach what
        /// is on screen. It must run after InitializeComponent, since the named fields are null
        /// before that.
        /// </summary>
        private void InitializeInterface()
        {
            // OK_BTN aliases OK_Button, the control that CheckBox_CountChange and OK_Button_Click
            // enable and disable.
            OK_BTN = OK_Button;
            C_ELEMENT = C_Element;
            C_COMP_LABEL = C_Comp_Label;
            C_PDPS_LABEL = C_PDPS_Label;
            C_TD_LABEL = C_TD_Label;
            C_TS_LABEL = C_TS_Label;
            C_TK_LABEL = C_TK_Label;
            C_TE_LABEL = C_TE_Label;
            C_TL_LABEL = C_TL_Label;
            C_TG_LABEL = C_TG_Label;
            C_PMV1_LABEL = C_PMV1_Label;
            C_PMV234_LABEL = C_PMV234_Label;
            C_TO_LABEL = C_TO_Label;
            C_4WAYSV_LABEL = C_4waySV_Label;
            C_SV4X_LABEL = C_SV4X_Label;
            C_FAN_LABEL = C_Fan_Label;
            // Only the center group has its IN label and checkbox mapped.
            C_IN_LABEL = C_In_Label;
            C_COMP_CHECKBOX = C_Comp_CheckBox;
            C_PDPS_CHECKBOX = C_PDPS_CheckBox;
            C_TD_CHECKBOX = C_TD_CheckBox;
            C_TS_CHECKBOX = C_TS_CheckBox;
            C_TK_CHECKBOX = C_TK_CheckBox;
            C_TE_CHECKBOX = C_TE_CheckBox;
            C_TL_CHECKBOX = C_TL_CheckBox;
            C_TG_CHECKBOX = C_TG_CheckBox;
            C_PMV1_CHECKBOX = C_PMV1_CheckBox;
            C_PMV234_CHECKBOX = C_PMV234_CheckBox;
            C_TO_CHECKBOX = C_TO_CheckBox;
            C_4WAYSV_CHECKBOX = C_4waySV_CheckBox;
            C_SV4X_CHECKBOX = C_SV4X_CheckBox;
            C_FAN_CHECKBOX = C_Fan_CheckBox;
            C_IN_CHECKBOX = C_In_CheckBox;

            // Terminal 1 mapping. It stops at the FAN controls, so no IN control is assigned.
            T1_ELEMENT = T1_Element;
            T1_COMP_LABEL = T1_Comp_Label;
            T1_PDPS_LABEL = T1_PDPS_Label;
            T1_TD_LABEL = T1_TD_Label;
            T1_TS_LABEL = T1_TS_Label;
            T1_TK_LABEL = T1_TK_Label;
            T1_TE_LABEL = T1_TE_Label;
            T1_TL_LABEL = T1_TL_Label;
            T1_TG_LABEL = T1_TG_Label;
            T1_PMV1_LABEL = T1_PMV1_Label;
            T1_PMV234_LABEL = T1_PMV234_Label;
            T1_TO_LABEL = T1_TO_Label;
            T1_4WAYSV_LABEL = T1_4waySV_Label;
            T1_SV4X_LABEL = T1_SV4X_Label;
            T1_FAN_LABEL = T1_Fan_Label;
            T1_COMP_CHECKBOX = T1_Comp_CheckBox;
            T1_PDPS_CHECKBOX = T1_PDPS_CheckBox;
            T1_TD_CHECKBOX = T1_TD_CheckBox;
            T1_TS_CHECKBOX = T1_TS_CheckBox;
            T1_TK_CHECKBOX = T1_TK_CheckBox;
            T1_TE_CHECKBOX = T1_TE_CheckBox;
            T1_TL_CHECKBOX = T1_TL_CheckBox;
            T1_TG_CHECKBOX = T1_TG_CheckBox;
            T1_PMV1_CHECKBOX = T1_PMV1_CheckBox;
            T1_PMV234_CHECKBOX = T1_PMV234_CheckBox;
            T1_TO_CHECKBOX = T1_TO_CheckBox;
            T1_4WAYSV_CHECKBOX = T1_4waySV_CheckBox;
            T1_SV4X_CHECKBOX = T1_SV4X_CheckBox;
            T1_FAN_CHECKBOX = T1_Fan_CheckBox;

            // Terminal 2 mapping, same set as terminal 1.
            T2_ELEMENT = T2_Element;
            T2_COMP_LABEL = T2_Comp_Label;
            T2_PDPS_LABEL = T2_PDPS_Label;
            T2_TD_LABEL = T2_TD_Label;
            T2_TS_LABEL = T2_TS_Label;
            T2_TK_LABEL = T2_TK_Label;
            T2_TE_LABEL = T2_TE_Label;
            T2_TL_LABEL = T2_TL_Label;
            T2_TG_LABEL = T2_TG_Label;
            T2_PMV1_LABEL = T2_PMV1_Label;
            T2_PMV234_LABEL = T2_PMV234_Label;
            T2_TO_LABEL = T2_TO_Label;
            T2_4WAYSV_LABEL = T2_4waySV_Label;
            T2_SV4X_LABEL = T2_SV4X_Label;
            T2_FAN_LABEL = T2_Fan_Label;
            T2_COMP_CHECKBOX = T2_Comp_CheckBox;
            T2_PDPS_CHECKBOX = T2_PDPS_CheckBox;
            T2_TD_CHECKBOX = T2_TD_CheckBox;
            T2_TS_CHECKBOX = T2_TS_CheckBox;
            T2_TK_CHECKBOX = T2_TK_CheckBox;
            T2_TE_CHECKBOX = T2_TE_CheckBox;
            T2_TL_CHECKBOX = T2_TL_CheckBox;
            T2_TG_CHECKBOX = T2_TG_CheckBox;
            T2_PMV1_CHECKBOX = T2_PMV1_CheckBox;
            T2_PMV234_CHECKBOX = T2_PMV234_CheckBox;
            T2_TO_CHECKBOX = T2_TO_CheckBox;
            T2_4WAYSV_CHECKBOX = T2_4waySV_CheckBox;
            T2_SV4X_CHECKBOX = T2_SV4X_CheckBox;
            T2_FAN_CHECKBOX = T2_Fan_CheckBox;

            // Terminal 3 mapping, same set as terminal 1.
            T3_ELEMENT = T3_Element;
            T3_COMP_LABEL = T3_Comp_Label;
            T3_PDPS_LABEL = T3_PDPS_Label;
            T3_TD_LABEL = T3_TD_Label;
            T3_TS_LABEL = T3_TS_Label;
            T3_TK_LABEL = T3_TK_Label;
            T3_TE_LABEL = T3_TE_Label;
            T3_TL_LABEL = T3_TL_Label;
            T3_TG_LABEL = T3_TG_Label;
            T3_PMV1_LABEL = T3_PMV1_Label;
            T3_PMV234_LABEL = T3_PMV234_Label;
            T3_TO_LABEL = T3_TO_Label;
            T3_4WAYSV_LABEL = T3_4waySV_Label;
            T3_SV4X_LABEL = T3_SV4X_Label;
            T3_FAN_LABEL = T3_Fan_Label;
            T3_COMP_CHECKBOX = T3_Comp_CheckBox;
            T3_PDPS_CHECKBOX = T3_PDPS_CheckBox;
            T3_TD_CHECKBOX = T3_TD_CheckBox;
            T3_TS_CHECKBOX = T3_TS_CheckBox;
            T3_TK_CHECKBOX = T3_TK_CheckBox;
            T3_TE_CHECKBOX = T3_TE_CheckBox;
            T3_TL_CHECKBOX = T3_TL_CheckBox;
            T3_TG_CHECKBOX = T3_TG_CheckBox;
            T3_PMV1_CHECKBOX = T3_PMV1_CheckBox;
            T3_PMV234_CHECKBOX = T3_PMV234_CheckBox;
            T3_TO_CHECKBOX = T3_TO_CheckBox;
            T3_4WAYSV_CHECKBOX = T3_4waySV_CheckBox;
            T3_SV4X_CHECKBOX = T3_SV4X_CheckBox;
            T3_FAN_CHECKBOX = T3_Fan_CheckBox;

            // Terminal 4 mapping, same set as terminal 1.
            T4_ELEMENT = T4_Element;
            T4_COMP_LABEL = T4_Comp_Label;
            T4_PDPS_LABEL = T4_PDPS_Label;
            T4_TD_LABEL = T4_TD_Label;
            T4_TS_LABEL = T4_TS_Label;
            T4_TK_LABEL = T4_TK_Label;
            T4_TE_LABEL = T4_TE_Label;
            T4_TL_LABEL = T4_TL_Label;
            T4_TG_LABEL = T4_TG_Label;
            T4_PMV1_LABEL = T4_PMV1_Label;
            T4_PMV234_LABEL = T4_PMV234_Label;
            T4_TO_LABEL = T4_TO_Label;
            T4_4WAYSV_LABEL = T4_4waySV_Label;
            T4_SV4X_LABEL = T4_SV4X_Label;
            T4_FAN_LABEL = T4_Fan_Label;
            T4_COMP_CHECKBOX = T4_Comp_CheckBox;
            T4_PDPS_CHECKBOX = T4_PDPS_CheckBox;
            T4_TD_CHECKBOX = T4_TD_CheckBox;
            T4_TS_CHECKBOX = T4_TS_CheckBox;
            T4_TK_CHECKBOX = T4_TK_CheckBox;
            T4_TE_CHECKBOX = T4_TE_CheckBox;
            T4_TL_CHECKBOX = T4_TL_CheckBox;
            T4_TG_CHECKBOX = T4_TG_CheckBox;
            T4_PMV1_CHECKBOX = T4_PMV1_CheckBox;
            T4_PMV234_CHECKBOX = T4_PMV234_CheckBox;
            T4_TO_CHECKBOX = T4_TO_CheckBox;
            T4_4WAYSV_CHECKBOX = T4_4waySV_CheckBox;
            T4_SV4X_CHECKBOX = T4_SV4X_CheckBox;
            T4_FAN_CHECKBOX = T4_Fan_CheckBox;
        }

        /// <summary>
        /// The explicit interface members forward to the Window base. Calls made through
        /// IOutDoorDataWindow therefore behave like the window's own Show, Activate, Close and
        /// Owner.
        /// </summary>
        void IOutDoorDataWindow.Show()
        {
            base.Show();
        }

        bool IOutDoorDataWindow.Activate()
        {
            // Passes back Window.Activate's result, which tells whether the window was activated.
            return base.Activate();
        }

        void IOutDoorDataWindow.Close()
        {
            // Uses the normal close path, so the Closing handler runs here too.
            base.Close();
        }

        /// <summary>
        /// Reads and writes go straight to Window.Owner. In WPF, an owned window closes with its
        /// owner and stays in front of it.
        /// </summary>
        Window IOutDoorDataWindow.Owner
        {
            get
            {
                return base.Owner;
            }

            set
            {
                base.Owner = value;
            }
        }
    }
}

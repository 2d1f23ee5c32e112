/*
 * Presents a WPF dialog where the user ticks up to nine outdoor-unit data channels, spread over a
 * center unit and four terminal units, and turns the ticks into the title and line-name lists used
 * for a graph. The constructor first copies the XAML controls into public interface properties. It
 * then records each checkbox, its order label and its channel names as a DataList row tagged with
 * a unit number from 1 to 5. Last, it disables rows whose unit has no valid data in the latest
 * system configuration. Each click updates Check_Count and writes the selection order into the
 * row's label, renumbering the others when a box is unticked. OK reads those order numbers to fill
 * Graph_Name and Line_Name, then opens OutDoorWindowGraph through the shared CmnInfo instance and
 * closes the dialog.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;


namespace LinkToolUv
{
    /// <summary>
    /// OutDoorDataWindow_smms_inf.xaml の相互作用ロジック
    /// </summary>

    public partial class OutDoorDataWindow_smms_inf : Window, IOutDoorDataWindow
    {
        /// <summary>
        /// Shared application state from CmnInfo.GetInstance(). This window reads HiddenMode and
        /// the system configuration's UnitDataSet from it, and stores the new graph window through
        /// it. The dialog's behaviour therefore depends on what other windows have put there before
        /// it is constructed.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Each interface property starts as a throwaway control from its initializer.
        /// InitializeInterface replaces it with the control named in the XAML. Anything that reads
        /// these properties before that call sees the throwaway instance, not the one on screen.
        /// </summary>
        public Button   OK_BTN { get; set; } = new Button();
        public Label    C_ELEMENT { get; set; } = new Label();
        public Label    C_COMP_LABEL { get; set; } = new Label();
        public Label    C_PDPS_LABEL { get; set; } = new Label();
        public Label    C_TD_LABEL { get; set; } = new Label();
        public Label    C_TS_LABEL { get; set; } = new Label();
        public Label    C_TK_LABEL { get; set; } = new Label();
        public Label    C_TE_LABEL { get; set; } = new Label();
        public Label    C_TL_LABEL { get; set; } = new Label();
        public Label    C_TG_LABEL { get; set; } = new Label();
        public Label    C_PMV1_LABEL { get; set; } = new Label();
        public Label    C_PMV234_LABEL { get; set; } = new Label();
        public Label    C_TO_LABEL { get; set; } = new Label();
        public Label    C_4WAYSV_LABEL { get; set; } = new Label();
        public Label    C_SV4X_LABEL { get; set; } = new Label();
        public Label    C_FAN_LABEL { get; set; } = new Label();
        /// <summary>
        /// Unlike its neighbours, this label and C_EER_LABEL have no initializer. They hold null
        /// until InitializeInterface assigns C_EstimatedCapacity_Label and C_Eer_Label.
        /// </summary>
        public Label    C_ESTIMATED_CAPACITY_LABEL { get; set; }
        public Label    C_EER_LABEL { get; set; }
        public Label    C_IN_LABEL { get; set; } = new Label();
        /// <summary>
        /// Center-unit checkboxes. Each is paired with the same-named label in an OduDataList row,
        /// and that label shows the order in which the box was ticked.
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
        /// Terminal 1 controls, laid out like the center block; the constructor ties this block's
        /// rows to unit number 2.
        /// </summary>
        public Label    T1_ELEMENT { get; set; } = new Label();
        public Label    T1_COMP_LABEL { get; set; } = new Label();
        public Label    T1_PDPS_LABEL { get; set; } = new Label();
        public Label    T1_TD_LABEL { get; set; } = new Label();
        public Label    T1_TS_LABEL { get; set; } = new Label();
        public Label    T1_TK_LABEL { get; set; } = new Label();
        public Label    T1_TE_LABEL { get; set; } = new Label();
        public Label    T1_TL_LABEL { get; set; } = new Label();
        public Label    T1_TG_LABEL { get; set; } = new Label();
        public Label    T1_PMV1_LABEL { get; set; } = new Label();
        public Label    T1_PMV234_LABEL { get; set; } = new Label();
        public Label    T1_TO_LABEL { get; set; } = new Label();
        public Label    T1_4WAYSV_LABEL { get; set; } = new Label();
        public Label    T1_SV4X_LABEL { get; set; } = new Label();
        public Label    T1_FAN_LABEL { get; set; } = new Label();
        public Label    T1_IN_LABEL { get; set; } = new Label();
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
        public CheckBox T1_ESTIMATED_CAPACITY_CHECKBOX { get; set; } = new CheckBox();
        public CheckBox T1_EER_CHECKBOX { get; set; } = new CheckBox();
        public CheckBox T1_IN_CHECKBOX { get; set; } = new CheckBox();




        /// <summary>
        /// Terminal 2 controls; the constructor ties their rows to unit number 3.
        /// </summary>
        public Label    T2_ELEMENT { get; set; } = new Label();
        public Label    T2_COMP_LABEL { get; set; } = new Label();
        public Label    T2_PDPS_LABEL { get; set; } = new Label();
        public Label    T2_TD_LABEL { get; set; } = new Label();
        public Label    T2_TS_LABEL { get; set; } = new Label();
        public Label    T2_TK_LABEL { get; set; } = new Label();
        public Label    T2_TE_LABEL { get; set; } = new Label();
        public Label    T2_TL_LABEL { get; set; } = new Label();
        public Label    T2_TG_LABEL { get; set; } = new Label();
        public Label    T2_PMV1_LABEL { get; set; } = new Label();
        public Label    T2_PMV234_LABEL { get; set; } = new Label();
        public Label    T2_TO_LABEL { get; set; } = new Label();
        public Label    T2_4WAYSV_LABEL { get; set; } = new Label();
        public Label    T2_SV4X_LABEL { get; set; } = new Label();
        public Label    T2_FAN_LABEL { get; set; } = new Label();
        public Label    T2_IN_LABEL { get; set; } = new Label();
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
        /// Terminal 3 controls; the constructor ties their rows to unit number 4.
        /// </summary>
        public Label    T3_ELEMENT { get; set; } = new Label();
        public Label    T3_COMP_LABEL { get; set; } = new Label();
        public Label    T3_PDPS_LABEL { get; set; } = new Label();
        public Label    T3_TD_LABEL { get; set; } = new Label();
        public Label    T3_TS_LABEL { get; set; } = new Label();
        public Label    T3_TK_LABEL { get; set; } = new Label();
        public Label    T3_TE_LABEL { get; set; } = new Label();
        public Label    T3_TL_LABEL { get; set; } = new Label();
        public Label    T3_TG_LABEL { get; set; } = new Label();
        public Label    T3_PMV1_LABEL { get; set; } = new Label();
        public Label    T3_PMV234_LABEL { get; set; } = new Label();
        public Label    T3_TO_LABEL { get; set; } = new Label();
        public Label    T3_4WAYSV_LABEL { get; set; } = new Label();
        public Label    T3_SV4X_LABEL { get; set; } = new Label();
        public Label    T3_FAN_LABEL { get; set; } = new Label();
        public Label    T3_IN_LABEL { get; set; } = new Label();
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
        /// Terminal 4 controls; the constructor ties their rows to unit number 5.
        /// </summary>
        public Label    T4_ELEMENT { get; set; } = new Label();
        public Label    T4_COMP_LABEL { get; set; } = new Label();
        public Label    T4_PDPS_LABEL { get; set; } = new Label();
        public Label    T4_TD_LABEL { get; set; } = new Label();
        public Label    T4_TS_LABEL { get; set; } = new Label();
        public Label    T4_TK_LABEL { get; set; } = new Label();
        public Label    T4_TE_LABEL { get; set; } = new Label();
        public Label    T4_TL_LABEL { get; set; } = new Label();
        public Label    T4_TG_LABEL { get; set; } = new Label();
        public Label    T4_PMV1_LABEL { get; set; } = new Label();
        public Label    T4_PMV234_LABEL { get; set; } = new Label();
        public Label    T4_TO_LABEL { get; set; } = new Label();
        public Label    T4_4WAYSV_LABEL { get; set; } = new Label();
        public Label    T4_SV4X_LABEL { get; set; } = new Label();
        public Label    T4_FAN_LABEL { get; set; } = new Label();
        public Label    T4_IN_LABEL { get; set; } = new Label();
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
        /// Upper bound on simultaneous selections, and also the number of Graph_Name and Line_Name
        /// slots that OK_Button_Click prepares. Once Check_Count reaches it, every unticked
        /// checkbox is disabled.
        /// </summary>
        public int  Max_Check_Count { get; } = 9;
        /// <summary>
        /// Number of boxes currently ticked, which is also the highest order number shown in any
        /// label. A tick raises it by one and the new value becomes that row's label. An untick
        /// lowers it after the higher labels have been renumbered.
        /// </summary>
        public int  Check_Count { get; set; } = 0;
        /// <summary>
        /// True while this window may still open the graph window. It gates enabling OK on a tick
        /// and the opening branch in OK_Button_Click, which sets it to false before showing the
        /// graph.
        /// </summary>
        public bool f_OutDoorGraph { get; set; } = true;

        /// <summary>
        /// One row per selectable channel group, built in the constructor. Each row binds a
        /// checkbox and its order label to a unit number from 1 to 5 and carries the names used for
        /// the graph. The click handlers and the OK handler search this list linearly.
        /// </summary>
        public List<DataList> OduDataList { get; set; } = new List<DataList>();
        /// <summary>
        /// Output of OK_Button_Click, one graph title per slot. Index n holds the row whose label
        /// reads n+1, and unused slots stay "NoData".
        /// </summary>
        public List<string> Graph_Name { get; set; } = new List<string>();
        /// <summary>
        /// Output of OK_Button_Click. For each of the Max_Check_Count slots it holds a list of
        /// exactly three line names, padded with "NoData" where the row supplies fewer.
        /// </summary>
        public List<List<string>> Line_Name { get; set; } = new List<List<string>>();
        
        public OutDoorDataWindow_smms_inf()
        {
            // Builds the XAML controls. It has to run first because InitializeInterface reads the
            // generated fields, which are not yet assigned before this call.
            InitializeComponent();
            // Must run before the DataList rows are built, because each row captures the checkbox
            // and label objects held by the properties at that moment. Swapping these steps would
            // bind the rows to the throwaway initializer controls, so clicks on screen would never
            // match a row. It also gives C_ESTIMATED_CAPACITY_LABEL and C_EER_LABEL their first
            // non-null value.
            InitializeInterface();

            // センターユニットはODU1固定
            OduDataList.Add(new DataList(1,
                this.C_COMP_CHECKBOX, this.C_COMP_LABEL, "センター:",
                "Comp1", "Comp2", null,
                "Cmp1", "Cmp2", null,
                "CMP1_strval", "CMP2_strval", null)
            );
            // Each row takes the unit number, the checkbox, the order label and a caption prefix,
            // then three groups of three strings. A row with fewer than three channels passes null
            // in the trailing slots of every group, as the PD/PS pair does in its third position.
            OduDataList.Add(new DataList(1,
                this.C_PDPS_CHECKBOX, this.C_PDPS_LABEL, "センター:",
                "PD", "PS", null,
                "Pd", "Ps", null,
                "PD_strval", "PS_strval", null)
            );
            OduDataList.Add(new DataList(1,
                this.C_TD_CHECKBOX, this.C_TD_LABEL, "センター:",
                "TD1", "TD2", null,
                "Td1", "Td2", null,
                "TD1_strval", "TD2_strval", null)
            );
            // The TS row pairs TS1 with TS3, not TS2, in each of its three groups.
            OduDataList.Add(new DataList(1,
                this.C_TS_CHECKBOX, this.C_TS_LABEL, "センター:",
                "TS1", "TS3", null,
                "Ts1", "Ts3", null,
                "TS1_strval", "TS3_strval", null)
            );
            OduDataList.Add(new DataList(1,
                this.C_TK_CHECKBOX, this.C_TK_LABEL, "センター:",
                "TK1", "TK2", null,
                "Tk1", "Tk2", null,
                "TK1_strval", "TK2_strval", null)
            );
            // The TE and TL rows pass a non-null string in all three positions of every group,
            // unlike the two-channel rows above.
            OduDataList.Add(new DataList(1,
                this.C_TE_CHECKBOX, this.C_TE_LABEL, "センター:",
                "TE1", "TE2", "TE3",
                "Te1", "Te2", "Te3",
                "TE1_strval", "TE2_strval", "TE3_strval")
            );
            OduDataList.Add(new DataList(1,
                this.C_TL_CHECKBOX, this.C_TL_LABEL, "センター:",
                "TL1", "TL2", "TL3",
                "Tl1", "Tl2", "Tl3",
                "TL1_strval", "TL2_strval", "TL3_strval")
            );

            // PMV1 and the PMV234 row below carry a single channel each; the PMV234 checkbox is
            // bound to the PMV4 names.
            OduDataList.Add(new DataList(1,
                this.C_PMV1_CHECKBOX,this.C_PMV1_LABEL,"センター:",
                "PMV1",null, null,
                "Pmv1", null, null,
                "PMV1_strval", null,null)
            );
            OduDataList.Add(new DataList(1,     
                this.C_PMV234_CHECKBOX, this.C_PMV234_LABEL,"センター:",
                "PMV4", null, null,
                "Pmv4", null, null,
                "PMV4_strval", null,null)
            );
          
            OduDataList.Add(new DataList(1,     
                this.C_TO_CHECKBOX, this.C_TO_LABEL, "センター:",
                "TO", null, null,
                "To", null, null,
                "TO_strval", null, null)
            );
            OduDataList.Add(new DataList(1,
                this.C_4WAYSV_CHECKBOX, this.C_4WAYSV_LABEL, "センター:",
                "SV3D", "SV3F", null,
                "Sv3D", "Sv3F", null,
                "SV3D_strval", "SV3F_strval", null)
            );

            OduDataList.Add(new DataList(1,
                this.C_SV4X_CHECKBOX, this.C_SV4X_LABEL, "センター:",
                "SV41", "SV42", null,
                "Sv41", "Sv42", null,
                "SV41_strval", "SV42_strval", null)
            );
            // The Fan row's first name contains a line break and padding spaces, unlike the plain
            // names used elsewhere.
            OduDataList.Add(new DataList(1,
                this.C_FAN_CHECKBOX, this.C_FAN_LABEL, "センター:",
                "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null ,
                "Fan", null, null ,
                "FAN_strval", null, null)
            );

            // The estimated-capacity and EER rows exist only for the center unit, and their
            // StackPanels are shown only in HiddenMode. The rows are registered either way, so the
            // count and renumbering logic also walks over them when they are not visible.
            OduDataList.Add(new DataList(1,
                this.C_ESTIMATED_CAPACITY_CHECKBOX, this.C_ESTIMATED_CAPACITY_LABEL,"センター:",
                "推定能力", null, null,
                "EstimatedCapacity", null, null,
                "EstimatedCapacity_strval", null, null)
            );
            OduDataList.Add(new DataList(1,
                this.C_EER_CHECKBOX, this.C_EER_LABEL, "センター:",
                "EER", null, null,
                "Eer", null, null,
                "EER_strval", null, null)
            );
            // The center-only 室内指令 row uses TotalReqCapa_val and TotalReqCapa_strval as its second
            // and third names, rather than the short-name pattern of the other rows.
            OduDataList.Add(new DataList(1,
                this.C_IN_CHECKBOX, this.C_IN_LABEL, "センター:",
                "室内指令", null, null,
                "TotalReqCapa_val", null, null,
                "TotalReqCapa_strval", null, null)
            );




            // ターミナル1はODU2固定
            OduDataList.Add(new DataList(2,
                this.T1_COMP_CHECKBOX, this.T1_COMP_LABEL, "ターミナル1:",
                "Comp1", "Comp2", null,
                "Cmp1", "Cmp2", null,
                "CMP1_strval", "CMP2_strval", null)
            );
            OduDataList.Add(new DataList(2,
                this.T1_PDPS_CHECKBOX, this.T1_PDPS_LABEL, "ターミナル1:",
                "PD", "PS", null,
                "Pd", "Ps", null,
                "PD_strval", "PS_strval", null)
            );
            OduDataList.Add(new DataList(2,
                this.T1_TD_CHECKBOX, this.T1_TD_LABEL, "ターミナル1:",
                "TD1", "TD2", null,
                "Td1", "Td2", null,
                "TD1_strval", "TD2_strval", null)
            );
            OduDataList.Add(new DataList(2,
                this.T1_TS_CHECKBOX, this.T1_TS_LABEL, "ターミナル1:",
                "TS1", "TS3", null,
                "Ts1", "Ts3", null,
                "TS1_strval", "TS3_strval", null)
            );
            OduDataList.Add(new DataList(2,
                this.T1_TK_CHECKBOX, this.T1_TK_LABEL, "ターミナル1:",
                "TK1", "TK2", null,
                "Tk1", "Tk2", null,
                "TK1_strval", "TK2_strval", null)
            );
            OduDataList.Add(new DataList(2,
                this.T1_TE_CHECKBOX, this.T1_TE_LABEL, "ターミナル1:",
                "TE1", "TE2", "TE3",
                "Te1", "Te2", "Te3",
                "TE1_strval", "TE2_strval", "TE3_strval")
            );
            OduDataList.Add(new DataList(2,
                this.T1_TL_CHECKBOX, this.T1_TL_LABEL, "ターミナル1:",
                "TL1", "TL2", "TL3",
                "Tl1", "Tl2", "Tl3",
                "TL1_strval", "TL2_strval", "TL3_strval")
            );

            OduDataList.Add(new DataList(2,
                this.T1_PMV1_CHECKBOX,this.T1_PMV1_LABEL,"ターミナル1:",
                "PMV1",null, null,
                "Pmv1", null, null,
                "PMV1_strval", null,null)
            );
            OduDataList.Add(new DataList(2,
                this.T1_PMV234_CHECKBOX, this.T1_PMV234_LABEL,"ターミナル1:",
                "PMV4", null, null,
                "Pmv4", null, null,
                "PMV4_strval", null,null)
            );
          
            OduDataList.Add(new DataList(2,
                this.T1_TO_CHECKBOX, this.T1_TO_LABEL, "ターミナル1:",
                "TO", null, null,
                "To", null, null,
                "TO_strval", null, null)
            );
            OduDataList.Add(new DataList(2,
                this.T1_4WAYSV_CHECKBOX, this.T1_4WAYSV_LABEL, "ターミナル1",
                "SV3D", "SV3F", null,
                "Sv3D", "Sv3F", null,
                "SV3D_strval", "SV3F_strval", null)
            );

            // Terminal 1's SV4X row adds SV5B as a third channel. The SV4X rows of the center and
            // the other terminals carry only SV41 and SV42.
            OduDataList.Add(new DataList(2,
                this.T1_SV4X_CHECKBOX, this.T1_SV4X_LABEL, "ターミナル1:",
                "SV41", "SV42","SV5B",
                "Sv41", "Sv42", "Sv5B",
                "SV41_strval", "SV42_strval", "SV5B_strval")
            );
            OduDataList.Add(new DataList(2,
                this.T1_FAN_CHECKBOX, this.T1_FAN_LABEL, "ターミナル1:",
                "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null ,
                "Fan", null, null ,
                "FAN_strval", null, null)
            );


            // ターミナル2はODU3固定
            OduDataList.Add(new DataList(3,
                this.T2_COMP_CHECKBOX, this.T2_COMP_LABEL, "ターミナル2:",
                "Comp1", "Comp2", null,
                "Cmp1", "Cmp2", null,
                "CMP1_strval", "CMP2_strval", null)
            );
            OduDataList.Add(new DataList(3,
                this.T2_PDPS_CHECKBOX, this.T2_PDPS_LABEL, "ターミナル2:",
                "PD", "PS", null,
                "Pd", "Ps", null,
                "PD_strval", "PS_strval", null)
            );
            OduDataList.Add(new DataList(3,
                this.T2_TD_CHECKBOX, this.T2_TD_LABEL, "ターミナル2:",
                "TD1", "TD2", null,
                "Td1", "Td2", null,
                "TD1_strval", "TD2_strval", null)
            );
            OduDataList.Add(new DataList(3,
                this.T2_TS_CHECKBOX, this.T2_TS_LABEL, "ターミナル2:",
                "TS1", "TS3", null,
                "Ts1", "Ts3", null,
                "TS1_strval", "TS3_strval", null)
            );
            OduDataList.Add(new DataList(3,
                this.T2_TK_CHECKBOX, this.T2_TK_LABEL, "ターミナル2:",
                "TK1", "TK2", null,
                "Tk1", "Tk2", null,
                "TK1_strval", "TK2_strval", null)
            );
            OduDataList.Add(new DataList(3,
                this.T2_TE_CHECKBOX, this.T2_TE_LABEL, "ターミナル2:",
                "TE1", "TE2", "TE3",
                "Te1", "Te2", "Te3",
                "TE1_strval", "TE2_strval", "TE3_strval")
            );
            OduDataList.Add(new DataList(3,
                this.T2_TL_CHECKBOX, this.T2_TL_LABEL, "ターミナル2:",
                "TL1", "TL2", "TL3",
                "Tl1", "Tl2", "Tl3",
                "TL1_strval", "TL2_strval", "TL3_strval")
            );

            OduDataList.Add(new DataList(3,
                this.T2_PMV1_CHECKBOX,this.T2_PMV1_LABEL,"ターミナル2:",
                "PMV1",null, null,
                "Pmv1", null, null,
                "PMV1_strval", null,null)
            );
            OduDataList.Add(new DataList(3,
                this.T2_PMV234_CHECKBOX, this.T2_PMV234_LABEL,"ターミナル2:",
                "PMV4", null, null,
                "Pmv4", null, null,
                "PMV4_strval", null,null)
            );
           
            OduDataList.Add(new DataList(3,
                this.T2_TO_CHECKBOX, this.T2_TO_LABEL, "ターミナル2:",
                "TO", null, null,
                "To", null, null,
                "TO_strval", null, null)
            );
            OduDataList.Add(new DataList(3,
                this.T2_4WAYSV_CHECKBOX, this.T2_4WAYSV_LABEL, "ターミナル2:",
                "SV3D", "SV3F", null,
                "Sv3D", "Sv3F", null,
                "SV3D_strval", "SV3F_strval", null)
            );

            OduDataList.Add(new DataList(3,
                this.T2_SV4X_CHECKBOX, this.T2_SV4X_LABEL, "ターミナル2:",
                "SV41", "SV42", null,
                "Sv41", "Sv42", null,
                "SV41_strval", "SV42_strval", null)
            );
            OduDataList.Add(new DataList(3,
                this.T2_FAN_CHECKBOX, this.T2_FAN_LABEL, "ターミナル2:",
                "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null ,
                "Fan", null, null ,
                "FAN_strval", null, null)
            );


            // ターミナル3はODU4固定
            OduDataList.Add(new DataList(4,
                this.T3_COMP_CHECKBOX, this.T3_COMP_LABEL, "ターミナル3:",
                "Comp1", "Comp2", null,
                "Cmp1", "Cmp2", null,
                "CMP1_strval", "CMP2_strval", null)
            );
            OduDataList.Add(new DataList(4,
                this.T3_PDPS_CHECKBOX, this.T3_PDPS_LABEL, "ターミナル3:",
                "PD", "PS", null,
                "Pd", "Ps", null,
                "PD_strval", "PS_strval", null)
            );
            OduDataList.Add(new DataList(4,
                this.T3_TD_CHECKBOX, this.T3_TD_LABEL, "ターミナル3:",
                "TD1", "TD2", null,
                "Td1", "Td2", null,
                "TD1_strval", "TD2_strval", null)
            );
            OduDataList.Add(new DataList(4,
                this.T3_TS_CHECKBOX, this.T3_TS_LABEL, "ターミナル3:",
                "TS1", "TS3", null,
                "Ts1", "Ts3", null,
                "TS1_strval", "TS3_strval", null)
            );
            OduDataList.Add(new DataList(4,
                this.T3_TK_CHECKBOX, this.T3_TK_LABEL, "ターミナル3:",
                "TK1", "TK2", null,
                "Tk1", "Tk2", null,
                "TK1_strval", "TK2_strval", null)
            );
            OduDataList.Add(new DataList(4,
                this.T3_TE_CHECKBOX, this.T3_TE_LABEL, "ターミナル3:",
                "TE1", "TE2", "TE3",
                "Te1", "Te2", "Te3",
                "TE1_strval", "TE2_strval", "TE3_strval")
            );
            OduDataList.Add(new DataList(4,
                this.T3_TL_CHECKBOX, this.T3_TL_LABEL, "ターミナル3:",
                "TL1", "TL2", "TL3",
                "Tl1", "Tl2", "Tl3",
                "TL1_strval", "TL2_strval", "TL3_strval")
            );

            OduDataList.Add(new DataList(4,
                this.T3_PMV1_CHECKBOX,this.T3_PMV1_LABEL,"ターミナル3:",
                "PMV1",null, null,
                "Pmv1", null, null,
                "PMV1_strval", null,null)
            );
            OduDataList.Add(new DataList(4,     
                this.T3_PMV234_CHECKBOX, this.T3_PMV234_LABEL,"ターミナル3:",
                "PMV4", null, null,
                "Pmv4", null, null,
                "PMV4_strval", null,null)
            );
            
            OduDataList.Add(new DataList(4,     
                this.T3_TO_CHECKBOX, this.T3_TO_LABEL, "ターミナル3:",
                "TO", null, null,
                "To", null, null,
                "TO_strval", null, null)
            );
            OduDataList.Add(new DataList(4,
                this.T3_4WAYSV_CHECKBOX, this.T3_4WAYSV_LABEL, "ターミナル3:",
                "SV3D", "SV3F", null,
                "Sv3D", "Sv3F", null,
                "SV3D_strval", "SV3F_strval", null)
            );

            OduDataList.Add(new DataList(4,
                this.T3_SV4X_CHECKBOX, this.T3_SV4X_LABEL, "ターミナル3:",
                "SV41", "SV42", null,
                "Sv41", "Sv42", null,
                "SV41_strval", "SV42_strval", null)
            );
            OduDataList.Add(new DataList(4,
                this.T3_FAN_CHECKBOX, this.T3_FAN_LABEL, "ターミナル3:",
                "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null ,
                "Fan", null, null ,
                "FAN_strval", null, null)
            );


            // ターミナル4はODU5固定
            OduDataList.Add(new DataList(5,
                this.T4_COMP_CHECKBOX, this.T4_COMP_LABEL, "ターミナル4:",
                "Comp1", "Comp2", null,
                "Cmp1", "Cmp2", null,
                "CMP1_strval", "CMP2_strval", null)
            );
            OduDataList.Add(new DataList(5,
                this.T4_PDPS_CHECKBOX, this.T4_PDPS_LABEL, "ターミナル4:",
                "PD", "PS", null,
                "Pd", "Ps", null,
                "PD_strval", "PS_strval", null)
            );
            OduDataList.Add(new DataList(5,
                this.T4_TD_CHECKBOX, this.T4_TD_LABEL, "ターミナル4:",
                "TD1", "TD2", null,
                "Td1", "Td2", null,
                "TD1_strval", "TD2_strval", null)
            );
            OduDataList.Add(new DataList(5,
                this.T4_TS_CHECKBOX, this.T4_TS_LABEL, "ターミナル4:",
                "TS1", "TS3", null,
                "Ts1", "Ts3", null,
                "TS1_strval", "TS3_strval", null)
            );
            OduDataList.Add(new DataList(5,
                this.T4_TK_CHECKBOX, this.T4_TK_LABEL, "ターミナル4:",
                "TK1", "TK2", null,
                "Tk1", "Tk2", null,
                "TK1_strval", "TK2_strval", null)
            );
            OduDataList.Add(new DataList(5,
                this.T4_TE_CHECKBOX, this.T4_TE_LABEL, "ターミナル4:",
                "TE1", "TE2", "TE3",
                "Te1", "Te2", "Te3",
                "TE1_strval", "TE2_strval", "TE3_strval")
            );
            OduDataList.Add(new DataList(5,
                this.T4_TL_CHECKBOX, this.T4_TL_LABEL, "ターミナル4:",
                "TL1", "TL2", "TL3",
                "Tl1", "Tl2", "Tl3",
                "TL1_strval", "TL2_strval", "TL3_strval")
            );

            OduDataList.Add(new DataList(5,
                this.T4_PMV1_CHECKBOX,this.T4_PMV1_LABEL,"ターミナル4:",
                "PMV1",null, null,
                "Pmv1", null, null,
                "PMV1_strval", null,null)
            );
            OduDataList.Add(new DataList(5,      
                this.T4_PMV234_CHECKBOX, this.T4_PMV234_LABEL,"ターミナル4:",
                "PMV4", null, null,
                "Pmv4", null, null,
                "PMV4_strval", null,null)
            );
            
            OduDataList.Add(new DataList(5,      
                this.T4_TO_CHECKBOX, this.T4_TO_LABEL, "ターミナル4:",
                "TO", null, null,
                "To", null, null,
                "TO_strval", null, null)
            );
            OduDataList.Add(new DataList(5,
                this.T4_4WAYSV_CHECKBOX, this.T4_4WAYSV_LABEL, "ターミナル4:",
                "SV3D", "SV3F", null,
                "Sv3D", "Sv3F", null,
                "SV3D_strval", "SV3F_strval", null)
            );

            OduDataList.Add(new DataList(5,
                this.T4_SV4X_CHECKBOX, this.T4_SV4X_LABEL, "ターミナル4:",
                "SV41", "SV42", null,
                "Sv41", "Sv42", null,
                "SV41_strval", "SV42_strval", null)
            );
            OduDataList.Add(new DataList(5,
                this.T4_FAN_CHECKBOX, this.T4_FAN_LABEL, "ターミナル4:",
                "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ", null, null ,
                "Fan", null, null ,
                "FAN_strval", null, null)
            );
            
            // HiddenMode from the shared state decides whether the estimated-capacity and EER
            // panels can be seen.
            if (m_cmnInfo.HiddenMode) {
                this.StackPanel_EstimatedCapacity.Visibility = Visibility.Visible;
                this.StackPanel_Eer.Visibility               = Visibility.Visible;
            } else {
                // Hidden, unlike Collapsed, keeps the panels' layout space, so the grid keeps the
                // same shape in both modes.
                this.StackPanel_EstimatedCapacity.Visibility = Visibility.Hidden;
                this.StackPanel_Eer.Visibility               = Visibility.Hidden;
            }
            // Runs last, once every row exists, because it walks OduDataList to disable the rows
            // of units without valid data.
            CheckOutdoorExist();
        }

        /// <summary>
        /// 室外データ表示
        /// </summary>
        private void CheckOutdoorExist()
        {
            // For each row, checks whether its unit has valid data in the latest configuration
            // entry. A row of an invalid unit gets a disabled checkbox, and that unit's whole grid
            // is painted grey once per such row.
            foreach (var list in OduDataList) {
                // Only the last UnitDataSet entry is consulted. The index is recomputed per row
                // but gives the same value each time. With an empty UnitDataSet it would be -1 and
                // the lookup would fail, so at least one entry must exist before this window is
                // created.
                int idx = m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1;

                // The != true test treats every value other than true as no data. The five checks
                // differ only in unit number and target grid: unit 1 greys CenterGrid, and units 2
                // to 5 grey Term1Grid to Term4Grid.
                if (list.UnitNum == 1 &&
                    m_cmnInfo._SystemConfigPage.UnitDataSet[idx].OutDoorData_get(1).IsValid != true) {
                    list.OduCheckBox.IsEnabled = false;
                    // Opaque RGB 229,229,229, a light grey, marks the unit's area as unavailable;
                    // a fresh brush is created for each matching row.
                    CenterGrid.Background = new SolidColorBrush(Color.FromArgb(255, 229, 229, 229));
                    // Skips the remaining unit tests for this row; since a row has a single
                    // UnitNum, at most one branch can match anyway.
                    continue;
                }
                if (list.UnitNum == 2 &&
                    m_cmnInfo._SystemConfigPage.UnitDataSet[idx].OutDoorData_get(2).IsValid != true) {
                    list.OduCheckBox.IsEnabled = false;
                    Term1Grid.Background = new SolidColorBrush(Color.FromArgb(255, 229, 229, 229));
                    continue;
                }
                if (list.UnitNum == 3 &&
                    m_cmnInfo._SystemConfigPage.UnitDataSet[idx].OutDoorData_get(3).IsValid != true) {
                    list.OduCheckBox.IsEnabled = false;
                    Term2Grid.Background = new SolidColorBrush(Color.FromArgb(255, 229, 229, 229));
                    continue;
                }
                if (list.UnitNum == 4 &&
                    m_cmnInfo._SystemConfigPage.UnitDataSet[idx].OutDoorData_get(4).IsValid != true) {
                    list.OduCheckBox.IsEnabled = false;
                    Term3Grid.Background = new SolidColorBrush(Color.FromArgb(255, 229, 229, 229));
                    continue;
                }
                if (list.UnitNum == 5 &&
                    m_cmnInfo._SystemConfigPage.UnitDataSet[idx].OutDoorData_get(5).IsValid != true) {
                    list.OduCheckBox.IsEnabled = false;
                    Term4Grid.Background = new SolidColorBrush(Color.FromArgb(255, 229, 229, 229));
                    continue;
                }
            }
        }

        /// <summary>
        /// 選択ボックス 数管理
        /// </summary>
        /// <param name="check"></param>
        /// <param name="label"></param>
        private int CheckBox_CountChange(bool? check, object label)
        {
            // Stays 0 when a box is unticked, and OduCheckBox_Click reads 0 as the signal to blank
            // the row's label.
            int ret = 0;

            // check is the box's IsChecked after the click; any value other than true, including
            // null, takes the untick branch.
            if (check == true) {
                // The new count becomes the order number for the ticked row. For example, with two
                // boxes ticked, a third tick returns 3 and that row's label shows 3.
                Check_Count += 1;
                ret = Check_Count;

                // OK is only enabled here while the graph has not yet been opened from this
                // window.
                if (f_OutDoorGraph)
                {
                    OK_Button.IsEnabled = true;
                }

                // At the cap, disables every box still unticked so no tenth selection is possible.
                // The box just ticked is already checked and stays enabled. For example, at
                // Check_Count 9 all unticked boxes go grey.
                if (Max_Check_Count <= Check_Count)
                {
                    foreach (var list in OduDataList)
                    {
                        // Comparing with false leaves ticked boxes untouched, so they remain
                        // clickable and can be unticked.
                        if (list.OduCheckBox.IsChecked == false)
                        {
                            list.OduCheckBox.IsEnabled = false;
                        }
                    }
                }
            } else {
                // チェック解除されたチェックボックスのラベルより大きなラベルがあれば-1
                foreach (var list in OduDataList) {
                    // Closes the gap left by the unticked row so the labels stay a run from 1 to
                    // Check_Count. With labels 1,2,3,4 and box 2 unticked, 3 becomes 2 and 4
                    // becomes 3. Rows with an empty label are skipped. The unticked row's own
                    // label is equal, not greater, so it keeps its number until the caller blanks
                    // it. Any non-empty label must parse as an integer, otherwise int.Parse
                    // throws.
                    if (list.OduLabel.Content.ToString() != "" &&
                        int.Parse(label.ToString()) < int.Parse(list.OduLabel.Content.ToString())) {
                        list.OduLabel.Content = int.Parse(list.OduLabel.Content.ToString()) - 1;
                    }

                    // Re-enables every row whose unit has valid data in the latest configuration,
                    // which lifts the disabling done at the cap. Rows of invalid units stay
                    // disabled because none of the five tests matches them.
                    for (int num = 1; num <= 5; num++)
                    {
                        if (list.UnitNum == num &&
                            m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1].OutDoorData_get(num).IsValid == true)
                        {
                            list.OduCheckBox.IsEnabled = true;
                        }
                    }
                }

                // Lowered only after renumbering, so the labels and the count agree again when
                // this method returns.
                Check_Count -= 1;
                // With nothing ticked, OK is disabled; OK_Button_Click still guards against a zero
                // count.
                if (Check_Count <= 0) {
                    OK_Button.IsEnabled = false;
                }
            }
                   
            // Returns the new order number on a tick and 0 on an untick.
            return ret;
        }

        /// <summary>
        /// チェック ボックス
        /// </summary>
        private void OduCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // クリックしたチェックボックスに対応する構造体を取得し、ラベル表記に数字を代入
            foreach (var list in OduDataList) {
                // Assumes the sender is a CheckBox, since the cast throws otherwise. Matching is
                // by reference against each row's checkbox, which is why the rows must hold the
                // on-screen controls.
                if ((CheckBox)sender == list.OduCheckBox) {
                    // The label receives the order number as an int, or 0 on an untick. The
                    // current content is passed in so the renumbering can compare other labels
                    // against it.
                    list.OduLabel.Content = CheckBox_CountChange(list.OduCheckBox.IsChecked, list.OduLabel.Content);
                    
                    // 0 only comes back from an untick. Blanking the label makes the row count as
                    // unselected in later renumbering and in OK_Button_Click.
                    if (int.Parse(list.OduLabel.Content.ToString()) == 0) {
                        list.OduLabel.Content = "";
                        return;             // チェックが外れたケースのみ処理を終了
                    }
                    // A checkbox belongs to one row, so the search stops at the first match.
                    break;
                }
            }
        }

        /// <summary>
        /// 閉じる(×)
        /// </summary>
        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            // Closes without building any graph names; Graph_Name and Line_Name keep whatever the
            // last OK left in them.
            Close();
        }

        /// <summary>
        /// ＯＫボタン
        /// </summary>
        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {
            // OK is disabled when nothing is ticked, so the else branch is a fallback for a zero
            // count.
            if ( 0 < Check_Count ) {
                // Both lists are rebuilt from scratch on each OK so earlier selections cannot
                // linger.
                Graph_Name.Clear();
                Line_Name.Clear();

                //グラフ自動生成の為、上限分までのInit作成
                for (int x = 0; x < Max_Check_Count; x++)
                {
                    // Pre-filling all Max_Check_Count slots lets the loop below write by index.
                    // With 9 slots and 3 lines each, the lists always end with 9 titles and 9
                    // inner lists of 3 names, whatever the selection.
                    Graph_Name.Add("NoData");
                    Line_Name.Add(new List<string>());

                    //上限3つ
                    for(int y = 0;y < 3;y++)
                    {
                        // Three line names per slot is the most any row supplies; a row with more
                        // would overrun the inner list in the copy loop below.
                        Line_Name[x].Add("NoData");
                    }
                }

                // Check_Countの数だけ該当チェックボックスの名称をGraph_Nameへ格納
                for (int count = 0; count < Check_Count; count++) {
                    // For each order number count+1, scans every row for the one whose label shows
                    // it, so slot 0 takes the first-ticked row, slot 1 the second and so on. For
                    // example, with label 2 on the center TD row and label 1 on a terminal TE row,
                    // slot 0 gets the TE row.
                    foreach (var list in OduDataList) {
                        if (list.OduLabel.Content.ToString() != "" &&
                            count + 1 == int.Parse(list.OduLabel.Content.ToString())) {
                            // The title is the row's Graph_Name followed by the checkbox caption,
                            // with leading and trailing whitespace trimmed.
                            Graph_Name[count] = list.Graph_Name + list.OduCheckBox.Content.ToString().Trim();

                            // Position within the slot's three line names; it restarts at 0 for
                            // each matching row.
                            int num = 0;

                            foreach (var line in list.Line_Name)
                            {
                                // Overwrites the "NoData" placeholders in order; positions past
                                // the row's own line names keep "NoData".
                                Line_Name[count][num++] = line;
                            }
                        }
                    }
                }

                // グラフ未表示の場合に限り、表示
                if (f_OutDoorGraph) {
                    // Cleared before the graph is shown so this window cannot open a second graph;
                    // OK is disabled for the same reason.
                    f_OutDoorGraph = false;
                    OK_Button.IsEnabled = false;
                    // Graph_Name and Line_Name are complete before OutDoorWindowGraph is
                    // constructed. The instance is stored in the shared CmnInfo so other windows
                    // can reach it.
                    m_cmnInfo._OutDoorGraph = new OutDoorWindowGraph();
                    // Owned by the top window held in CmnInfo rather than by this dialog, so
                    // closing the dialog does not take the graph window with it.
                    m_cmnInfo._OutDoorGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._OutDoorGraph.Show();

                    // The dialog closes once the graph is showing. When f_OutDoorGraph is already
                    // false, the lists are refreshed and the dialog stays open.
                    Close();
                }
            } else {
                // Reached only when OK is pressed with a zero count; nothing is rebuilt and the
                // dialog stays open.
                MessageBox.Show("No Data");
            }
        }

        private void OutDoorDataWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Sets the static flag on MainLinkToolUvWindow and leaves e.Cancel as it is, so the
            // close proceeds. The flag is set on every close that reaches this handler, after OK
            // as well as after cancel.
            MainLinkToolUvWindow.f_OutDoorData = true;
        }

        private void InitializeInterface()
        {
            // Copies each XAML-generated field into the matching interface property, replacing the
            // initializer instance. Property names are upper case while the XAML fields are mixed
            // case; for example, C_4WAYSV_LABEL takes C_4waySV_Label.
            this.OK_BTN                       = OK_Button;
            this.C_ELEMENT                    = C_Element;
            this.C_COMP_LABEL                 = C_Comp_Label;
            this.C_PDPS_LABEL                 = C_PDPS_Label;
            this.C_TD_LABEL                   = C_TD_Label;
            this.C_TS_LABEL                   = C_TS_Label;
            this.C_TK_LABEL                   = C_TK_Label;
            this.C_TE_LABEL                   = C_TE_Label;
            this.C_TL_LABEL                   = C_TL_Label;
            this.C_PMV1_LABEL                 = C_PMV1_Label;
            this.C_PMV234_LABEL               = C_PMV234_Label;
            this.C_TO_LABEL                   = C_TO_Label;
            this.C_4WAYSV_LABEL               = C_4waySV_Label;
            this.C_SV4X_LABEL                 = C_SV4X_Label;
            this.C_FAN_LABEL                  = C_Fan_Label;
            // These two assignments give the estimated-capacity and EER labels their first
            // non-null value, since their properties have no initializer.
            this.C_ESTIMATED_CAPACITY_LABEL   = C_EstimatedCapacity_Label;
            this.C_EER_LABEL                  = C_Eer_Label;
            this.C_IN_LABEL                   = C_In_Label;
            this.C_COMP_CHECKBOX              = C_Comp_CheckBox;
            this.C_PDPS_CHECKBOX              = C_PDPS_CheckBox;
            this.C_TD_CHECKBOX                = C_TD_CheckBox;
            this.C_TS_CHECKBOX                = C_TS_CheckBox;
            this.C_TK_CHECKBOX                = C_TK_CheckBox;
            this.C_TE_CHECKBOX                = C_TE_CheckBox;
            this.C_TL_CHECKBOX                = C_TL_CheckBox;
            this.C_PMV1_CHECKBOX              = C_PMV1_CheckBox;
            this.C_PMV234_CHECKBOX            = C_PMV234_CheckBox;
            this.C_TO_CHECKBOX                = C_TO_CheckBox;
            this.C_4WAYSV_CHECKBOX            = C_4waySV_CheckBox;
            this.C_SV4X_CHECKBOX              = C_SV4X_CheckBox;
            this.C_FAN_CHECKBOX               = C_Fan_CheckBox;
            this.C_ESTIMATED_CAPACITY_CHECKBOX = C_EstimatedCapacity_CheckBox;
            this.C_EER_CHECKBOX               = C_Eer_CheckBox;
            this.C_IN_CHECKBOX                = C_In_CheckBox;
            // The terminal blocks follow the same field-to-property pattern as the center block,
            // from the element label through the FAN checkbox.
            this.T1_ELEMENT                   = T1_Element;
            this.T1_COMP_LABEL                = T1_Comp_Label;
            this.T1_PDPS_LABEL                = T1_PDPS_Label;
            this.T1_TD_LABEL                  = T1_TD_Label;
            this.T1_TS_LABEL                  = T1_TS_Label;
            this.T1_TK_LABEL                  = T1_TK_Label;
            this.T1_TE_LABEL                  = T1_TE_Label;
            this.T1_TL_LABEL                  = T1_TL_Label;
            this.T1_PMV1_LABEL                = T1_PMV1_Label;
            this.T1_PMV234_LABEL              = T1_PMV234_Label;
            this.T1_TO_LABEL                  = T1_TO_Label;
            this.T1_4WAYSV_LABEL              = T1_4waySV_Label;
            this.T1_SV4X_LABEL                = T1_SV4X_Label;
            this.T1_FAN_LABEL                 = T1_Fan_Label;
            this.T1_COMP_CHECKBOX             = T1_Comp_CheckBox;
            this.T1_PDPS_CHECKBOX             = T1_PDPS_CheckBox;
            this.T1_TD_CHECKBOX               = T1_TD_CheckBox;
            this.T1_TS_CHECKBOX               = T1_TS_CheckBox;
            this.T1_TK_CHECKBOX               = T1_TK_CheckBox;
            this.T1_TE_CHECKBOX               = T1_TE_CheckBox;
            this.T1_TL_CHECKBOX               = T1_TL_CheckBox;
            this.T1_PMV1_CHECKBOX             = T1_PMV1_CheckBox;
            this.T1_PMV234_CHECKBOX           = T1_PMV234_CheckBox;
            this.T1_TO_CHECKBOX               = T1_TO_CheckBox;
            this.T1_4WAYSV_CHECKBOX           = T1_4waySV_CheckBox;
            this.T1_SV4X_CHECKBOX             = T1_SV4X_CheckBox;
            this.T1_FAN_CHECKBOX              = T1_Fan_CheckBox;
            this.T2_ELEMENT                   = T2_Element;
            this.T2_COMP_LABEL                = T2_Comp_Label;
            this.T2_PDPS_LABEL                = T2_PDPS_Label;
            this.T2_TD_LABEL                  = T2_TD_Label;
            this.T2_TS_LABEL                  = T2_TS_Label;
            this.T2_TK_LABEL                  = T2_TK_Label;
            this.T2_TE_LABEL                  = T2_TE_Label;
            this.T2_TL_LABEL                  = T2_TL_Label;
            this.T2_PMV1_LABEL                = T2_PMV1_Label;
            this.T2_PMV234_LABEL              = T2_PMV234_Label;
            this.T2_TO_LABEL                  = T2_TO_Label;
            this.T2_4WAYSV_LABEL              = T2_4waySV_Label;
            this.T2_SV4X_LABEL                = T2_SV4X_Label;
            this.T2_FAN_LABEL                 = T2_Fan_Label;
            this.T2_COMP_CHECKBOX             = T2_Comp_CheckBox;
            this.T2_PDPS_CHECKBOX             = T2_PDPS_CheckBox;
            this.T2_TD_CHECKBOX               = T2_TD_CheckBox;
            this.T2_TS_CHECKBOX               = T2_TS_CheckBox;
            this.T2_TK_CHECKBOX               = T2_TK_CheckBox;
            this.T2_TE_CHECKBOX               = T2_TE_CheckBox;
            this.T2_TL_CHECKBOX               = T2_TL_CheckBox;
            this.T2_PMV1_CHECKBOX             = T2_PMV1_CheckBox;
            this.T2_PMV234_CHECKBOX           = T2_PMV234_CheckBox;
            this.T2_TO_CHECKBOX               = T2_TO_CheckBox;
            this.T2_4WAYSV_CHECKBOX           = T2_4waySV_CheckBox;
            this.T2_SV4X_CHECKBOX             = T2_SV4X_CheckBox;
            this.T2_FAN_CHECKBOX              = T2_Fan_CheckBox;
            this.T3_ELEMENT                   = T3_Element;
            this.T3_COMP_LABEL                = T3_Comp_Label;
            this.T3_PDPS_LABEL                = T3_PDPS_Label;
            this.T3_TD_LABEL                  = T3_TD_Label;
            this.T3_TS_LABEL                  = T3_TS_Label;
            this.T3_TK_LABEL                  = T3_TK_Label;
            this.T3_TE_LABEL                  = T3_TE_Label;
            this.T3_TL_LABEL                  = T3_TL_Label;
            this.T3_PMV1_LABEL                = T3_PMV1_Label;
            this.T3_PMV234_LABEL              = T3_PMV234_Label;
            this.T3_TO_LABEL                  = T3_TO_Label;
            this.T3_4WAYSV_LABEL              = T3_4waySV_Label;
            this.T3_SV4X_LABEL                = T3_SV4X_Label;
            this.T3_FAN_LABEL                 = T3_Fan_Label;
            this.T3_COMP_CHECKBOX             = T3_Comp_CheckBox;
            this.T3_PDPS_CHECKBOX             = T3_PDPS_CheckBox;
            this.T3_TD_CHECKBOX               = T3_TD_CheckBox;
            this.T3_TS_CHECKBOX               = T3_TS_CheckBox;
            this.T3_TK_CHECKBOX               = T3_TK_CheckBox;
            this.T3_TE_CHECKBOX               = T3_TE_CheckBox;
            this.T3_TL_CHECKBOX               = T3_TL_CheckBox;
            this.T3_PMV1_CHECKBOX             = T3_PMV1_CheckBox;
            this.T3_PMV234_CHECKBOX           = T3_PMV234_CheckBox;
            this.T3_TO_CHECKBOX               = T3_TO_CheckBox;
            this.T3_4WAYSV_CHECKBOX           = T3_4waySV_CheckBox;
            this.T3_SV4X_CHECKBOX             = T3_SV4X_CheckBox;
            this.T3_FAN_CHECKBOX              = T3_Fan_CheckBox;
            this.T4_ELEMENT                   = T4_Element;
            this.T4_COMP_LABEL                = T4_Comp_Label;
            this.T4_PDPS_LABEL                = T4_PDPS_Label;
            this.T4_TD_LABEL                  = T4_TD_Label;
            this.T4_TS_LABEL                  = T4_TS_Label;
            this.T4_TK_LABEL                  = T4_TK_Label;
            this.T4_TE_LABEL                  = T4_TE_Label;
            this.T4_TL_LABEL                  = T4_TL_Label;
            this.T4_PMV1_LABEL                = T4_PMV1_Label;
            this.T4_PMV234_LABEL              = T4_PMV234_Label;
            this.T4_TO_LABEL                  = T4_TO_Label;
            this.T4_4WAYSV_LABEL              = T4_4waySV_Label;
            this.T4_SV4X_LABEL                = T4_SV4X_Label;
            this.T4_FAN_LABEL                 = T4_Fan_Label;
            this.T4_COMP_CHECKBOX             = T4_Comp_CheckBox;
            this.T4_PDPS_CHECKBOX             = T4_PDPS_CheckBox;
            this.T4_TD_CHECKBOX               = T4_TD_CheckBox;
            this.T4_TS_CHECKBOX               = T4_TS_CheckBox;
            this.T4_TK_CHECKBOX               = T4_TK_CheckBox;
            this.T4_TE_CHECKBOX               = T4_TE_CheckBox;
            this.T4_TL_CHECKBOX               = T4_TL_CheckBox;
            this.T4_PMV1_CHECKBOX             = T4_PMV1_CheckBox;
            this.T4_PMV234_CHECKBOX           = T4_PMV234_CheckBox;
            this.T4_TO_CHECKBOX               = T4_TO_CheckBox;
            this.T4_4WAYSV_CHECKBOX           = T4_4waySV_CheckBox;
            this.T4_SV4X_CHECKBOX             = T4_SV4X_CheckBox;
            this.T4_FAN_CHECKBOX              = T4_Fan_CheckBox;
        }

        /// <summary>
        /// Explicit interface members forward to Window, so code holding only IOutDoorDataWindow
        /// can show, activate, close and set the owner of this dialog.
        /// </summary>
        void IOutDoorDataWindow.Show()
        {
            base.Show();
        }

        bool IOutDoorDataWindow.Activate()
        {
            // Passes back Window.Activate's result, which reports whether activation succeeded.
            return base.Activate();
        }

        void IOutDoorDataWindow.Close()
        {
            // Closes through Window.Close, so the window's Closing event fires as it does for any
            // other close.
            base.Close();
        }

        /// <summary>
        /// Owner maps straight onto Window.Owner for both reading and writing.
        /// </summary>
        Window IOutDoorDataWindow.Owner
        {
            get { return base.Owner; }
            set { base.Owner = value; }
        }

    }

}

/*
 * Describes a window-like object for outdoor-unit data. Beside the usual window members (Show,
 * Activate, Close, Focus, Owner) it exposes a flag, a count with a read-only limit, lists of graph
 * names and line names, a list of DataList entries, and the window's own Button, Label and
 * CheckBox controls. Other code works with the window by reading and setting these controls and
 * values through the interface, without knowing the concrete class. The controls are laid out in
 * five regions named top, lower left, upper left, lower right and upper right. Each region has its
 * own set of same-named items.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace LinkToolUv
{
    /// <summary>
    /// Show, Activate, Close, Focus and Owner match the signatures of System.Windows.Window members
    /// (Focus comes from UIElement), so a Window subclass meets them with what it inherits. Every
    /// other member must be written out as a property in the implementing class.
    /// </summary>
    public interface IOutDoorDataWindow
    {
        /// <summary>ウィンドウを表示します。</summary>
        void Show();

        /// <summary>ウィンドウをアクティブにします。</summary>
        bool Activate();

        /// <summary>ウィンドウを閉じます。</summary>
        void Close();

        /// <summary>フォーカスを設定します。</summary>
        bool Focus();

        /// <summary>親ウィンドウを取得または設定します。</summary>
        Window Owner { get; set; }

        #region フィールド

        /// <summary>
        /// A read-write flag whose meaning is set wholly by the implementing class; the interface
        /// attaches no behaviour to it.
        /// </summary>
        bool f_OutDoorGraph { get; set; }

        /// <summary>
        /// Check_Count can be both read and written by any holder of the interface. The interface
        /// itself sets no bound on it relative to Max_Check_Count, so any limit must be applied by
        /// the code that changes it.
        /// </summary>
        int Check_Count { get; set; }

        /// <summary>
        /// Only a getter is declared, so code working through the interface can read this limit but
        /// not change it; an implementing class may still add its own setter.
        /// </summary>
        int Max_Check_Count { get;  }

        /// <summary>OutDoorGraphの名称</summary>
        List<string> Graph_Name { get; set; }

        /// <summary>Outdoor Graphの名称</summary>
        List<List<string>> Line_Name { get;  set; }

        /// <summary>
        /// Unit情報に必要な項目
        /// </summary>
        List<DataList> OduDataList { get; set; }


        /// <summary>
        /// OK_BTN and the controls below all have setters, so callers can swap the control
        /// references themselves, not just change their state. Each group pairs a Label and a
        /// CheckBox per item, plus one ELEMENT label that has no checkbox. T1, T2 and T3 share 14
        /// items, COMP through FAN. T4 adds IN, giving 15. The top C_ group adds ESTIMATED
        /// CAPACITY, EER and IN, giving 17. Code that walks the items must therefore use each
        /// group's own item set rather than one fixed list.
        /// </summary>
        Button OK_BTN { get; set; }

        /// <summary>「ELEMENT」表記用</summary>
        Label C_ELEMENT { get; set; }

        #region 上部
        /// <summary>「COMP」表記用</summary>
        Label C_COMP_LABEL { get; set; }

        /// <summary>「PDPS」表記用</summary>
        Label C_PDPS_LABEL { get; set; }

        /// <summary>「TD」表記用</summary>
        Label C_TD_LABEL { get; set; }

        /// <summary>「TS」表記用</summary>
        Label C_TS_LABEL { get; set; }

        /// <summary>「TK」表記用</summary>
        Label C_TK_LABEL { get; set; }

        /// <summary>「TE」表記用</summary>
        Label C_TE_LABEL { get; set; }

        /// <summary>「TL」表記用</summary>
        Label C_TL_LABEL { get; set; }

        /// <summary>「TG」表記用</summary>
        Label C_TG_LABEL { get; set; }

        /// <summary>「PMV1」表記用</summary>
        Label C_PMV1_LABEL { get; set; }

        /// <summary>「PMV234」表記用</summary>
        Label C_PMV234_LABEL { get; set; }

        /// <summary>「TO」表記用</summary>
        Label C_TO_LABEL { get; set; }

        /// <summary>「４WAY SV」表記用</summary>
        Label C_4WAYSV_LABEL { get; set; }

        /// <summary>「SV-4X」表記用</summary>
        Label C_SV4X_LABEL { get; set; }

        /// <summary>「FAN」表記用</summary>
        Label C_FAN_LABEL { get; set; }

        /// <summary>「ESTIMATED CAPACITY」表記用</summary>
        Label C_ESTIMATED_CAPACITY_LABEL { get; set; }

        /// <summary>「EER」表記用</summary>
        Label C_EER_LABEL { get; set; }

        /// <summary>「IN」表記用</summary>
        Label C_IN_LABEL { get; set; }

        /// <summary>「COMP」チェックボックス</summary>
        CheckBox C_COMP_CHECKBOX { get; set; }

        /// <summary>「PDPS」チェックボックス</summary>
        CheckBox C_PDPS_CHECKBOX { get; set; }

        /// <summary>「TD」チェックボックス</summary>
        CheckBox C_TD_CHECKBOX { get; set; }

        /// <summary>「TS」チェックボックス</summary>
        CheckBox C_TS_CHECKBOX { get; set; }

        /// <summary>「TK」チェックボックス</summary>
        CheckBox C_TK_CHECKBOX { get; set; }

        /// <summary>「TE」チェックボックス</summary>
        CheckBox C_TE_CHECKBOX { get; set; }

        /// <summary>「TL」チェックボックス</summary>
        CheckBox C_TL_CHECKBOX { get; set; }

        /// <summary>「TG」チェックボックス</summary>
        CheckBox C_TG_CHECKBOX { get; set; }

        /// <summary>「PMV1」チェックボックス</summary>
        CheckBox C_PMV1_CHECKBOX { get; set; }

        /// <summary>「PMV234」チェックボックス</summary>
        CheckBox C_PMV234_CHECKBOX { get; set; }

        /// <summary>「TO」チェックボックス</summary>
        CheckBox C_TO_CHECKBOX { get; set; }

        /// <summary>「４WAY SV」チェックボックス</summary>
        CheckBox C_4WAYSV_CHECKBOX { get; set; }

        /// <summary>「SV-4X」チェックボックス</summary>
        CheckBox C_SV4X_CHECKBOX { get; set; }

        /// <summary>「FAN」チェックボックス</summary>
        CheckBox C_FAN_CHECKBOX { get; set; }

        /// <summary>「ESTIMATED CAPACITY」チェックボックス</summary>
        CheckBox C_ESTIMATED_CAPACITY_CHECKBOX { get; set; }

        /// <summary>「EER」チェックボックス</summary>
        CheckBox C_EER_CHECKBOX { get; set; }

        /// <summary>「IN」チェックボックス</summary>
        CheckBox C_IN_CHECKBOX { get; set; }

        #endregion 上部

        #region 左下
        /// <summary>「ELEMENT」表記用</summary>
        Label T1_ELEMENT { get; set; }

        /// <summary>「COMP」表記用</summary>
        Label T1_COMP_LABEL { get; set; }

        /// <summary>「PDPS」表記用</summary>
        Label T1_PDPS_LABEL { get; set; }

        /// <summary>「TD」表記用</summary>
        Label T1_TD_LABEL { get; set; }

        /// <summary>「TS」表記用</summary>
        Label T1_TS_LABEL { get; set; }

        /// <summary>「TK」表記用</summary>
        Label T1_TK_LABEL { get; set; }

        /// <summary>「TE」表記用</summary>
        Label T1_TE_LABEL { get; set; }

        /// <summary>「TL」表記用</summary>
        Label T1_TL_LABEL { get; set; }

        /// <summary>「TG」表記用</summary>
        Label T1_TG_LABEL { get; set; }

        /// <summary>「PMV1」表記用</summary>
        Label T1_PMV1_LABEL { get; set; }

        /// <summary>「PMV234」表記用</summary>
        Label T1_PMV234_LABEL { get; set; }

        /// <summary>「TO」表記用</summary>
        Label T1_TO_LABEL { get; set; }

        /// <summary>「４WAY SV」表記用</summary>
        Label T1_4WAYSV_LABEL { get; set; }

        /// <summary>「SV-4X」表記用</summary>
        Label T1_SV4X_LABEL { get; set; }

        /// <summary>「FAN」表記用</summary>
        Label T1_FAN_LABEL { get; set; }

        /// <summary>「COMP」チェックボックス</summary>
        CheckBox T1_COMP_CHECKBOX { get; set; }

        /// <summary>「PDPS」チェックボックス</summary>
        CheckBox T1_PDPS_CHECKBOX { get; set; }

        /// <summary>「TD」チェックボックス</summary>
        CheckBox T1_TD_CHECKBOX { get; set; }

        /// <summary>「TS」チェックボックス</summary>
        CheckBox T1_TS_CHECKBOX { get; set; }

        /// <summary>「TK」チェックボックス</summary>
        CheckBox T1_TK_CHECKBOX { get; set; }

        /// <summary>「TE」チェックボックス</summary>
        CheckBox T1_TE_CHECKBOX { get; set; }

        /// <summary>「TL」チェックボックス</summary>
        CheckBox T1_TL_CHECKBOX { get; set; }

        /// <summary>「TG」チェックボックス</summary>
        CheckBox T1_TG_CHECKBOX { get; set; }

        /// <summary>「PMV1」チェックボックス</summary>
        CheckBox T1_PMV1_CHECKBOX { get; set; }

        /// <summary>「PMV234」チェックボックス</summary>
        CheckBox T1_PMV234_CHECKBOX { get; set; }

        /// <summary>「TO」チェックボックス</summary>
        CheckBox T1_TO_CHECKBOX { get; set; }

        /// <summary>「４WAY SV」チェックボックス</summary>
        CheckBox T1_4WAYSV_CHECKBOX { get; set; }

        /// <summary>「SV-4X」チェックボックス</summary>
        CheckBox T1_SV4X_CHECKBOX { get; set; }

        /// <summary>「FAN」チェックボックス</summary>
        CheckBox T1_FAN_CHECKBOX { get; set; }
        #endregion 左下

        #region 左上
        /// <summary>「ELEMENT」表記用</summary>
        Label T2_ELEMENT { get; set; }

        /// <summary>「COMP」表記用</summary>
        Label T2_COMP_LABEL { get; set; }

        /// <summary>「PDPS」表記用</summary>
        Label T2_PDPS_LABEL { get; set; }

        /// <summary>「TD」表記用</summary>
        Label T2_TD_LABEL { get; set; }

        /// <summary>「TS」表記用</summary>
        Label T2_TS_LABEL { get; set; }

        /// <summary>「TK」表記用</summary>
        Label T2_TK_LABEL { get; set; }

        /// <summary>「TE」表記用</summary>
        Label T2_TE_LABEL { get; set; }

        /// <summary>「TL」表記用</summary>
        Label T2_TL_LABEL { get; set; }

        /// <summary>「TG」表記用</summary>
        Label T2_TG_LABEL { get; set; }

        /// <summary>「PMV1」表記用</summary>
        Label T2_PMV1_LABEL { get; set; }

        /// <summary>「PMV234」表記用</summary>
        Label T2_PMV234_LABEL { get; set; }

        /// <summary>「TO」表記用</summary>
        Label T2_TO_LABEL { get; set; }

        /// <summary>「４WAY SV」表記用</summary>
        Label T2_4WAYSV_LABEL { get; set; }

        /// <summary>「SV-4X」表記用</summary>
        Label T2_SV4X_LABEL { get; set; }

        /// <summary>「FAN」表記用</summary>
        Label T2_FAN_LABEL { get; set; }

        /// <summary>「COMP」チェックボックス</summary>
        CheckBox T2_COMP_CHECKBOX { get; set; }

        /// <summary>「PDPS」チェックボックス</summary>
        CheckBox T2_PDPS_CHECKBOX { get; set; }

        /// <summary>「TD」チェックボックス</summary>
        CheckBox T2_TD_CHECKBOX { get; set; }

        /// <summary>「TS」チェックボックス</summary>
        CheckBox T2_TS_CHECKBOX { get; set; }

        /// <summary>「TK」チェックボックス</summary>
        CheckBox T2_TK_CHECKBOX { get; set; }

        /// <summary>「TE」チェックボックス</summary>
        CheckBox T2_TE_CHECKBOX { get; set; }

        /// <summary>「TL」チェックボックス</summary>
        CheckBox T2_TL_CHECKBOX { get; set; }

        /// <summary>「TG」チェックボックス</summary>
        CheckBox T2_TG_CHECKBOX { get; set; }

        /// <summary>「PMV1」チェックボックス</summary>
        CheckBox T2_PMV1_CHECKBOX { get; set; }

        /// <summary>「PMV234」チェックボックス</summary>
        CheckBox T2_PMV234_CHECKBOX { get; set; }

        /// <summary>「TO」チェックボックス</summary>
        CheckBox T2_TO_CHECKBOX { get; set; }

        /// <summary>「４WAY SV」チェックボックス</summary>
        CheckBox T2_4WAYSV_CHECKBOX { get; set; }

        /// <summary>「SV-4X」チェックボックス</summary>
        CheckBox T2_SV4X_CHECKBOX { get; set; }

        /// <summary>「FAN」チェックボックス</summary>
        CheckBox T2_FAN_CHECKBOX { get; set; }
        #endregion 左上

        #region 右下
        /// <summary>「ELEMENT」表記用</summary>
        Label T3_ELEMENT { get; set; }

        /// <summary>「COMP」表記用</summary>
        Label T3_COMP_LABEL { get; set; }

        /// <summary>「PDPS」表記用</summary>
        Label T3_PDPS_LABEL { get; set; }

        /// <summary>「TD」表記用</summary>
        Label T3_TD_LABEL { get; set; }

        /// <summary>「TS」表記用</summary>
        Label T3_TS_LABEL { get; set; }

        /// <summary>「TK」表記用</summary>
        Label T3_TK_LABEL { get; set; }

        /// <summary>「TE」表記用</summary>
        Label T3_TE_LABEL { get; set; }

        /// <summary>「TL」表記用</summary>
        Label T3_TL_LABEL { get; set; }

        /// <summary>「TG」表記用</summary>
        Label T3_TG_LABEL { get; set; }

        /// <summary>「PMV1」表記用</summary>
        Label T3_PMV1_LABEL { get; set; }

        /// <summary>「PMV234」表記用</summary>
        Label T3_PMV234_LABEL { get; set; }

        /// <summary>「TO」表記用</summary>
        Label T3_TO_LABEL { get; set; }

        /// <summary>「４WAY SV」表記用</summary>
        Label T3_4WAYSV_LABEL { get; set; }

        /// <summary>「SV-4X」表記用</summary>
        Label T3_SV4X_LABEL { get; set; }

        /// <summary>「FAN」表記用</summary>
        Label T3_FAN_LABEL { get; set; }

        /// <summary>「COMP」チェックボックス</summary>
        CheckBox T3_COMP_CHECKBOX { get; set; }

        /// <summary>「PDPS」チェックボックス</summary>
        CheckBox T3_PDPS_CHECKBOX { get; set; }

        /// <summary>「TD」チェックボックス</summary>
        CheckBox T3_TD_CHECKBOX { get; set; }

        /// <summary>「TS」チェックボックス</summary>
        CheckBox T3_TS_CHECKBOX { get; set; }

        /// <summary>「TK」チェックボックス</summary>
        CheckBox T3_TK_CHECKBOX { get; set; }

        /// <summary>「TE」チェックボックス</summary>
        CheckBox T3_TE_CHECKBOX { get; set; }

        /// <summary>「TL」チェックボックス</summary>
        CheckBox T3_TL_CHECKBOX { get; set; }

        /// <summary>「TG」チェックボックス</summary>
        CheckBox T3_TG_CHECKBOX { get; set; }

        /// <summary>「PMV1」チェックボックス</summary>
        CheckBox T3_PMV1_CHECKBOX { get; set; }

        /// <summary>「PMV234」チェックボックス</summary>
        CheckBox T3_PMV234_CHECKBOX { get; set; }

        /// <summary>「TO」チェックボックス</summary>
        CheckBox T3_TO_CHECKBOX { get; set; }

        /// <summary>「４WAY SV」チェックボックス</summary>
        CheckBox T3_4WAYSV_CHECKBOX { get; set; }

        /// <summary>「SV-4X」チェックボックス</summary>
        CheckBox T3_SV4X_CHECKBOX { get; set; }

        /// <summary>「FAN」チェックボックス</summary>
        CheckBox T3_FAN_CHECKBOX { get; set; }
        #endregion 右下

        #region 右上
        /// <summary>「ELEMENT」表記用</summary>
        Label T4_ELEMENT { get; set; }
                
        /// <summary>「COMP」表記用</summary>
        Label T4_COMP_LABEL { get; set; }

        /// <summary>「PDPS」表記用</summary>
        Label T4_PDPS_LABEL { get; set; }

        /// <summary>「TD」表記用</summary>
        Label T4_TD_LABEL { get; set; }

        /// <summary>「TS」表記用</summary>
        Label T4_TS_LABEL { get; set; }

        /// <summary>「TK」表記用</summary>
        Label T4_TK_LABEL { get; set; }

        /// <summary>「TE」表記用</summary>
        Label T4_TE_LABEL { get; set; }

        /// <summary>「TL」表記用</summary>
        Label T4_TL_LABEL { get; set; }

        /// <summary>「TG」表記用</summary>
        Label T4_TG_LABEL { get; set; }

        /// <summary>「PMV1」表記用</summary>
        Label T4_PMV1_LABEL { get; set; }

        /// <summary>「PMV234」表記用</summary>
        Label T4_PMV234_LABEL { get; set; }

        /// <summary>「TO」表記用</summary>
        Label T4_TO_LABEL { get; set; }

        /// <summary>「４WAY SV」表記用</summary>
        Label T4_4WAYSV_LABEL { get; set; }

        /// <summary>「SV-4X」表記用</summary>
        Label T4_SV4X_LABEL { get; set; }

        /// <summary>「FAN」表記用</summary>
        Label T4_FAN_LABEL { get; set; }

        /// <summary>「IN」表記用</summary>
        Label T4_IN_LABEL { get; set; }

        /// <summary>「COMP」チェックボックス</summary>
        CheckBox T4_COMP_CHECKBOX { get; set; }

        /// <summary>「PDPS」チェックボックス</summary>
        CheckBox T4_PDPS_CHECKBOX { get; set; }

        /// <summary>「TD」チェックボックス</summary>
        CheckBox T4_TD_CHECKBOX { get; set; }

        /// <summary>「TS」チェックボックス</summary>
        CheckBox T4_TS_CHECKBOX { get; set; }

        /// <summary>「TK」チェックボックス</summary>
        CheckBox T4_TK_CHECKBOX { get; set; }

        /// <summary>「TE」チェックボックス</summary>
        CheckBox T4_TE_CHECKBOX { get; set; }

        /// <summary>「TL」チェックボックス</summary>
        CheckBox T4_TL_CHECKBOX { get; set; }

        /// <summary>「TG」チェックボックス</summary>
        CheckBox T4_TG_CHECKBOX { get; set; }

        /// <summary>「PMV1」チェックボックス</summary>
        CheckBox T4_PMV1_CHECKBOX { get; set; }

        /// <summary>「PMV234」チェックボックス</summary>
        CheckBox T4_PMV234_CHECKBOX { get; set; }

        /// <summary>「TO」チェックボックス</summary>
        CheckBox T4_TO_CHECKBOX { get; set; }

        /// <summary>「４WAY SV」チェックボックス</summary>
        CheckBox T4_4WAYSV_CHECKBOX { get; set; }

        /// <summary>「SV-4X」チェックボックス</summary>
        CheckBox T4_SV4X_CHECKBOX { get; set; }

        /// <summary>「FAN」チェックボックス</summary>
        CheckBox T4_FAN_CHECKBOX { get; set; }

        /// <summary>「IN」チェックボックス</summary>
        CheckBox T4_IN_CHECKBOX { get; set; }
        #endregion 右上



        #endregion フィールド
    }
}

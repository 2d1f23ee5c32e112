/*
 * Defines what callers need from an indoor-unit data window: members with the same shapes as WPF
 * Window's Show, Activate, Close, Owner and IsVisible, so a Window subclass already has them, plus
 * the graph flags, the unit check boxes and labels, the selection limit, the OK button and
 * DataUpdate.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace LinkToolUv
{
    public interface IInDoorDataWindow
    {
        /// <summary>ウィンドウを表示します。</summary>
        void Show();

        /// <summary>ウィンドウをアクティブにします。</summary>
        bool Activate();

        /// <summary>ウィンドウを閉じます。</summary>
        void Close();

        /// <summary>親ウィンドウを取得または設定します。</summary>
        Window Owner { get; set; }

        /// <summary>ウィンドウが表示されているかどうかを取得します。</summary>
        bool IsVisible { get; }

        /// <summary>グラフ1(Cycle/Control)を開けるかどうか</summary>
        bool F_InDoorGraph1 { get; set; }

        /// <summary>グラフ2(Compression)を開けるかどうか</summary>
        bool F_InDoorGraph2 { get; set; }

        /// <summary>室内機選択チェックボックス</summary>
        List<CheckBox> InDoorUnitCheckBox { get; set; }

        /// <summary>室内機番号表示</summary>
        List<Label> InDoorUnitNo { get; set; }

        /// <summary>同時に選択できる室内機の最大数</summary>
        int CheckNumMax { get; }

        Button OK_BTN { get; set; }

        /// <summary>室内機一覧を更新します。</summary>
        void DataUpdate();
    }
}

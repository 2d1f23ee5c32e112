/*
 * Window-like contract for the outdoor data list: the standard window members plus
 * UpdateOutdoorItems, which rebuilds the outdoor unit layout.
 */
using System.Windows;

namespace LinkToolUv
{
    /// <summary>
    /// These members match System.Windows.Window signatures, so a Window subclass supplies all of
    /// them except UpdateOutdoorItems.
    /// </summary>
    public interface ISystemDataList_OutDoor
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

        /// <summary>ウィンドウの状態を取得または設定します。</summary>
        WindowState WindowState { get; set; }

        /// <summary>ウィンドウがアクティブかどうかを取得します。</summary>
        bool IsActive { get; }

        /// <summary>ウィンドウが表示されているかどうかを取得します。</summary>
        bool IsVisible { get; }

        /// <summary>
        /// アウトドアのユニット構成更新
        /// </summary>
        void UpdateOutdoorItems();

    }
}

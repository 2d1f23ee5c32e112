/*
 * Exposes the parts of a WPF view that other code drives. These are outdoor-unit toggle buttons
 * with their panels, grids, text blocks and icon images; indoor-unit button sizing values;
 * display-kind and display-value string lists; and three selected ids. It also offers
 * FindResource, TimeSlider_Changed, DetailInfomationKindSetting and Close.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace LinkToolUv
{
    public interface ISystemConfigPage
    {
        ObservableCollection<UnitStatusClass> UnitDataSet { get; set; }

        /// <summary>
        /// BaseInUnitBottunHeight and InUnitBottunHeight are separate settable values; nothing here
        /// ties one to the other.
        /// </summary>
        double BaseInUnitBottunHeight { get; set; }

        /// <summary>
        /// リソースの取得
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        object FindResource(object x);

        int InUnitBottunHeightMax { get; set; }

        double InUnitBottunWidth { get; set; }

        int InUnitHorizontalCount { get; set; }

        int InUnitSliderCenterOffset { get; set; }

        double InUnitBottunHeight { get; set; }

        List<string> ViewKind_O { get; set; }        // OutUnt全体情報の現在の表示形式
        List<string> ViewValue_O { get; set; }

        List<string> ViewKind_I { get; set; }        // 現在の表示形式
        List<string> ViewValue_I { get; set; }

        List<string> CycleOutUnitText_SW { get; set; }

        /// <summary>
        /// SelectedId, SelectedOutUnitId and SelectedInUnitId are three independent integers with
        /// no link kept between them.
        /// </summary>
        int SelectedId { get; set; }

        int SelectedOutUnitId { get; set; }

        int SelectedInUnitId { get; set; }

        /// <summary>
        /// OutUnits, OutUnitPanel, OutUnitGrid, OutUnitTextBlock, OutUnitCheckIcon and
        /// OutUnitNoticeIcon are separate lists. Any index pairing between them is up to the
        /// implementing class.
        /// </summary>
        List<ToggleButton> OutUnits { get; set; }

        List<System.Windows.Controls.StackPanel> OutUnitPanel { get; set; }
        List<System.Windows.Controls.Grid> OutUnitGrid { get; set; }
        List<System.Windows.Controls.TextBlock> OutUnitTextBlock { get; set; }

        OutUnitTotalInfo OutUnitTotal { get; set; }

        List<System.Windows.Controls.Image> OutUnitCheckIcon { get; set; }
        List<System.Windows.Controls.Image> OutUnitNoticeIcon { get; set; }

        #region メソッド
        /// <summary>
        /// 時間スライダの変更
        /// </summary>
        void TimeSlider_Changed();


        /// <summary>
        /// 詳細情報の模式初期設定　ＯｕｔＤｏｏｒ/ ＩｎＤｏｏｒ
        /// </summary>
        void DetailInfomationKindSetting();

        void Close();
        #endregion メソッド
    }
}

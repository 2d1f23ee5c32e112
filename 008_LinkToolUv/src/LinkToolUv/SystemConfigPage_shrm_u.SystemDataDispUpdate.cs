/*
 * Copies the display values for one outdoor unit into the page's shared display object, choosing
 * the unit by the outdoor-unit combo box. UpdateSystemDataDispInfo reads the combo's selected
 * index once, treats "no selection" as the first unit, and then takes every value from that single
 * entry of BindOutUnitCycleInfoList. The target, bindSystemDataDispInfo, is one instance held by
 * the page, and it is never replaced here. Only its properties are overwritten, so anything
 * already referring to that instance sees the new unit's values. Callers must fill
 * BindOutUnitCycleInfoList before calling, with at least one entry and one entry per combo item.
 */
using CommLog;
using DataFrames;
using ServiceTool.WebActivation;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_shrm_u.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_u : Page, ISystemConfigPage
    {
        /// <summary>
        /// Transfers every image, name and number property from the selected list entry onto
        /// bindSystemDataDispInfo, one property at a time. It returns nothing and reads nothing
        /// besides the combo index and the list. Calling it again after the list entry changes is
        /// how the shown values are refreshed.
        /// </summary>
        private void UpdateSystemDataDispInfo()
        {
            // The index is read once and reused for every property below, so all the copied values
            // come from the same list entry. Reading SelectedIndex again on each line could mix
            // entries if the selection changed between reads.
            int comboIndex = OutUnit_Select_Combo.SelectedIndex;

            // A WPF ComboBox reports -1 when no item is selected, for example before the user has
            // picked one. Using -1 as an index would fail, so it is mapped to 0. With three units
            // listed and nothing selected, unit 0 is shown; with SelectedIndex 2, entry 2 is
            // shown. Any other out-of-range index is not checked here, so the list must be at
            // least as long as the combo's item list.
            if (comboIndex == -1)
            {
                comboIndex = 0;
            }

            // This first group copies the image properties: base, heat exchanger, fan outlet,
            // compressor and four-way images. They are copied before the name and number pairs
            // below. No property is derived or converted; each target property takes the source
            // value as it is.
            bindSystemDataDispInfo.BASE_Image = BindOutUnitCycleInfoList[comboIndex].BASE_Image;
            bindSystemDataDispInfo.OUTUNIT_HP_Name = BindOutUnitCycleInfoList[comboIndex].OUTUNIT_HP_Name;
            bindSystemDataDispInfo.OUTUNIT_HP_Num = BindOutUnitCycleInfoList[comboIndex].OUTUNIT_HP_Num;
            bindSystemDataDispInfo.OUTUNIT_CHECKCODE_Name = BindOutUnitCycleInfoList[comboIndex].OUTUNIT_CHECKCODE_Name;
            bindSystemDataDispInfo.OUTUNIT_CHECKCODE_Num = BindOutUnitCycleInfoList[comboIndex].OUTUNIT_CHECKCODE_Num;
            bindSystemDataDispInfo.OUTUNIT_NORTICECODE_Name = BindOutUnitCycleInfoList[comboIndex].OUTUNIT_NORTICECODE_Name;
            bindSystemDataDispInfo.OUTUNIT_NORTICECODE_Num = BindOutUnitCycleInfoList[comboIndex].OUTUNIT_NORTICECODE_Num;
            // The exchanger image properties come in numbered variants (2_1, 2_2, 4_1 to 4_3).
            // Each variant is copied separately, so a new variant added to the list entry type
            // also needs its own line here, or it will keep the previous unit's value.
            bindSystemDataDispInfo.EXCHANGER_FanOut1_Image = BindOutUnitCycleInfoList[comboIndex].EXCHANGER_FanOut1_Image;
            bindSystemDataDispInfo.EXCHANGER_FanOut2_Image = BindOutUnitCycleInfoList[comboIndex].EXCHANGER_FanOut2_Image;
            bindSystemDataDispInfo.EXCHANGER2_1_Image = BindOutUnitCycleInfoList[comboIndex].EXCHANGER2_1_Image;
            bindSystemDataDispInfo.EXCHANGER2_2_Image = BindOutUnitCycleInfoList[comboIndex].EXCHANGER2_2_Image;
            bindSystemDataDispInfo.EXCHANGER4_1_Image = BindOutUnitCycleInfoList[comboIndex].EXCHANGER4_1_Image;
            bindSystemDataDispInfo.EXCHANGER4_2_Image = BindOutUnitCycleInfoList[comboIndex].EXCHANGER4_2_Image;
            bindSystemDataDispInfo.EXCHANGER4_3_Image = BindOutUnitCycleInfoList[comboIndex].EXCHANGER4_3_Image;
            // Compressor images are copied for CMP1_1, CMP1_2 and CMP2_2 only; the same three
            // suffixes appear again for the compressor name and number pairs further down.
            bindSystemDataDispInfo.CMP1_1_Image = BindOutUnitCycleInfoList[comboIndex].CMP1_1_Image;
            bindSystemDataDispInfo.CMP1_2_Image = BindOutUnitCycleInfoList[comboIndex].CMP1_2_Image;
            bindSystemDataDispInfo.CMP2_2_Image = BindOutUnitCycleInfoList[comboIndex].CMP2_2_Image;
            bindSystemDataDispInfo.FOURWAY_Image = BindOutUnitCycleInfoList[comboIndex].FOURWAY_Image;
            bindSystemDataDispInfo.FOURWAY2_Image = BindOutUnitCycleInfoList[comboIndex].FOURWAY2_Image;
            bindSystemDataDispInfo.FOURWAY3_Image = BindOutUnitCycleInfoList[comboIndex].FOURWAY3_Image;
            // From here on, properties come in _Name and _Num pairs, and each pair is copied
            // together. If a new pair is added, both halves must be copied; otherwise the label
            // and value shown for the selected unit can come from different units.
            bindSystemDataDispInfo.TO_Name = BindOutUnitCycleInfoList[comboIndex].TO_Name;
            bindSystemDataDispInfo.TO_Num = BindOutUnitCycleInfoList[comboIndex].TO_Num;
            bindSystemDataDispInfo.TL3_Name = BindOutUnitCycleInfoList[comboIndex].TL3_Name;
            bindSystemDataDispInfo.TL3_Num = BindOutUnitCycleInfoList[comboIndex].TL3_Num;
            bindSystemDataDispInfo.PMV4_Name = BindOutUnitCycleInfoList[comboIndex].PMV4_Name;
            bindSystemDataDispInfo.PMV4_Num = BindOutUnitCycleInfoList[comboIndex].PMV4_Num;
            bindSystemDataDispInfo.PMV5_Name = BindOutUnitCycleInfoList[comboIndex].PMV5_Name;
            bindSystemDataDispInfo.PMV5_Num = BindOutUnitCycleInfoList[comboIndex].PMV5_Num;
            bindSystemDataDispInfo.PMV5_2_Name = BindOutUnitCycleInfoList[comboIndex].PMV5_2_Name;
            bindSystemDataDispInfo.PMV5_2_Num = BindOutUnitCycleInfoList[comboIndex].PMV5_2_Num;
            bindSystemDataDispInfo.PMV6_Name = BindOutUnitCycleInfoList[comboIndex].PMV6_Name;
            bindSystemDataDispInfo.PMV6_Num = BindOutUnitCycleInfoList[comboIndex].PMV6_Num;
            bindSystemDataDispInfo.TS3_Name = BindOutUnitCycleInfoList[comboIndex].TS3_Name;
            bindSystemDataDispInfo.TS3_Num = BindOutUnitCycleInfoList[comboIndex].TS3_Num;
            bindSystemDataDispInfo.TL1_Name = BindOutUnitCycleInfoList[comboIndex].TL1_Name;
            bindSystemDataDispInfo.TL1_Num = BindOutUnitCycleInfoList[comboIndex].TL1_Num;
            bindSystemDataDispInfo.TL2_Name = BindOutUnitCycleInfoList[comboIndex].TL2_Name;
            bindSystemDataDispInfo.TL2_Num = BindOutUnitCycleInfoList[comboIndex].TL2_Num;
            bindSystemDataDispInfo.TL2_2_Name = BindOutUnitCycleInfoList[comboIndex].TL2_2_Name;
            bindSystemDataDispInfo.TL2_2_Num = BindOutUnitCycleInfoList[comboIndex].TL2_2_Num;
            bindSystemDataDispInfo.PMV1_Name = BindOutUnitCycleInfoList[comboIndex].PMV1_Name;
            bindSystemDataDispInfo.PMV1_Num = BindOutUnitCycleInfoList[comboIndex].PMV1_Num;
            bindSystemDataDispInfo.PMV2_Name = BindOutUnitCycleInfoList[comboIndex].PMV2_Name;
            bindSystemDataDispInfo.PMV2_Num = BindOutUnitCycleInfoList[comboIndex].PMV2_Num;
            bindSystemDataDispInfo.PMV3_Name = BindOutUnitCycleInfoList[comboIndex].PMV3_Name;
            bindSystemDataDispInfo.PMV3_Num = BindOutUnitCycleInfoList[comboIndex].PMV3_Num;
            // The fan pair uses FAN_Name together with FAN1_Num, not a matching FAN1_Name. The
            // copy follows the property names exactly as they exist on both sides.
            bindSystemDataDispInfo.FAN_Name = BindOutUnitCycleInfoList[comboIndex].FAN_Name;
            bindSystemDataDispInfo.FAN1_Num = BindOutUnitCycleInfoList[comboIndex].FAN1_Num;
            bindSystemDataDispInfo.TE1_Name = BindOutUnitCycleInfoList[comboIndex].TE1_Name;
            bindSystemDataDispInfo.TE1_Num = BindOutUnitCycleInfoList[comboIndex].TE1_Num;
            bindSystemDataDispInfo.TE2_Name = BindOutUnitCycleInfoList[comboIndex].TE2_Name;
            bindSystemDataDispInfo.TE2_Num = BindOutUnitCycleInfoList[comboIndex].TE2_Num;
            bindSystemDataDispInfo.TE3_Name = BindOutUnitCycleInfoList[comboIndex].TE3_Name;
            bindSystemDataDispInfo.TE3_Num = BindOutUnitCycleInfoList[comboIndex].TE3_Num;
            bindSystemDataDispInfo.TG1_Name = BindOutUnitCycleInfoList[comboIndex].TG1_Name;
            bindSystemDataDispInfo.TG1_Num = BindOutUnitCycleInfoList[comboIndex].TG1_Num;
            bindSystemDataDispInfo.TG2_Name = BindOutUnitCycleInfoList[comboIndex].TG2_Name;
            bindSystemDataDispInfo.TG2_Num = BindOutUnitCycleInfoList[comboIndex].TG2_Num;
            bindSystemDataDispInfo.TG3_Name = BindOutUnitCycleInfoList[comboIndex].TG3_Name;
            bindSystemDataDispInfo.TG3_Num = BindOutUnitCycleInfoList[comboIndex].TG3_Num;
            bindSystemDataDispInfo.TS1_Name = BindOutUnitCycleInfoList[comboIndex].TS1_Name;
            bindSystemDataDispInfo.TS1_Num = BindOutUnitCycleInfoList[comboIndex].TS1_Num;
            bindSystemDataDispInfo.TS2_Name = BindOutUnitCycleInfoList[comboIndex].TS2_Name;
            bindSystemDataDispInfo.TS2_Num = BindOutUnitCycleInfoList[comboIndex].TS2_Num;
            // The four-way name and number pairs are copied here, separately from the FOURWAY,
            // FOURWAY2 and FOURWAY3 image properties set near the top. Switching units therefore
            // updates both the image and the text for each of the three.
            bindSystemDataDispInfo.FOURWAY_Name = BindOutUnitCycleInfoList[comboIndex].FOURWAY_Name;
            bindSystemDataDispInfo.FOURWAY_Num = BindOutUnitCycleInfoList[comboIndex].FOURWAY_Num;
            bindSystemDataDispInfo.FOURWAY2_Name = BindOutUnitCycleInfoList[comboIndex].FOURWAY2_Name;
            bindSystemDataDispInfo.FOURWAY2_Num = BindOutUnitCycleInfoList[comboIndex].FOURWAY2_Num;
            bindSystemDataDispInfo.FOURWAY3_Name = BindOutUnitCycleInfoList[comboIndex].FOURWAY3_Name;
            bindSystemDataDispInfo.FOURWAY3_Num = BindOutUnitCycleInfoList[comboIndex].FOURWAY3_Num;
            bindSystemDataDispInfo.PS_Name = BindOutUnitCycleInfoList[comboIndex].PS_Name;
            bindSystemDataDispInfo.PS_Num = BindOutUnitCycleInfoList[comboIndex].PS_Num;
            bindSystemDataDispInfo.PD_Name = BindOutUnitCycleInfoList[comboIndex].PD_Name;
            bindSystemDataDispInfo.PD_Num = BindOutUnitCycleInfoList[comboIndex].PD_Num;
            // The SV-prefixed pairs, including SV41_1, SV41_2 and SV42_2 further down, each have
            // their own property. None of them is grouped or looped, so each one is copied by an
            // explicit line.
            bindSystemDataDispInfo.SV3D_Name = BindOutUnitCycleInfoList[comboIndex].SV3D_Name;
            bindSystemDataDispInfo.SV3D_Num = BindOutUnitCycleInfoList[comboIndex].SV3D_Num;
            bindSystemDataDispInfo.SV3F_Name = BindOutUnitCycleInfoList[comboIndex].SV3F_Name;
            bindSystemDataDispInfo.SV3F_Num = BindOutUnitCycleInfoList[comboIndex].SV3F_Num;
            bindSystemDataDispInfo.SV5B_Name = BindOutUnitCycleInfoList[comboIndex].SV5B_Name;
            bindSystemDataDispInfo.SV5B_Num = BindOutUnitCycleInfoList[comboIndex].SV5B_Num;
            bindSystemDataDispInfo.SV2_Name = BindOutUnitCycleInfoList[comboIndex].SV2_Name;
            bindSystemDataDispInfo.SV2_Num = BindOutUnitCycleInfoList[comboIndex].SV2_Num;
            bindSystemDataDispInfo.SV7_Name = BindOutUnitCycleInfoList[comboIndex].SV7_Name;
            bindSystemDataDispInfo.SV7_Num = BindOutUnitCycleInfoList[comboIndex].SV7_Num;
            bindSystemDataDispInfo.HP1_Name = BindOutUnitCycleInfoList[comboIndex].HP1_Name;
            bindSystemDataDispInfo.HP1_Num = BindOutUnitCycleInfoList[comboIndex].HP1_Num;
            bindSystemDataDispInfo.HP2_Name = BindOutUnitCycleInfoList[comboIndex].HP2_Name;
            bindSystemDataDispInfo.HP2_Num = BindOutUnitCycleInfoList[comboIndex].HP2_Num;
            bindSystemDataDispInfo.TD1_Name = BindOutUnitCycleInfoList[comboIndex].TD1_Name;
            bindSystemDataDispInfo.TD1_Num = BindOutUnitCycleInfoList[comboIndex].TD1_Num;
            bindSystemDataDispInfo.TD2_Name = BindOutUnitCycleInfoList[comboIndex].TD2_Name;
            bindSystemDataDispInfo.TD2_Num = BindOutUnitCycleInfoList[comboIndex].TD2_Num;
            bindSystemDataDispInfo.SV41_1_Name = BindOutUnitCycleInfoList[comboIndex].SV41_1_Name;
            bindSystemDataDispInfo.SV41_1_Num = BindOutUnitCycleInfoList[comboIndex].SV41_1_Num;
            bindSystemDataDispInfo.SV41_2_Name = BindOutUnitCycleInfoList[comboIndex].SV41_2_Name;
            bindSystemDataDispInfo.SV41_2_Num = BindOutUnitCycleInfoList[comboIndex].SV41_2_Num;
            bindSystemDataDispInfo.SV42_2_Name = BindOutUnitCycleInfoList[comboIndex].SV42_2_Name;
            bindSystemDataDispInfo.SV42_2_Num = BindOutUnitCycleInfoList[comboIndex].SV42_2_Num;
            // The compressor name and number pairs follow, using the same suffixes as the
            // compressor images. Then come the TK pairs, which share those suffixes.
            bindSystemDataDispInfo.CMP1_1_Name = BindOutUnitCycleInfoList[comboIndex].CMP1_1_Name;
            bindSystemDataDispInfo.CMP1_1_Num = BindOutUnitCycleInfoList[comboIndex].CMP1_1_Num;
            bindSystemDataDispInfo.CMP1_2_Name = BindOutUnitCycleInfoList[comboIndex].CMP1_2_Name;
            bindSystemDataDispInfo.CMP1_2_Num = BindOutUnitCycleInfoList[comboIndex].CMP1_2_Num;
            bindSystemDataDispInfo.CMP2_2_Name = BindOutUnitCycleInfoList[comboIndex].CMP2_2_Name;
            bindSystemDataDispInfo.CMP2_2_Num = BindOutUnitCycleInfoList[comboIndex].CMP2_2_Num;
            bindSystemDataDispInfo.TK1_1_Name = BindOutUnitCycleInfoList[comboIndex].TK1_1_Name;
            bindSystemDataDispInfo.TK1_1_Num = BindOutUnitCycleInfoList[comboIndex].TK1_1_Num;
            bindSystemDataDispInfo.TK1_2_Name = BindOutUnitCycleInfoList[comboIndex].TK1_2_Name;
            bindSystemDataDispInfo.TK1_2_Num = BindOutUnitCycleInfoList[comboIndex].TK1_2_Num;
            bindSystemDataDispInfo.TK2_2_Name = BindOutUnitCycleInfoList[comboIndex].TK2_2_Name;
            bindSystemDataDispInfo.TK2_2_Num = BindOutUnitCycleInfoList[comboIndex].TK2_2_Num;
            // OUTUNITNUM is copied last, so the display object also carries the selected entry's
            // unit number alongside the values copied above.
            bindSystemDataDispInfo.OUTUNITNUM = BindOutUnitCycleInfoList[comboIndex].OUTUNITNUM;
        }
    }
}

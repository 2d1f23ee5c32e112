/*
 * Copies the display data of one outdoor-unit entry into the page's bound display object, chosen
 * by what is selected in OutUnit_Select_Combo. The combo's selected position is used directly as
 * the position in BindOutUnitCycleInfoList, so the combo items and the list entries must stay in
 * the same order. bindSystemDataDispInfo is shared state that is updated in place, one property at
 * a time. It is not replaced with a new object. The copy is a one-off snapshot of the entry's
 * values, so a new selection needs another call to show the new unit.
 */
namespace LinkToolUv
{
    partial class SystemConfigPage_shrm_a
    {
        /// <summary>
        /// Reads the combo's selected position and falls back to the first entry when nothing is
        /// selected. It then sets each display property on bindSystemDataDispInfo from the property
        /// of the same name on the entry at that position. The list must hold at least one entry,
        /// plus an entry at every position the combo can select. Otherwise the first list access
        /// fails before any property is copied.
        /// </summary>
        private void UpdateSystemDataDispInfo()
        {
            // SelectedIndex is -1 when the combo has no selected item, for example before its
            // items are filled in or after its selection is cleared.
            int i = OutUnit_Select_Combo.SelectedIndex;

            // Without this fallback, index -1 would make the first list access fail. With it, an
            // empty selection shows entry 0: SelectedIndex -1 gives i = 0, so the first unit's
            // data is displayed.
            if (i == -1)
            {
                i = 0;
            }

            // The diagram image comes first, then the header values. Each _Name/_Num pair is
            // copied together from entry i, so a label and the value shown beside it always come
            // from the same unit.
            bindSystemDataDispInfo.BASE_Image = BindOutUnitCycleInfoList[i].BASE_Image;                                         // 基準系統図
            bindSystemDataDispInfo.OUTUNIT_HP_Name = BindOutUnitCycleInfoList[i].OUTUNIT_HP_Name;                               // 室外機HP
            bindSystemDataDispInfo.OUTUNIT_HP_Num = BindOutUnitCycleInfoList[i].OUTUNIT_HP_Num;
            bindSystemDataDispInfo.OUTUNIT_CHECKCODE_Name = BindOutUnitCycleInfoList[i].OUTUNIT_CHECKCODE_Name;                 // 室外機コード
            bindSystemDataDispInfo.OUTUNIT_CHECKCODE_Num = BindOutUnitCycleInfoList[i].OUTUNIT_CHECKCODE_Num;
            bindSystemDataDispInfo.OUTUNIT_NORTICECODE_Name = BindOutUnitCycleInfoList[i].OUTUNIT_NORTICECODE_Name;             // 室外機フェーズ
            bindSystemDataDispInfo.OUTUNIT_NORTICECODE_Num = BindOutUnitCycleInfoList[i].OUTUNIT_NORTICECODE_Num;
            // The method does not branch on the unit's type. Every image variant is copied, such
            // as both fan-out images and the two-part and four-part exchanger images. Each target
            // takes whatever the selected entry holds for it.
            bindSystemDataDispInfo.EXCHANGER_FanOut1_Image = BindOutUnitCycleInfoList[i].EXCHANGER_FanOut1_Image;   // 熱交換器タイプ
            bindSystemDataDispInfo.EXCHANGER_FanOut2_Image = BindOutUnitCycleInfoList[i].EXCHANGER_FanOut2_Image;
            bindSystemDataDispInfo.EXCHANGER2_1_Image = BindOutUnitCycleInfoList[i].EXCHANGER2_1_Image;   // 熱交換器タイプ
            bindSystemDataDispInfo.EXCHANGER2_2_Image = BindOutUnitCycleInfoList[i].EXCHANGER2_2_Image;
            bindSystemDataDispInfo.EXCHANGER4_1_Image = BindOutUnitCycleInfoList[i].EXCHANGER4_1_Image;   // 熱交換器タイプ
            bindSystemDataDispInfo.EXCHANGER4_2_Image = BindOutUnitCycleInfoList[i].EXCHANGER4_2_Image;
            bindSystemDataDispInfo.EXCHANGER4_3_Image = BindOutUnitCycleInfoList[i].EXCHANGER4_3_Image;
            // Only the compressor images are copied here. The matching CMP name and value pairs
            // are copied further down, together with the other measured points.
            bindSystemDataDispInfo.CMP1_1_Image = BindOutUnitCycleInfoList[i].CMP1_1_Image;                               // 圧縮機
            bindSystemDataDispInfo.CMP1_2_Image = BindOutUnitCycleInfoList[i].CMP1_2_Image;
            bindSystemDataDispInfo.CMP2_2_Image = BindOutUnitCycleInfoList[i].CMP2_2_Image;
            // Only the valve images are copied here. The FOURWAY, FOURWAY2 and FOURWAY3 name and
            // value pairs are copied later, so adding or removing a valve means editing both
            // places.
            bindSystemDataDispInfo.FOURWAY_Image = BindOutUnitCycleInfoList[i].FOURWAY_Image;                          // 四方弁
            bindSystemDataDispInfo.FOURWAY2_Image = BindOutUnitCycleInfoList[i].FOURWAY2_Image;
            bindSystemDataDispInfo.FOURWAY3_Image = BindOutUnitCycleInfoList[i].FOURWAY3_Image;
            // From here to the end, the copies follow one pattern: a _Name property followed by
            // its _Num property. Both are read from the same entry i, so a new measured point
            // should be added as such a pair on both the entry type and the display object.
            bindSystemDataDispInfo.TO_Name = BindOutUnitCycleInfoList[i].TO_Name;                                           // TO/外気温度
            bindSystemDataDispInfo.TO_Num = BindOutUnitCycleInfoList[i].TO_Num;
            bindSystemDataDispInfo.TL3_Name = BindOutUnitCycleInfoList[i].TL3_Name;                                         // TL3/OD熱交出口温度
            bindSystemDataDispInfo.TL3_Num = BindOutUnitCycleInfoList[i].TL3_Num;
            bindSystemDataDispInfo.PMV4_Name = BindOutUnitCycleInfoList[i].PMV4_Name;                                       // PMV4/LEV-RV
            bindSystemDataDispInfo.PMV4_Num = BindOutUnitCycleInfoList[i].PMV4_Num;
            bindSystemDataDispInfo.PMV5_Name = BindOutUnitCycleInfoList[i].PMV5_Name;                                       // PMV5/LEV
            bindSystemDataDispInfo.PMV5_Num = BindOutUnitCycleInfoList[i].PMV5_Num;
            // PMV5_2 is a separate property pair from PMV5, even though its trailing comment
            // repeats the PMV5 label. Both pairs are copied independently.
            bindSystemDataDispInfo.PMV5_2_Name = BindOutUnitCycleInfoList[i].PMV5_2_Name;                                       // PMV5/LEV
            bindSystemDataDispInfo.PMV5_2_Num = BindOutUnitCycleInfoList[i].PMV5_2_Num;
            bindSystemDataDispInfo.PMV6_Name = BindOutUnitCycleInfoList[i].PMV6_Name;                                       // PMV6/LEV-IH
            bindSystemDataDispInfo.PMV6_Num = BindOutUnitCycleInfoList[i].PMV6_Num;
            bindSystemDataDispInfo.TS3_Name = BindOutUnitCycleInfoList[i].TS3_Name;                                         // TS3
            bindSystemDataDispInfo.TS3_Num = BindOutUnitCycleInfoList[i].TS3_Num;
            bindSystemDataDispInfo.TL1_Name = BindOutUnitCycleInfoList[i].TL1_Name;                                         // TL１/液管温度（切替機)
            bindSystemDataDispInfo.TL1_Num = BindOutUnitCycleInfoList[i].TL1_Num;
            bindSystemDataDispInfo.TL2_Name = BindOutUnitCycleInfoList[i].TL2_Name;                                         // TL2/液管温度（Center)
            bindSystemDataDispInfo.TL2_Num = BindOutUnitCycleInfoList[i].TL2_Num;
            // TL2_2 is likewise a separate pair from TL2 under the same trailing comment. Removing
            // either line leaves that pair showing the values of the previously selected unit.
            bindSystemDataDispInfo.TL2_2_Name = BindOutUnitCycleInfoList[i].TL2_2_Name;                                         // TL2/液管温度（Center)
            bindSystemDataDispInfo.TL2_2_Num = BindOutUnitCycleInfoList[i].TL2_2_Num;
            bindSystemDataDispInfo.PMV1_Name = BindOutUnitCycleInfoList[i].PMV1_Name;                                       // PMV1/ID膨張弁RV
            bindSystemDataDispInfo.PMV1_Num = BindOutUnitCycleInfoList[i].PMV1_Num;
            bindSystemDataDispInfo.PMV2_Name = BindOutUnitCycleInfoList[i].PMV2_Name;                                       // PMV2
            bindSystemDataDispInfo.PMV2_Num = BindOutUnitCycleInfoList[i].PMV2_Num;
            bindSystemDataDispInfo.PMV3_Name = BindOutUnitCycleInfoList[i].PMV3_Name;                                       // PMV3
            bindSystemDataDispInfo.PMV3_Num = BindOutUnitCycleInfoList[i].PMV3_Num;
            // The fan is the one pair whose two names differ: the label comes from FAN_Name and
            // the value from FAN1_Num. Renaming either property means changing both sides of the
            // matching line.
            bindSystemDataDispInfo.FAN_Name = BindOutUnitCycleInfoList[i].FAN_Name;                                         // FAN/Fan
            bindSystemDataDispInfo.FAN1_Num = BindOutUnitCycleInfoList[i].FAN1_Num;
            bindSystemDataDispInfo.TE1_Name = BindOutUnitCycleInfoList[i].TE1_Name;                                         // TE1/HEX配管温度
            bindSystemDataDispInfo.TE1_Num = BindOutUnitCycleInfoList[i].TE1_Num;
            bindSystemDataDispInfo.TE2_Name = BindOutUnitCycleInfoList[i].TE2_Name;                                         // TE2/HEX配管温度
            bindSystemDataDispInfo.TE2_Num = BindOutUnitCycleInfoList[i].TE2_Num;
            bindSystemDataDispInfo.TE3_Name = BindOutUnitCycleInfoList[i].TE3_Name;                                         // TE3/HEX配管温度
            bindSystemDataDispInfo.TE3_Num = BindOutUnitCycleInfoList[i].TE3_Num;
            bindSystemDataDispInfo.TG1_Name = BindOutUnitCycleInfoList[i].TG1_Name;                                         // TG1/ガス管温度
            bindSystemDataDispInfo.TG1_Num = BindOutUnitCycleInfoList[i].TG1_Num;
            bindSystemDataDispInfo.TG2_Name = BindOutUnitCycleInfoList[i].TG2_Name;                                         // TG2/ガス管温度
            bindSystemDataDispInfo.TG2_Num = BindOutUnitCycleInfoList[i].TG2_Num;
            bindSystemDataDispInfo.TG3_Name = BindOutUnitCycleInfoList[i].TG3_Name;                                         // TG3/ガス管温度
            bindSystemDataDispInfo.TG3_Num = BindOutUnitCycleInfoList[i].TG3_Num;
            bindSystemDataDispInfo.TS1_Name = BindOutUnitCycleInfoList[i].TS1_Name;                                         // TS１/SC入口温度P
            bindSystemDataDispInfo.TS1_Num = BindOutUnitCycleInfoList[i].TS1_Num;
            bindSystemDataDispInfo.TS2_Name = BindOutUnitCycleInfoList[i].TS2_Name;                                         // TS2/SC出口温度
            bindSystemDataDispInfo.TS2_Num = BindOutUnitCycleInfoList[i].TS2_Num;
            // These three valve pairs go with the FOURWAY image copies earlier in the method. Each
            // pair is read from the same entry i as the images, so the image and the valve value
            // shown beside it describe the same unit.
            bindSystemDataDispInfo.FOURWAY_Name = BindOutUnitCycleInfoList[i].FOURWAY_Name;                             // 四方弁
            bindSystemDataDispInfo.FOURWAY_Num = BindOutUnitCycleInfoList[i].FOURWAY_Num;
            bindSystemDataDispInfo.FOURWAY2_Name = BindOutUnitCycleInfoList[i].FOURWAY2_Name;                             // 四方弁
            bindSystemDataDispInfo.FOURWAY2_Num = BindOutUnitCycleInfoList[i].FOURWAY2_Num;
            bindSystemDataDispInfo.FOURWAY3_Name = BindOutUnitCycleInfoList[i].FOURWAY3_Name;                             // 四方弁
            bindSystemDataDispInfo.FOURWAY3_Num = BindOutUnitCycleInfoList[i].FOURWAY3_Num;
            bindSystemDataDispInfo.PS_Name = BindOutUnitCycleInfoList[i].PS_Name;                                           // PS
            bindSystemDataDispInfo.PS_Num = BindOutUnitCycleInfoList[i].PS_Num;
            bindSystemDataDispInfo.PD_Name = BindOutUnitCycleInfoList[i].PD_Name;                                           // PD
            bindSystemDataDispInfo.PD_Num = BindOutUnitCycleInfoList[i].PD_Num;
            bindSystemDataDispInfo.SV3D_Name = BindOutUnitCycleInfoList[i].SV3D_Name;                                       // SV3D
            bindSystemDataDispInfo.SV3D_Num = BindOutUnitCycleInfoList[i].SV3D_Num;
            bindSystemDataDispInfo.SV3F_Name = BindOutUnitCycleInfoList[i].SV3F_Name;                                       // SV3F
            bindSystemDataDispInfo.SV3F_Num = BindOutUnitCycleInfoList[i].SV3F_Num;
            bindSystemDataDispInfo.SV5B_Name = BindOutUnitCycleInfoList[i].SV5B_Name;                                       // SV5B
            bindSystemDataDispInfo.SV5B_Num = BindOutUnitCycleInfoList[i].SV5B_Num;
            bindSystemDataDispInfo.SV2_Name = BindOutUnitCycleInfoList[i].SV2_Name;                                         // SV2
            bindSystemDataDispInfo.SV2_Num = BindOutUnitCycleInfoList[i].SV2_Num;
            bindSystemDataDispInfo.SV7_Name = BindOutUnitCycleInfoList[i].SV7_Name;                                         // SV7
            bindSystemDataDispInfo.SV7_Num = BindOutUnitCycleInfoList[i].SV7_Num;
            bindSystemDataDispInfo.HP1_Name = BindOutUnitCycleInfoList[i].HP1_Name;                                         // HP1
            bindSystemDataDispInfo.HP1_Num = BindOutUnitCycleInfoList[i].HP1_Num;
            bindSystemDataDispInfo.HP2_Name = BindOutUnitCycleInfoList[i].HP2_Name;                                         // HP2
            bindSystemDataDispInfo.HP2_Num = BindOutUnitCycleInfoList[i].HP2_Num;
            bindSystemDataDispInfo.TD1_Name = BindOutUnitCycleInfoList[i].TD1_Name;                                         // TD1
            bindSystemDataDispInfo.TD1_Num = BindOutUnitCycleInfoList[i].TD1_Num;
            bindSystemDataDispInfo.TD2_Name = BindOutUnitCycleInfoList[i].TD2_Name;                                         // TD2
            bindSystemDataDispInfo.TD2_Num = BindOutUnitCycleInfoList[i].TD2_Num;
            // The SV41_1, SV41_2 and SV42_2 suffixes are kept exactly on both sides of each
            // assignment. The display object mirrors the entry's property names one to one, and
            // any new field is expected to follow that rule.
            bindSystemDataDispInfo.SV41_1_Name = BindOutUnitCycleInfoList[i].SV41_1_Name;                                   // SV41
            bindSystemDataDispInfo.SV41_1_Num = BindOutUnitCycleInfoList[i].SV41_1_Num;
            bindSystemDataDispInfo.SV41_2_Name = BindOutUnitCycleInfoList[i].SV41_2_Name;                                   // SV41
            bindSystemDataDispInfo.SV41_2_Num = BindOutUnitCycleInfoList[i].SV41_2_Num;
            bindSystemDataDispInfo.SV42_2_Name = BindOutUnitCycleInfoList[i].SV42_2_Name;                                   // SV42
            bindSystemDataDispInfo.SV42_2_Num = BindOutUnitCycleInfoList[i].SV42_2_Num;
            // Some trailing labels here do not match the property names: CMP1_2 is labelled CMP2,
            // and TK1_2 below is labelled TK2. Go by the property names, not the labels, when
            // editing these lines.
            bindSystemDataDispInfo.CMP1_1_Name = BindOutUnitCycleInfoList[i].CMP1_1_Name;                     // CMP1
            bindSystemDataDispInfo.CMP1_1_Num = BindOutUnitCycleInfoList[i].CMP1_1_Num;
            bindSystemDataDispInfo.CMP1_2_Name = BindOutUnitCycleInfoList[i].CMP1_2_Name;                     // CMP2
            bindSystemDataDispInfo.CMP1_2_Num = BindOutUnitCycleInfoList[i].CMP1_2_Num;
            bindSystemDataDispInfo.CMP2_2_Name = BindOutUnitCycleInfoList[i].CMP2_2_Name;                     // CMP2
            bindSystemDataDispInfo.CMP2_2_Num = BindOutUnitCycleInfoList[i].CMP2_2_Num;
            // The TK pairs use the same 1_1, 1_2 and 2_2 suffixes as the CMP pairs above. Keep the
            // two groups in step when a compressor position is added or removed.
            bindSystemDataDispInfo.TK1_1_Name = BindOutUnitCycleInfoList[i].TK1_1_Name;                     // TK1
            bindSystemDataDispInfo.TK1_1_Num = BindOutUnitCycleInfoList[i].TK1_1_Num;
            bindSystemDataDispInfo.TK1_2_Name = BindOutUnitCycleInfoList[i].TK1_2_Name;                     // TK2
            bindSystemDataDispInfo.TK1_2_Num = BindOutUnitCycleInfoList[i].TK1_2_Num;
            bindSystemDataDispInfo.TK2_2_Name = BindOutUnitCycleInfoList[i].TK2_2_Name;                     // TK2
            bindSystemDataDispInfo.TK2_2_Num = BindOutUnitCycleInfoList[i].TK2_2_Num;
            // OUTUNITNUM is the only value here that is neither an image nor part of a _Name/_Num
            // pair. It is set last, after every display field has been copied from the same entry.
            bindSystemDataDispInfo.OUTUNITNUM = BindOutUnitCycleInfoList[i].OUTUNITNUM;
        }
    }
}

/*
 * Shows the cycle information of the outdoor unit picked in the combo box by copying that unit's
 * entry, field by field, into the one bound display object, so the page's bindings show its
 * images, labels and values. It then reads the unit's display type code and moves two lists of
 * tracked canvas controls. Each control is placed at its stored original position plus a fixed
 * offset that only codes 23 to 26 get. After that, a handful of draggable stack panels are put at
 * fixed coordinates chosen by code range. BindOutUnitCycleInfoList, UnitDataSet, SelectedId and
 * both position lists must be filled before this runs.
 */
using System.Windows;
using System.Windows.Controls;

namespace LinkToolUv
{
	public partial class SystemConfigPage_smms_u : Page
	{
		#region "サイクル情報更新"
		/// <summary>
		/// サイクル情報の表示更新（Zoom設定の切り替え）
		/// </summary>
		private void UpdateSystemDataDispInfo()
		{
			// SelectedIndex is -1 when the combo has no selection, and the same index is used both
			// for the cycle-info list and, shifted by one, for the outdoor data lookup below.
			int _idx = this.OutUnit_Select_Combo.SelectedIndex;
			if (_idx == -1)
			{
				// With no selection the first unit is shown; this still needs at least one entry
				// in BindOutUnitCycleInfoList, since an empty list makes the indexing below throw.
				_idx = 0;
			}

			// The bound object stays the same instance and only its properties are overwritten, so
			// a property added to the cycle-info entry only reaches the screen once a matching
			// copy line is added in this method.
			this.bindSystemDataDispInfo.BASE_Image = this.BindOutUnitCycleInfoList[_idx].BASE_Image;   // ユニット全体画像（切り替え対象）
																									   //------ 1行目：室外機 ------
			this.bindSystemDataDispInfo.OUTUNIT_HP_Name = this.BindOutUnitCycleInfoList[_idx].OUTUNIT_HP_Name;
			// Each label is copied as a Name/Num pair, keeping the caption and its value from the
			// same unit together.
			this.bindSystemDataDispInfo.OUTUNIT_HP_Num = this.BindOutUnitCycleInfoList[_idx].OUTUNIT_HP_Num;
			this.bindSystemDataDispInfo.OUTUNIT_CHECKCODE_Name = this.BindOutUnitCycleInfoList[_idx].OUTUNIT_CHECKCODE_Name;
			this.bindSystemDataDispInfo.OUTUNIT_CHECKCODE_Num = this.BindOutUnitCycleInfoList[_idx].OUTUNIT_CHECKCODE_Num;
			this.bindSystemDataDispInfo.OUTUNIT_NORTICECODE_Name = this.BindOutUnitCycleInfoList[_idx].OUTUNIT_NORTICECODE_Name;
			this.bindSystemDataDispInfo.OUTUNIT_NORTICECODE_Num = this.BindOutUnitCycleInfoList[_idx].OUTUNIT_NORTICECODE_Num;
			//ファン 画像
			this.bindSystemDataDispInfo.EXCHANGER_FanOut1_Image = this.BindOutUnitCycleInfoList[_idx].EXCHANGER_FanOut1_Image;
			// Fan and heat exchanger images are taken per unit, so switching units can change
			// which exchanger pictures appear as well as the values.
			this.bindSystemDataDispInfo.EXCHANGER_FanOut2_Image = this.BindOutUnitCycleInfoList[_idx].EXCHANGER_FanOut2_Image;
			this.bindSystemDataDispInfo.EXCHANGER2_1_Image = this.BindOutUnitCycleInfoList[_idx].EXCHANGER2_1_Image;
			this.bindSystemDataDispInfo.EXCHANGER2_2_Image = this.BindOutUnitCycleInfoList[_idx].EXCHANGER2_2_Image;
			this.bindSystemDataDispInfo.EXCHANGER4_1_Image = this.BindOutUnitCycleInfoList[_idx].EXCHANGER4_1_Image;
			this.bindSystemDataDispInfo.EXCHANGER4_2_Image = this.BindOutUnitCycleInfoList[_idx].EXCHANGER4_2_Image;
			this.bindSystemDataDispInfo.EXCHANGER4_3_Image = this.BindOutUnitCycleInfoList[_idx].EXCHANGER4_3_Image;
			this.bindSystemDataDispInfo.EXCHANGER3_1_Image = this.BindOutUnitCycleInfoList[_idx].EXCHANGER3_1_Image;
			this.bindSystemDataDispInfo.EXCHANGER3_2_Image = this.BindOutUnitCycleInfoList[_idx].EXCHANGER3_2_Image;
			this.bindSystemDataDispInfo.EXCHANGER3_3_Image = this.BindOutUnitCycleInfoList[_idx].EXCHANGER3_3_Image;
			//圧縮機 画像
			this.bindSystemDataDispInfo.CMP1_1_Image = this.BindOutUnitCycleInfoList[_idx].CMP1_1_Image;
			// Compressor images follow the same per-unit copy as the exchanger images above.
			this.bindSystemDataDispInfo.CMP1_2_Image = this.BindOutUnitCycleInfoList[_idx].CMP1_2_Image;
			this.bindSystemDataDispInfo.CMP2_2_Image = this.BindOutUnitCycleInfoList[_idx].CMP2_2_Image;
			//四方弁 画像
			this.bindSystemDataDispInfo.FOURWAY_Image = this.BindOutUnitCycleInfoList[_idx].FOURWAY_Image;
			//TO
			this.bindSystemDataDispInfo.TO_Name = this.BindOutUnitCycleInfoList[_idx].TO_Name;
			this.bindSystemDataDispInfo.TO_Num = this.BindOutUnitCycleInfoList[_idx].TO_Num;
			// 冷媒管液
			this.bindSystemDataDispInfo.TL3_Name = this.BindOutUnitCycleInfoList[_idx].TL3_Name;
			this.bindSystemDataDispInfo.TL3_Num = this.BindOutUnitCycleInfoList[_idx].TL3_Num;
			// PMV4 
			this.bindSystemDataDispInfo.PMV4_Name = this.BindOutUnitCycleInfoList[_idx].PMV4_Name;
			this.bindSystemDataDispInfo.PMV4_Num = this.BindOutUnitCycleInfoList[_idx].PMV4_Num;
			// TS3
			this.bindSystemDataDispInfo.TS3_Name = this.BindOutUnitCycleInfoList[_idx].TS3_Name;
			this.bindSystemDataDispInfo.TS3_Num = this.BindOutUnitCycleInfoList[_idx].TS3_Num;

			// TL1
			this.bindSystemDataDispInfo.TL1_Name = this.BindOutUnitCycleInfoList[_idx].TL1_Name;
			this.bindSystemDataDispInfo.TL1_Num = this.BindOutUnitCycleInfoList[_idx].TL1_Num;
			// TL2
			this.bindSystemDataDispInfo.TL2_Name = this.BindOutUnitCycleInfoList[_idx].TL2_Name;
			this.bindSystemDataDispInfo.TL2_Num = this.BindOutUnitCycleInfoList[_idx].TL2_Num;
			// TL2_2
			this.bindSystemDataDispInfo.TL2_2_Name = this.BindOutUnitCycleInfoList[_idx].TL2_2_Name;
			this.bindSystemDataDispInfo.TL2_2_Num = this.BindOutUnitCycleInfoList[_idx].TL2_2_Num;
			// PMV1
			this.bindSystemDataDispInfo.PMV1_Name = this.BindOutUnitCycleInfoList[_idx].PMV1_Name;
			this.bindSystemDataDispInfo.PMV1_Num = this.BindOutUnitCycleInfoList[_idx].PMV1_Num;
			// PMV2
			this.bindSystemDataDispInfo.PMV2_Name = this.BindOutUnitCycleInfoList[_idx].PMV2_Name;
			this.bindSystemDataDispInfo.PMV2_Num = this.BindOutUnitCycleInfoList[_idx].PMV2_Num;
			// PMV3
			this.bindSystemDataDispInfo.PMV3_Name = this.BindOutUnitCycleInfoList[_idx].PMV3_Name;
			this.bindSystemDataDispInfo.PMV3_Num = this.BindOutUnitCycleInfoList[_idx].PMV3_Num;
			// FAN
			this.bindSystemDataDispInfo.FAN_Name = this.BindOutUnitCycleInfoList[_idx].FAN_Name;
			// FAN_Name is paired with FAN1_Num here; the names are copied as they stand, so a
			// rename on either side must be matched in this line.
			this.bindSystemDataDispInfo.FAN1_Num = this.BindOutUnitCycleInfoList[_idx].FAN1_Num;
			// TE1
			this.bindSystemDataDispInfo.TE1_Name = this.BindOutUnitCycleInfoList[_idx].TE1_Name;
			this.bindSystemDataDispInfo.TE1_Num = this.BindOutUnitCycleInfoList[_idx].TE1_Num;
			// TE2
			this.bindSystemDataDispInfo.TE2_Name = this.BindOutUnitCycleInfoList[_idx].TE2_Name;
			this.bindSystemDataDispInfo.TE2_Num = this.BindOutUnitCycleInfoList[_idx].TE2_Num;
			// TE3
			this.bindSystemDataDispInfo.TE3_Name = this.BindOutUnitCycleInfoList[_idx].TE3_Name;
			this.bindSystemDataDispInfo.TE3_Num = this.BindOutUnitCycleInfoList[_idx].TE3_Num;
			// TG1
			this.bindSystemDataDispInfo.TG1_Name = this.BindOutUnitCycleInfoList[_idx].TG1_Name;
			this.bindSystemDataDispInfo.TG1_Num = this.BindOutUnitCycleInfoList[_idx].TG1_Num;
			// TG2
			this.bindSystemDataDispInfo.TG2_Name = this.BindOutUnitCycleInfoList[_idx].TG2_Name;
			this.bindSystemDataDispInfo.TG2_Num = this.BindOutUnitCycleInfoList[_idx].TG2_Num;
			// TG3
			this.bindSystemDataDispInfo.TG3_Name = this.BindOutUnitCycleInfoList[_idx].TG3_Name;
			this.bindSystemDataDispInfo.TG3_Num = this.BindOutUnitCycleInfoList[_idx].TG3_Num;
			// TS1
			this.bindSystemDataDispInfo.TS1_Name = this.BindOutUnitCycleInfoList[_idx].TS1_Name;
			this.bindSystemDataDispInfo.TS1_Num = this.BindOutUnitCycleInfoList[_idx].TS1_Num;
			// 四方弁
			this.bindSystemDataDispInfo.FOURWAY_Name = this.BindOutUnitCycleInfoList[_idx].FOURWAY_Name;
			this.bindSystemDataDispInfo.FOURWAY_Num = this.BindOutUnitCycleInfoList[_idx].FOURWAY_Num;
			// PS
			this.bindSystemDataDispInfo.PS_Name = this.BindOutUnitCycleInfoList[_idx].PS_Name;
			this.bindSystemDataDispInfo.PS_Num = this.BindOutUnitCycleInfoList[_idx].PS_Num;
			// PD
			this.bindSystemDataDispInfo.PD_Name = this.BindOutUnitCycleInfoList[_idx].PD_Name;
			this.bindSystemDataDispInfo.PD_Num = this.BindOutUnitCycleInfoList[_idx].PD_Num;
			// PL
			this.bindSystemDataDispInfo.PL_Name = this.BindOutUnitCycleInfoList[_idx].PL_Name;
			this.bindSystemDataDispInfo.PL_Num = this.BindOutUnitCycleInfoList[_idx].PL_Num;
			// 3D弁
			this.bindSystemDataDispInfo.SV3D_Name = this.BindOutUnitCycleInfoList[_idx].SV3D_Name;
			this.bindSystemDataDispInfo.SV3D_Num = this.BindOutUnitCycleInfoList[_idx].SV3D_Num;
			// 3F弁
			this.bindSystemDataDispInfo.SV3F_Name = this.BindOutUnitCycleInfoList[_idx].SV3F_Name;
			this.bindSystemDataDispInfo.SV3F_Num = this.BindOutUnitCycleInfoList[_idx].SV3F_Num;
			// 5B弁
			this.bindSystemDataDispInfo.SV5B_Name = this.BindOutUnitCycleInfoList[_idx].SV5B_Name;
			this.bindSystemDataDispInfo.SV5B_Num = this.BindOutUnitCycleInfoList[_idx].SV5B_Num;
			// HP1
			this.bindSystemDataDispInfo.HP1_Name = this.BindOutUnitCycleInfoList[_idx].HP1_Name;
			this.bindSystemDataDispInfo.HP1_Num = this.BindOutUnitCycleInfoList[_idx].HP1_Num;
			// HP2
			this.bindSystemDataDispInfo.HP2_Name = this.BindOutUnitCycleInfoList[_idx].HP2_Name;
			this.bindSystemDataDispInfo.HP2_Num = this.BindOutUnitCycleInfoList[_idx].HP2_Num;
			// HP4										   
			this.bindSystemDataDispInfo.HP4_Name = this.BindOutUnitCycleInfoList[_idx].HP4_Name;
			this.bindSystemDataDispInfo.HP4_Num = this.BindOutUnitCycleInfoList[_idx].HP4_Num;
			// HP5										   
			this.bindSystemDataDispInfo.HP5_Name = this.BindOutUnitCycleInfoList[_idx].HP5_Name;
			this.bindSystemDataDispInfo.HP5_Num = this.BindOutUnitCycleInfoList[_idx].HP5_Num;
			// TD1
			this.bindSystemDataDispInfo.TD1_Name = this.BindOutUnitCycleInfoList[_idx].TD1_Name;
			this.bindSystemDataDispInfo.TD1_Num = this.BindOutUnitCycleInfoList[_idx].TD1_Num;
			// TD2
			this.bindSystemDataDispInfo.TD2_Name = this.BindOutUnitCycleInfoList[_idx].TD2_Name;
			this.bindSystemDataDispInfo.TD2_Num = this.BindOutUnitCycleInfoList[_idx].TD2_Num;


			// SV41_1										   
			this.bindSystemDataDispInfo.SV41_1_Name = this.BindOutUnitCycleInfoList[_idx].SV41_1_Name;
			this.bindSystemDataDispInfo.SV41_1_Num = this.BindOutUnitCycleInfoList[_idx].SV41_1_Num;
			// SV41_2										   
			this.bindSystemDataDispInfo.SV41_2_Name = this.BindOutUnitCycleInfoList[_idx].SV41_2_Name;
			this.bindSystemDataDispInfo.SV41_2_Num = this.BindOutUnitCycleInfoList[_idx].SV41_2_Num;
			// SV42_2										   
			this.bindSystemDataDispInfo.SV42_2_Name = this.BindOutUnitCycleInfoList[_idx].SV42_2_Name;
			this.bindSystemDataDispInfo.SV42_2_Num = this.BindOutUnitCycleInfoList[_idx].SV42_2_Num;

			// CMP1_1
			this.bindSystemDataDispInfo.CMP1_1_Name = this.BindOutUnitCycleInfoList[_idx].CMP1_1_Name;
			this.bindSystemDataDispInfo.CMP1_1_Num = this.BindOutUnitCycleInfoList[_idx].CMP1_1_Num;
			// CMP1_2
			this.bindSystemDataDispInfo.CMP1_2_Name = this.BindOutUnitCycleInfoList[_idx].CMP1_2_Name;
			this.bindSystemDataDispInfo.CMP1_2_Num = this.BindOutUnitCycleInfoList[_idx].CMP1_2_Num;
			// CMP2_2
			this.bindSystemDataDispInfo.CMP2_2_Name = this.BindOutUnitCycleInfoList[_idx].CMP2_2_Name;
			this.bindSystemDataDispInfo.CMP2_2_Num = this.BindOutUnitCycleInfoList[_idx].CMP2_2_Num;


			// TK1_1										   
			this.bindSystemDataDispInfo.TK1_1_Name = this.BindOutUnitCycleInfoList[_idx].TK1_1_Name;
			this.bindSystemDataDispInfo.TK1_1_Num = this.BindOutUnitCycleInfoList[_idx].TK1_1_Num;
			// TK1_2										   
			this.bindSystemDataDispInfo.TK1_2_Name = this.BindOutUnitCycleInfoList[_idx].TK1_2_Name;
			this.bindSystemDataDispInfo.TK1_2_Num = this.BindOutUnitCycleInfoList[_idx].TK1_2_Num;
			// TK2_2										   
			this.bindSystemDataDispInfo.TK2_2_Name = this.BindOutUnitCycleInfoList[_idx].TK2_2_Name;
			this.bindSystemDataDispInfo.TK2_2_Num = this.BindOutUnitCycleInfoList[_idx].TK2_2_Num;

			// The unit number is copied last; nothing later in this method reads it.
			this.bindSystemDataDispInfo.OUTUNITNUM = this.BindOutUnitCycleInfoList[_idx].OUTUNITNUM;// 室外機番号

			// 1.1倍対応（座標移動確認済み機種）
			byte? _HP = this.UnitDataSet[this.SelectedId].OutDoorData_get(_idx + 1).DispTypeCode();
  			// Zero offsets mean the tracked controls go back to their original positions.
  			double _locateX = 0;
			double _locateY = 0;

			// 重複してるから1.1倍しない
			if (_HP >= 23 && _HP <= 26)
			{
				// For codes 23 to 26 every tracked control moves 16.5 to the right and 0.3 down;
				// for example, a control with Left_org 100 and Top_org 40 ends at 116.5 and 40.3.
				_locateX = 16.5;
				_locateY = 0.3;
			}

			// Positions are rebuilt from Top_org and Left_org on every call, not from the current
			// position, so switching between units never adds up offsets, and moving from a
			// code-26 unit to a code-10 unit puts the controls back where they started.
			for (int i = 0; i < Tab3_OutUnitPosList.Count; i++)
			{
				Canvas.SetTop(Tab3_OutUnitPosList[i].control, Tab3_OutUnitPosList[i].Top_org + _locateY);
				Canvas.SetLeft(Tab3_OutUnitPosList[i].control, Tab3_OutUnitPosList[i].Left_org + _locateX);
			}
			// Images get the same offset as the controls so that labels and pictures stay lined
			// up.
			for (int i = 0; i < Tab3_OutUnitPosImageList.Count; i++)
			{
				Canvas.SetTop(Tab3_OutUnitPosImageList[i].control, Tab3_OutUnitPosImageList[i].Top_org + _locateY);
				Canvas.SetLeft(Tab3_OutUnitPosImageList[i].control, Tab3_OutUnitPosImageList[i].Left_org + _locateX);
			}

			//--------------------------------------------------
			// HPによってドラッグ＆ドロップ制御対象のこすページの座標変える
			//--------------------------------------------------
			if (_HP >= 23 && _HP <= 26)
			{
				// These panels get absolute coordinates after the offset loops, so their place for
				// codes 23 to 26 is fixed here rather than from an original position plus an
				// offset.
				Canvas.SetTop(PMV4_StackPanel, 184); Canvas.SetLeft(PMV4_StackPanel, 49);
				Canvas.SetTop(TS3_StackPanel, 150); Canvas.SetLeft(TS3_StackPanel, 102);
			}
			else if (_HP >= 16 && _HP <= 22)
			{
				// For codes 16 to 22, PMV4 sits further left than in the 23 to 26 layout, and TS3
				// moves to the same spot used by the default layout.
				Canvas.SetTop(PMV4_StackPanel, 184); Canvas.SetLeft(PMV4_StackPanel, 29);
				Canvas.SetTop(TS3_StackPanel, 185); Canvas.SetLeft(TS3_StackPanel, 86);
			}
			else
			{
				// The default case covers a null code and every code outside 16 to 26; it differs
				// from the 16 to 22 layout only in PMV4 sitting higher, at Top 148 instead of 184.
				Canvas.SetTop(PMV4_StackPanel, 148); Canvas.SetLeft(PMV4_StackPanel, 29);
				Canvas.SetTop(TS3_StackPanel, 185); Canvas.SetLeft(TS3_StackPanel, 86);
			}

			// This check is separate from the chain above, so each code gets one placement from
			// each chain; for example, code 36 takes the default PMV4/TS3 placement and the 36 to
			// 37 PMV2/TE placement below.
			if (_HP >= 36 && _HP <= 37)
			{
				// In this layout PMV2 moves down to Top 177 at the same Left 161, and the TE
				// panels are set out next.
				Canvas.SetTop(PMV2_StackPanel, 177); Canvas.SetLeft(PMV2_StackPanel, 161);
				// For codes 36 and 37, TE1, TE2 and TE3 stand in one column at Left 212, with Top
				// values 130, 175 and 225.
				Canvas.SetTop(TE1_StackPanel, 130); Canvas.SetLeft(TE1_StackPanel, 212);
				Canvas.SetTop(TE2_StackPanel, 175); Canvas.SetLeft(TE2_StackPanel, 212);
				Canvas.SetTop(TE3_StackPanel, 225); Canvas.SetLeft(TE3_StackPanel, 212);
			}
			else
			{
				// Every other code, including a null one, uses this layout, with PMV2 at Top 147.
				Canvas.SetTop(PMV2_StackPanel, 147); Canvas.SetLeft(PMV2_StackPanel, 161);
				// Here TE1 and TE2 share Left 202 with TE2 below TE1, and TE3 sits beside TE2 at
				// the same Top 197 but Left 261.
				Canvas.SetTop(TE1_StackPanel, 147); Canvas.SetLeft(TE1_StackPanel, 202);
				Canvas.SetTop(TE2_StackPanel, 197); Canvas.SetLeft(TE2_StackPanel, 202);
				Canvas.SetTop(TE3_StackPanel, 197); Canvas.SetLeft(TE3_StackPanel, 261);
			}

		}
		#endregion
	}
}

/*
 * Builds the outdoor-unit choices for the detailed DN page from the valid units numbered 1 to
 * OutDoorUnitMax in the first unit data set, then hands them with this page's controls to
 * InitUnits.
 */
using System.Collections.Generic;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// 詳細 DN 設定（室外機）画面です。
    /// </summary>
    public partial class DetailDnSettingPageOutDoorUnit : DetailDnSettingPageBase
    {
        public DetailDnSettingPageOutDoorUnit()
        {
            InitializeComponent();
            m_cmnInfo._DetailDnSettingPageOutDoorUnit = this;

            List<UnitItem> units = new List<UnitItem>();
            for (int i = 1; i <= UnitStatusClass.OutDoorUnitMax; i++)
            {
                OutDoorUnitClass unit = m_cmnInfo._SystemConfigPage.UnitDataSet[0].OutDoorData_get(i);
                if (unit.IsValid == true)
                {
                    // Unlike the indoor page, the number is not padded, so unit 3 appears as "3  "
                    // followed by its model name.
                    units.Add(new UnitItem { Name = i.ToString() + "  " + unit.ModelName, Addr = unit.Addr.Value });
                }
            }
            InitUnits(UnitComboBox, DnGrid, SettingButton, units);
        }
    }
}

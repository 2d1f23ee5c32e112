/*
 * Builds the indoor-unit choices for the detailed DN page: it goes through indoor numbers 1 to
 * InDoorUnitMax of the first unit data set, keeps the valid units, and hands the list with its
 * controls to InitUnits.
 */
using System.Collections.Generic;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// 詳細 DN 設定（室内機）画面です。
    /// </summary>
    public partial class DetailDnSettingPage : DetailDnSettingPageBase
    {
        public DetailDnSettingPage()
        {
            InitializeComponent();
            m_cmnInfo._DetailDnSettingPage = this;

            List<UnitItem> units = new List<UnitItem>();
            for (int i = 1; i <= UnitStatusClass.InDoorUnitMax; i++)
            {
                InDoorUnitClass unit = m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(i);
                if (unit.IsValid == true)
                {
                    // The number is padded to three digits, so unit 7 is listed as "007  "
                    // followed by its model name.
                    units.Add(new UnitItem { Name = i.ToString("D3") + "  " + unit.MODELNAME, Addr = unit.Addr.Value });
                }
            }
            InitUnits(UnitComboBox, DnGrid, SettingButton, units);
        }
    }
}

/*
 * Shows a grid of the indoor units of the system selected on the shared configuration page, and
 * keeps the rows and the column headers in step with that data. When the grid loads, one
 * Indoor_Class row is built for each of 128 indoor slots, and each labelled column gets a TextBox
 * bound to a localized resource string; any change to one of those texts copies every header
 * again. UpdateIndoorItems rewrites the rows in place, and the grid calls it once each time the
 * mouse enters it. Window close and state changes decide, together with the main window and the
 * outdoor list, whether the shared history bar stays shown. All shared state is reached through
 * the CmnInfo singleton.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.IO;


namespace LinkToolUv
{
	/// <summary>
	/// SystemDataList_InDoor_smms_u.xaml の相互作用ロジック
	/// </summary>
	public partial class SystemDataList_InDoor_smms_u : Window, ISystemDataList_InDoor
	{
		/// <summary>
		/// Shared singleton through which this window reads the selected system, the unit data, the
		/// region and the mode flags, and reaches the other windows whose visibility decides the
		/// history bar.
		/// </summary>
		private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

		/// <summary>
		/// One TextBox per labelled column, kept in column order: entry i supplies the header of
		/// grid column i, and TextChanged relies on that. DataGrid_Indoor_Loaded fills it with 31
		/// entries, for columns 0 to 30.
		/// </summary>
		public List<TextBox> Indoor_ColumnHeader = new List<TextBox>();
		/// <summary>
		/// Rows bound to the grid, where entry i holds indoor slot i+1. The collection is
		/// observable and each row raises PropertyChanged, so UpdateIndoorItems can rewrite values
		/// in place without rebinding the grid.
		/// </summary>
		public ObservableCollection<Indoor_Class> Indoor_Item = new ObservableCollection<Indoor_Class>();
		/// <summary>
		/// Index into UnitDataSet of the system being shown; it is read again from SelectedId on
		/// load and on every refresh.
		/// </summary>
		private int ID_Indoor = 0;
		/// <summary>
		/// Column index of the TA sensor value column, recorded during load (it comes out as 20) so
		/// the refresh can set that column's visibility.
		/// </summary>
		private int TAsensorValue_index = 0;
		/// <summary>
		/// Column index of the HP column, recorded during load (it comes out as 6) so the refresh
		/// can rebind that column's header TextBox.
		/// </summary>
		private int HPValue_index = 0;

		/// <summary>
		/// True while the mouse is outside the grid. It lets one mouse entry trigger a single
		/// refresh, and it is armed again when the mouse leaves.
		/// </summary>
		private bool f_IndoorGrid = true;
		/// <summary>
		/// InitializeComponent builds the XAML grid and its columns; the rows and headers are added
		/// later, in the grid's Loaded handler, not here.
		/// </summary>
		public SystemDataList_InDoor_smms_u()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Raises a flag on the main window that this list has closed, then runs the state handler
		/// by hand so the history bar is dealt with as well.
		/// </summary>
		private void Window_Closed(object sender, EventArgs e)
		{
			if (m_cmnInfo._MainLinkToolUvWindow != null)
			{
				// The flag is set only when the main window exists; a null reference is skipped.
				m_cmnInfo._MainLinkToolUvWindow.F_SystemDataList_InDoor = true;
			}
			// After closing, this window is no longer visible, so the handler takes its hide
			// branch. Passing null for the sender and the args is fine because the handler reads
			// neither.
			Window_StateChanged(null, null);
		}
		/// <summary>
		/// Keeps the shared history bar tied to the open list windows. When this window is
		/// minimized or not visible, it counts whether the main window and the outdoor list are
		/// open, and it hides the bar when neither is. When this window is shown, it may show the
		/// bar, but this branch never hides it.
		/// </summary>
		private void Window_StateChanged(Object sender, EventArgs e)
		{
			if (this.WindowState == System.Windows.WindowState.Minimized || this.IsVisible == false)
			{
				int open_window = 0;
				// A window counts as open only when it exists, is visible and is not minimized.
				// For example, a minimized main window and a closed outdoor list give a count of
				// 0, so the bar is hidden.
				if ((m_cmnInfo._MainLinkToolUvWindow != null) && m_cmnInfo._MainLinkToolUvWindow.IsVisible && (m_cmnInfo._MainLinkToolUvWindow.WindowState != System.Windows.WindowState.Minimized))
				{
					open_window++;
				}
				if ((m_cmnInfo._SystemDataList_OutDoor != null) && m_cmnInfo._SystemDataList_OutDoor.IsVisible && (m_cmnInfo._SystemDataList_OutDoor.WindowState != System.Windows.WindowState.Minimized))
				{
					open_window++;
				}
				// One open window is enough to keep the bar shown. A missing bar is skipped.
				if ((open_window == 0) && (m_cmnInfo._HistoryBar != null))
				{
					m_cmnInfo._HistoryBar.Hide();
				}
			}
			else
			{
				if (m_cmnInfo._HistoryBar != null)
				{
					// The bar is shown only in the FileReference action type. In any other action
					// type it is left as it is.
					if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
					{
						m_cmnInfo._HistoryBar.Show();
					}
				}
			}
		}
		/// <summary>
		/// Builds the rows and then the column headers once the grid exists. The headers are
		/// assigned through a running column counter, so the order of the header blocks below must
		/// match the order of the grid's declared columns.
		/// </summary>
		private void DataGrid_Indoor_Loaded(object sender, RoutedEventArgs e)
		{
			// SelectedId is used as the UnitDataSet index as it is, so it must already be in range
			// when the grid loads.
			ID_Indoor = m_cmnInfo._SystemConfigPage.SelectedId;

			bool F_IsValid = false;

			// Creates exactly 128 rows, one per indoor slot, whether or not a slot holds a unit.
			// InDoorData_get is 1-based, so row i reads slot i+1: row 0 reads slot 1 and row 127
			// reads slot 128. Slots without a valid unit stay in the collection and are marked
			// only through RowVisible.
			for (int i = 0; i < 128; i++)
			{
				// IsValid is compared with true, so both false and a missing value give a row
				// marked not visible.
				if (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).IsValid == true)
				{
					F_IsValid = true;
				}
				else
				{
					F_IsValid = false;
				}
				// Every display field is copied as a string from the slot data.
				// RequirementCapacity depends on the mode: in HiddenMode the code string is shown
				// unchanged; otherwise a percent sign is appended to the value, so "75" becomes
				// "75%".
				Indoor_Item.Add(new Indoor_Class()
				{
					IndoorAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).NO,
					CentralRemoteAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).CENTRAL_CONTROL,
					ModelName = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).MODELNAME,
					SerialNo = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).SERIALNUMBER,
					Kind = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).KIND_INFO,
					Type = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TYPE,
					HP = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HP,
					OperationMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REAL_RUN,
					Operation = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RUN,
					RCMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_MODE,
					RCSetPoint = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_SET_POINT,
					RCFanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_FAN,
					RCFlapPosition = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_FLAP_POSITION,

					DuringIndoorFrostProtectionControl = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).DURINGIDUFPCTRL_strval,
					RequirementCapacity = m_cmnInfo.HiddenMode ? m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_SCODE_strval : m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_strval + "%",
					FanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).FAN_strval,
					PMV = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).PMV_strval,
					TC2 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TC2_strval,
					TCj = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TCJ_strval,
					TC1 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TC1_strval,
					TAsensorValue = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TASensorValue.ToString(),
					TCTRL = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TEMPCTRL_strval,
					TA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TA_strval,
					TOA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TOA_strval,
					TSA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TSA_strval,
					TF = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TF_strval,
					IndoorCheckCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).CHECK_CODE_full,
					IndoorNoticeCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).NOTICE_CODE_full,
					HWMPump = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMPUMP_strval,
					HWMHeater = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMHEATER_strval,
					HWMValve = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMVALVE_strval,
					RowVisible = F_IsValid
				});
			}


			// Binding the observable collection lets later property changes on the rows reach the
			// grid without ItemsSource being set again.
			DataGrid_Indoor.ItemsSource = Indoor_Item;

			Style selColumnCellStyle = ((DataGrid)sender).Resources["selectedColumnCellStyle"] as Style;
			// Running column index. Each header block uses its current value and then advances it,
			// so adding or removing a block shifts every later header by one column.
			int col = 0;
			//----------------
			Binding IndoorAddress_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0002", new object[] { })
			};
			// This pattern repeats for every labelled column. A new TextBox gets a one-way binding
			// to a resource string on ResourceService.Current, and its TextChanged handler is
			// attached after the binding is set. The header is therefore copied here once by hand,
			// and later copies happen through TextChanged when the bound text changes.
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, IndoorAddress_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			// The header holds a plain copy of the string. It stays current only because
			// TextChanged copies it again whenever a bound text changes.
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding CentralRemoteAddress_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0003", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, CentralRemoteAddress_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----------------
			Binding ModelName_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0032", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, ModelName_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding SerialNo_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0033", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, SerialNo_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding Kind_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0004", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Kind_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding Type_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0005", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Type_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding HP_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0006", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, HP_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			// Records this column so UpdateIndoorItems can later rebind its header TextBox.
			HPValue_index = col;
			// In the NA region the header depends on the capacity unit and is read directly from
			// the static resource strings, while the TextBox is still bound to the general label.
			// The NA label therefore lasts only until TextChanged next runs. UpdateIndoorItems
			// rebinds that TextBox to the unit-specific key, so later copies keep the NA label.
			if (m_cmnInfo.Region == "NA")//ガマリ下げるためHDL修正
			{
				if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
				{
					// Ton is the only unit that selects UI24_0014_1; every other capacity unit
					// selects UI24_0014_2.
					DataGrid_Indoor.Columns[col].Header = LinkToolUv.Properties.Resources.UI24_0014_1;
				}
				else
				{
					DataGrid_Indoor.Columns[col].Header = LinkToolUv.Properties.Resources.UI24_0014_2;
				}
			}
			else
			{
				// Outside NA, this column takes its header from the bound TextBox like the other
				// columns.
				DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			}
			col++;
			//----
			Binding OperationMode_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0007", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, OperationMode_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding Operation_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0020", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Operation_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding RCMode_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0008", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, RCMode_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding RCSetPoint_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0009", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, RCSetPoint_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding RCFanMode_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0010", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, RCFanMode_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding RCFlapPosition_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0011", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, RCFlapPosition_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			Binding DuringIndoorFrostProtectionControl_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0012", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, DuringIndoorFrostProtectionControl_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding RequirementCapacity_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0013", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, RequirementCapacity_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding FanMode_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0014", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, FanMode_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding PMV_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0015", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, PMV_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding TC1_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0018", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, TC1_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding TC2_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0016", new object[] { })
			};
			// For a language other than Japanese with an empty region, the TC2 header uses the _3
			// variant of its resource key. The path is replaced before SetBinding, so the TextBox
			// only ever binds to the chosen key.
			if (!m_cmnInfo.OrgLanguageJP && m_cmnInfo.Region == "")
			{
				TC2_Binding.Path = new PropertyPath("Resources.UI25_0016_3", new object[] { });
			}
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, TC2_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding TCj_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0017", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, TCj_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding TAsensorValue_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0021", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, TAsensorValue_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			// This is column 20 by the running count; it is stored for the refresh.
			TAsensorValue_index = col;
			if (m_cmnInfo.HiddenModeHigh)
			{
				DataGrid_Indoor.Columns[col].Visibility = System.Windows.Visibility.Hidden;
			}
			else
			{
				DataGrid_Indoor.Columns[col].Visibility = System.Windows.Visibility.Hidden;
			}
			col++;
			//----
			Binding TCTRL_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0019", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, TCTRL_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding TA_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0022", new object[] { })
			};
			// Same key switch as for TC2: a language other than Japanese with an empty region
			// selects the _3 variant.
			if (!m_cmnInfo.OrgLanguageJP && m_cmnInfo.Region == "")
			{
				TA_Binding.Path = new PropertyPath("Resources.UI25_0022_3", new object[] { });
			}
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, TA_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding TOA_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0023", new object[] { })
			};
			// Same _3 key switch as for TC2 and TA.
			if (!m_cmnInfo.OrgLanguageJP && m_cmnInfo.Region == "")
			{
				TOA_Binding.Path = new PropertyPath("Resources.UI25_0023_3", new object[] { });
			}
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, TOA_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding TSA_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0024", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, TSA_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding TF_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0025", new object[] { })
			};
			// Same _3 key switch as for TC2, TA and TOA; TSA just above keeps its single key.
			if (!m_cmnInfo.OrgLanguageJP && m_cmnInfo.Region == "")
			{
				TF_Binding.Path = new PropertyPath("Resources.UI25_0025_3", new object[] { });
			}
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, TF_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding IndoorCheckCode_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0026", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, IndoorCheckCode_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding IndoorNoticeCode_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0027", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, IndoorNoticeCode_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding HWMPump_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0028", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, HWMPump_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding HWMHeater_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0029", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, HWMHeater_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			col++;
			//----
			Binding HWMValve_Binding = new Binding()
			{
				Source = ResourceService.Current,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0030", new object[] { })
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, HWMValve_Binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
			DataGrid_Indoor.Columns[col].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			// This closes the last labelled column, index 30. The next column, index 31, gets no
			// header TextBox and is collapsed, so the grid must declare at least 32 columns for
			// this indexing to succeed.
			col++;
			//----
			DataGrid_Indoor.Columns[col].Visibility = System.Windows.Visibility.Collapsed;
			col++;
			//----
		}
		/// <summary>
		/// Copies every header again from its TextBox whenever any one of them changes, for example
		/// after the resource strings switch language. It walks Indoor_ColumnHeader by index, so
		/// TextBox i must belong to grid column i. Column 31 has no TextBox and is left untouched.
		/// </summary>
		void TextChanged(object sender, TextChangedEventArgs e)
		{
			for (int i = 0; i < Indoor_ColumnHeader.Count; i++)
			{
				DataGrid_Indoor.Columns[i].Header = Indoor_ColumnHeader[i].Text;
			}
		}
		/// <summary>
		/// Refreshes the rows once per mouse entry. The flag is cleared before the update, so
		/// further MouseEnter events before a MouseLeave do nothing.
		/// </summary>
		private void DataGrid_Indoor_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			if (f_IndoorGrid)
			{
				f_IndoorGrid = false;
				UpdateIndoorItems();
			}
		}
		/// <summary>
		/// Arms the refresh again for the next time the mouse enters the grid.
		/// </summary>
		private void DataGrid_Indoor_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			f_IndoorGrid = true;
		}

		/// <summary>
		/// InDoorのアイテムを更新する。
		/// </summary>
		public void UpdateIndoorItems()
		{
			// Reads SelectedId again, so if a different system was selected after load, every row
			// switches to that system's data. The rows are updated in place, so their count stays
			// what load created (128); before load the collection is empty and the loop does
			// nothing.
			ID_Indoor = m_cmnInfo._SystemConfigPage.SelectedId;
			// Row i again maps to slot i+1, matching the load loop.
			for (int i = 0; i < Indoor_Item.Count; i++)
			{
				// Every field is assigned on each refresh and each assignment raises
				// PropertyChanged. The 32 properties across 128 rows therefore send 4096
				// notifications, even when nothing changed.
				Indoor_Item[i].IndoorAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).NO;
				Indoor_Item[i].CentralRemoteAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).CENTRAL_CONTROL;
				Indoor_Item[i].ModelName = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).MODELNAME;
				Indoor_Item[i].SerialNo = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).SERIALNUMBER;
				Indoor_Item[i].Kind = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).KIND_INFO;
				Indoor_Item[i].Type = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TYPE;
				Indoor_Item[i].HP = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HP;
				Indoor_Item[i].OperationMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REAL_RUN;
				Indoor_Item[i].Operation = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RUN;
				Indoor_Item[i].RCMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_MODE;
				Indoor_Item[i].RCSetPoint = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_SET_POINT;
				Indoor_Item[i].RCFanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_FAN;
				Indoor_Item[i].RCFlapPosition = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_FLAP_POSITION;
				Indoor_Item[i].DuringIndoorFrostProtectionControl = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).DURINGIDUFPCTRL_strval;
				// Uses the same mode choice as at load. HiddenMode is read on every refresh, so
				// switching it takes effect at the next mouse entry.
				Indoor_Item[i].RequirementCapacity = m_cmnInfo.HiddenMode ? m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_SCODE_strval : m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_strval + "%";
				Indoor_Item[i].FanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).FAN_strval;
				Indoor_Item[i].PMV = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).PMV_strval;
				Indoor_Item[i].TC2 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TC2_strval;
				Indoor_Item[i].TCj = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TCJ_strval;
				Indoor_Item[i].TC1 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TC1_strval;
				// TASensorValue is turned into text with ToString, while the other fields are read
				// as ready-made strings.
				Indoor_Item[i].TAsensorValue = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TASensorValue.ToString();
				Indoor_Item[i].TCTRL = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TEMPCTRL_strval;
				Indoor_Item[i].TA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TA_strval;
				Indoor_Item[i].TOA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TOA_strval;
				Indoor_Item[i].TSA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TSA_strval;
				Indoor_Item[i].TF = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TF_strval;
				Indoor_Item[i].IndoorCheckCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).CHECK_CODE_full;
				Indoor_Item[i].IndoorNoticeCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).NOTICE_CODE_full;
				Indoor_Item[i].HWMPump = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMPUMP_strval;
				Indoor_Item[i].HWMHeater = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMHEATER_strval;
				Indoor_Item[i].HWMValve = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMVALVE_strval;
				// The row is visible only when IsValid is true; false or a missing value marks it
				// not visible, the same rule load uses.
				Indoor_Item[i].RowVisible = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).IsValid == true ? m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).IsValid.Value : false;
			}
			if (m_cmnInfo.HiddenModeHigh)
			{
				DataGrid_Indoor.Columns[TAsensorValue_index].Visibility = System.Windows.Visibility.Hidden;
			}
			else
			{
				DataGrid_Indoor.Columns[TAsensorValue_index].Visibility = System.Windows.Visibility.Hidden;
			}

			// This check keeps the code from touching the header list before load has filled it:
			// with an empty list, 6 < 0 is false and the block is skipped.
			if (HPValue_index < Indoor_ColumnHeader.Count)
			{
				// Replaces the binding made at load. When the new text differs, TextChanged fires
				// and copies it into the grid header. In NA the key depends on the capacity unit
				// (Ton gives UI24_0014_1, any other unit UI24_0014_2); elsewhere the key is
				// UI24_0014.
				if (m_cmnInfo.Region == "NA")
				{
					if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
					{
						Indoor_ColumnHeader[HPValue_index].SetBinding(TextBox.TextProperty,
							new Binding()
							{
								Source = ResourceService.Current,
								Mode = BindingMode.OneWay,
								Path = new PropertyPath("Resources.UI24_0014_1", new object[] { })
							}
						);
					}
					else
					{
						Indoor_ColumnHeader[HPValue_index].SetBinding(TextBox.TextProperty,
							new Binding()
							{
								Source = ResourceService.Current,
								Mode = BindingMode.OneWay,
								Path = new PropertyPath("Resources.UI24_0014_2", new object[] { })
							}
						);
					}
				}
				else
				{
					Indoor_ColumnHeader[HPValue_index].SetBinding(TextBox.TextProperty,
						new Binding()
						{
							Source = ResourceService.Current,
							Mode = BindingMode.OneWay,
							Path = new PropertyPath("Resources.UI24_0014", new object[] { })
						}
					);
				}
			}
		}
		/// <summary>
		/// Holds one grid row. Every field is a string that starts empty, except RowVisible, which
		/// starts false, so a row created without values is blank and not visible. Each setter
		/// raises PropertyChanged with its own property name on every assignment, even when the
		/// value is unchanged, and this is how UpdateIndoorItems pushes new values into the bound
		/// grid.
		/// </summary>
		public class Indoor_Class : INotifyPropertyChanged
		{
			/// <summary>
			/// プロパティが変更されたときに発生するイベント
			/// </summary>
			public event PropertyChangedEventHandler PropertyChanged;

			/// <summary>
			/// Backing fields start as empty strings rather than null, so any field a caller leaves
			/// unset reads as an empty string.
			/// </summary>
			private string _IndoorAddress = "";
			private string _CentralRemoteAddress = "";
			private string _ModelName = "";
			private string _SerialNo = "";
			private string _Kind = "";
			private string _Type = "";
			private string _HP = "";
			private string _OperationMode = "";
			private string _Operation = "";
			private string _RCMode = "";
			private string _RCSetPoint = "";
			private string _RCFanMode = "";
			private string _RCFlapPosition = "";
			private string _DuringIndoorFrostProtectionControl = "";
			private string _RequirementCapacity = "";
			private string _FanMode = "";
			private string _PMV = "";
			private string _TC1 = "";
			private string _TC2 = "";
			private string _TCj = "";
			private string _TAsensorValue = "";
			private string _TCTRL = "";
			private string _TA = "";
			private string _TOA = "";
			private string _TSA = "";
			private string _TF = "";
			private string _IndoorCheckCode = "";
			private string _IndoorNoticeCode = "";
			private string _HWMPump = "";
			private string _HWMHeater = "";
			private string _HWMValve = "";
			/// <summary>
			/// Starts false; the load loop and the refresh loop both set it from slot validity.
			/// </summary>
			private bool _RowVisible;

			/// <summary>
			/// The name passed to NotifyProperyChanged must match the property name exactly, or
			/// bindings to it will not refresh; the same holds for every property below.
			/// </summary>
			public string IndoorAddress
			{
				get { return _IndoorAddress; }
				set
				{
					_IndoorAddress = value;
					NotifyProperyChanged("IndoorAddress");
				}
			}
			public string CentralRemoteAddress
			{
				get { return _CentralRemoteAddress; }
				set
				{
					_CentralRemoteAddress = value;
					NotifyProperyChanged("CentralRemoteAddress");
				}
			}
			public string ModelName
			{
				get { return _ModelName; }
				set
				{
					_ModelName = value;
					NotifyProperyChanged("ModelName");
				}
			}
			public string SerialNo
			{
				get { return _SerialNo; }
				set
				{
					_SerialNo = value;
					NotifyProperyChanged("SerialNo");
				}
			}
			public string Kind
			{
				get { return _Kind; }
				set
				{
					_Kind = value;
					NotifyProperyChanged("Kind");
				}
			}
			public string Type
			{
				get { return _Type; }
				set
				{
					_Type = value;
					NotifyProperyChanged("Type");
				}
			}
			public string HP
			{
				get { return _HP; }
				set
				{
					_HP = value;
					NotifyProperyChanged("HP");
				}
			}
			public string OperationMode
			{
				get { return _OperationMode; }
				set
				{
					_OperationMode = value;
					NotifyProperyChanged("OperationMode");
				}
			}
			public string Operation
			{
				get { return _Operation; }
				set
				{
					_Operation = value;
					NotifyProperyChanged("Operation");
				}
			}
			public string RCMode
			{
				get { return _RCMode; }
				set
				{
					_RCMode = value;
					NotifyProperyChanged("RCMode");
				}
			}
			public string RCSetPoint
			{
				get { return _RCSetPoint; }
				set
				{
					_RCSetPoint = value;
					NotifyProperyChanged("RCSetPoint");
				}
			}
			public string RCFanMode
			{
				get { return _RCFanMode; }
				set
				{
					_RCFanMode = value;
					NotifyProperyChanged("RCFanMode");
				}
			}
			public string RCFlapPosition
			{
				get { return _RCFlapPosition; }
				set
				{
					_RCFlapPosition = value;
					NotifyProperyChanged("RCFlapPosition");
				}
			}
			public string DuringIndoorFrostProtectionControl
			{
				get { return _DuringIndoorFrostProtectionControl; }
				set
				{
					_DuringIndoorFrostProtectionControl = value;
					NotifyProperyChanged("DuringIndoorFrostProtectionControl");
				}
			}
			public string RequirementCapacity
			{
				get { return _RequirementCapacity; }
				set
				{
					_RequirementCapacity = value;
					NotifyProperyChanged("RequirementCapacity");
				}
			}
			public string FanMode
			{
				get { return _FanMode; }
				set
				{
					_FanMode = value;
					NotifyProperyChanged("FanMode");
				}
			}
			public string PMV
			{
				get { return _PMV; }
				set
				{
					_PMV = value;
					NotifyProperyChanged("PMV");
				}
			}
			public string TC1
			{
				get { return _TC1; }
				set
				{
					_TC1 = value;
					NotifyProperyChanged("TC1");
				}
			}
			public string TC2
			{
				get { return _TC2; }
				set
				{
					_TC2 = value;
					NotifyProperyChanged("TC2");
				}
			}
			public string TCj
			{
				get { return _TCj; }
				set
				{
					_TCj = value;
					NotifyProperyChanged("TCj");
				}
			}
			public string TAsensorValue
			{
				get { return _TAsensorValue; }
				set
				{
					_TAsensorValue = value;
					NotifyProperyChanged("TAsensorValue");
				}
			}
			public string TCTRL
			{
				get { return _TCTRL; }
				set
				{
					_TCTRL = value;
					NotifyProperyChanged("TCTRL");
				}
			}
			public string TA
			{
				get { return _TA; }
				set
				{
					_TA = value;
					NotifyProperyChanged("TA");
				}
			}
			public string TOA
			{
				get { return _TOA; }
				set
				{
					_TOA = value;
					NotifyProperyChanged("TOA");
				}
			}
			public string TSA
			{
				get { return _TSA; }
				set
				{
					_TSA = value;
					NotifyProperyChanged("TSA");
				}
			}
			public string TF
			{
				get { return _TF; }
				set
				{
					_TF = value;
					NotifyProperyChanged("TF");
				}
			}
			public string IndoorCheckCode
			{
				get { return _IndoorCheckCode; }
				set
				{
					_IndoorCheckCode = value;
					NotifyProperyChanged("IndoorCheckCode");
				}
			}
			public string IndoorNoticeCode
			{
				get { return _IndoorNoticeCode; }
				set
				{
					_IndoorNoticeCode = value;
					NotifyProperyChanged("IndoorNoticeCode");
				}
			}
			public string HWMPump
			{
				get { return _HWMPump; }
				set
				{
					_HWMPump = value;
					NotifyProperyChanged("HWMPump");
				}
			}
			public string HWMHeater
			{
				get { return _HWMHeater; }
				set
				{
					_HWMHeater = value;
					NotifyProperyChanged("HWMHeater");
				}
			}
			public string HWMValve
			{
				get { return _HWMValve; }
				set
				{
					_HWMValve = value;
					NotifyProperyChanged("HWMValve");
				}
			}
			/// <summary>
			/// Set from slot validity by both loops. Unlike the other properties, it carries no
			/// unit reading.
			/// </summary>
			public bool RowVisible
			{
				get { return _RowVisible; }
				set
				{
					_RowVisible = value;
					NotifyProperyChanged("RowVisible");
				}
			}
			/// <summary>
			/// Raises PropertyChanged only when a handler is attached. With no subscriber, for
			/// example before the row is bound, the call does nothing.
			/// </summary>
			protected void NotifyProperyChanged(string name)
			{
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(name));
				}
			}
		}
	}
}

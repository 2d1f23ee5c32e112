/*
 * Shows a window with a grid of 128 indoor-unit rows for the unit set currently selected on the
 * shared system configuration page, reached through the CmnInfo singleton. When the grid loads, it
 * builds one Indoor_Class row per slot and labels each column with text from a one-way binding to
 * ResourceService.Current, held in a hidden TextBox. A TextChanged handler copies those texts back
 * into the headers whenever any of them changes. Later refreshes write new values into the
 * existing row objects, and their change notifications update the cells in place. Closing or
 * minimizing the window may hide the shared history bar when no other tracked window is left in
 * view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CreateData;

namespace LinkToolUv
{
	public partial class SystemDataList_InDoor_smms_inf : Window, ISystemDataList_InDoor
	{
		/// <summary>
		/// Row model for one indoor slot, with every value held as display text. Each setter raises
		/// PropertyChanged with the property's own name on every assignment, even when the value is
		/// unchanged, so a bound cell is told to re-read after each refresh pass.
		/// </summary>
		public class Indoor_Class : INotifyPropertyChanged
		{
			/// <summary>
			/// Raised by NotifyProperyChanged; it stays null until a listener, such as a binding on
			/// the grid, subscribes.
			/// </summary>
			public event PropertyChangedEventHandler PropertyChanged;

			/// <summary>
			/// Every text field starts as an empty string rather than null, so a row that is bound
			/// before it is filled shows blank cells.
			/// </summary>
			private string _IndoorAddress = "";

			public string IndoorAddress
			{
				get
				{
					return _IndoorAddress;
				}
				set
				{
					_IndoorAddress = value;
					// The string passed here must match the property name exactly, because
					// bindings match the changed property by this name; a mismatch would leave the
					// cell showing the old value.
					NotifyProperyChanged("IndoorAddress");
				}
			}

			private string _CentralRemoteAddress = "";

			public string CentralRemoteAddress
			{
				get
				{
					return _CentralRemoteAddress;
				}
				set
				{
					_CentralRemoteAddress = value;
					NotifyProperyChanged("CentralRemoteAddress");
				}
			}

			private string _ModelName = "";

			public string ModelName
			{
				get
				{
					return _ModelName;
				}
				set
				{
					_ModelName = value;
					NotifyProperyChanged("ModelName");
				}
			}

			private string _SerialNo = "";

			public string SerialNo
			{
				get
				{
					return _SerialNo;
				}
				set
				{
					_SerialNo = value;
					NotifyProperyChanged("SerialNo");
				}
			}

			private string _Kind = "";

			public string Kind
			{
				get
				{
					return _Kind;
				}
				set
				{
					_Kind = value;
					NotifyProperyChanged("Kind");
				}
			}

			private string _Type = "";

			public string Type
			{
				get
				{
					return _Type;
				}
				set
				{
					_Type = value;
					NotifyProperyChanged("Type");
				}
			}

			private string _HP = "";

			public string HP
			{
				get
				{
					return _HP;
				}
				set
				{
					_HP = value;
					NotifyProperyChanged("HP");
				}
			}

			private string _OperationMode = "";

			public string OperationMode
			{
				get
				{
					return _OperationMode;
				}
				set
				{
					_OperationMode = value;
					NotifyProperyChanged("OperationMode");
				}
			}

			private string _Operation = "";

			public string Operation
			{
				get
				{
					return _Operation;
				}
				set
				{
					_Operation = value;
					NotifyProperyChanged("Operation");
				}
			}

			private string _RCMode = "";

			public string RCMode
			{
				get
				{
					return _RCMode;
				}
				set
				{
					_RCMode = value;
					NotifyProperyChanged("RCMode");
				}
			}

			private string _RCSetPoint = "";

			public string RCSetPoint
			{
				get
				{
					return _RCSetPoint;
				}
				set
				{
					_RCSetPoint = value;
					NotifyProperyChanged("RCSetPoint");
				}
			}

			private string _RCFanMode = "";

			public string RCFanMode
			{
				get
				{
					return _RCFanMode;
				}
				set
				{
					_RCFanMode = value;
					NotifyProperyChanged("RCFanMode");
				}
			}

			private string _RCFlapPosition = "";

			public string RCFlapPosition
			{
				get
				{
					return _RCFlapPosition;
				}
				set
				{
					_RCFlapPosition = value;
					NotifyProperyChanged("RCFlapPosition");
				}
			}

			private string _DuringIndoorFrostProtectionControl = "";

			public string DuringIndoorFrostProtectionControl
			{
				get
				{
					return _DuringIndoorFrostProtectionControl;
				}
				set
				{
					_DuringIndoorFrostProtectionControl = value;
					NotifyProperyChanged("DuringIndoorFrostProtectionControl");
				}
			}

			/// <summary>
			/// Holds either a coded string or a percentage text, depending on CmnInfo.HiddenMode at
			/// the time the row was filled or last refreshed.
			/// </summary>
			private string _RequirementCapacity = "";

			public string RequirementCapacity
			{
				get
				{
					return _RequirementCapacity;
				}
				set
				{
					_RequirementCapacity = value;
					NotifyProperyChanged("RequirementCapacity");
				}
			}

			private string _FanMode = "";

			public string FanMode
			{
				get
				{
					return _FanMode;
				}
				set
				{
					_FanMode = value;
					NotifyProperyChanged("FanMode");
				}
			}

			private string _PMV = "";

			public string PMV
			{
				get
				{
					return _PMV;
				}
				set
				{
					_PMV = value;
					NotifyProperyChanged("PMV");
				}
			}

			private string _TC1 = "";

			public string TC1
			{
				get
				{
					return _TC1;
				}
				set
				{
					_TC1 = value;
					NotifyProperyChanged("TC1");
				}
			}

			private string _TC2 = "";

			public string TC2
			{
				get
				{
					return _TC2;
				}
				set
				{
					_TC2 = value;
					NotifyProperyChanged("TC2");
				}
			}

			private string _TCj = "";

			public string TCj
			{
				get
				{
					return _TCj;
				}
				set
				{
					_TCj = value;
					NotifyProperyChanged("TCj");
				}
			}

			/// <summary>
			/// Filled from TASensorValue.ToString() rather than from a prepared string field, so
			/// its format is whatever that value's ToString produces.
			/// </summary>
			private string _TAsensorValue = "";

			public string TAsensorValue
			{
				get
				{
					return _TAsensorValue;
				}
				set
				{
					_TAsensorValue = value;
					NotifyProperyChanged("TAsensorValue");
				}
			}

			private string _TCTRL = "";

			public string TCTRL
			{
				get
				{
					return _TCTRL;
				}
				set
				{
					_TCTRL = value;
					NotifyProperyChanged("TCTRL");
				}
			}

			private string _TA = "";

			public string TA
			{
				get
				{
					return _TA;
				}
				set
				{
					_TA = value;
					NotifyProperyChanged("TA");
				}
			}

			private string _TOA = "";

			public string TOA
			{
				get
				{
					return _TOA;
				}
				set
				{
					_TOA = value;
					NotifyProperyChanged("TOA");
				}
			}

			private string _TSA = "";

			public string TSA
			{
				get
				{
					return _TSA;
				}
				set
				{
					_TSA = value;
					NotifyProperyChanged("TSA");
				}
			}

			private string _TF = "";

			public string TF
			{
				get
				{
					return _TF;
				}
				set
				{
					_TF = value;
					NotifyProperyChanged("TF");
				}
			}

			private string _IndoorCheckCode = "";

			public string IndoorCheckCode
			{
				get
				{
					return _IndoorCheckCode;
				}
				set
				{
					_IndoorCheckCode = value;
					NotifyProperyChanged("IndoorCheckCode");
				}
			}

			private string _IndoorNoticeCode = "";

			public string IndoorNoticeCode
			{
				get
				{
					return _IndoorNoticeCode;
				}
				set
				{
					_IndoorNoticeCode = value;
					NotifyProperyChanged("IndoorNoticeCode");
				}
			}

			private string _HWMPump = "";

			public string HWMPump
			{
				get
				{
					return _HWMPump;
				}
				set
				{
					_HWMPump = value;
					NotifyProperyChanged("HWMPump");
				}
			}

			private string _HWMHeater = "";

			public string HWMHeater
			{
				get
				{
					return _HWMHeater;
				}
				set
				{
					_HWMHeater = value;
					NotifyProperyChanged("HWMHeater");
				}
			}

			private string _HWMValve = "";

			public string HWMValve
			{
				get
				{
					return _HWMValve;
				}
				set
				{
					_HWMValve = value;
					NotifyProperyChanged("HWMValve");
				}
			}

			/// <summary>
			/// Set to true only when the source slot's IsValid is true; a null or false IsValid
			/// gives false. It starts as false, so a row counts as invalid until it is filled.
			/// </summary>
			private bool _RowVisible = false;

			public bool RowVisible
			{
				get
				{
					return _RowVisible;
				}
				set
				{
					_RowVisible = value;
					NotifyProperyChanged("RowVisible");
				}
			}

			/// <summary>
			/// The null-conditional invoke means that raising the event with no subscribers does
			/// nothing instead of throwing.
			/// </summary>
			protected void NotifyProperyChanged(string name)
			{
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
			}
		}

		/// <summary>
		/// Index into UnitDataSet for the unit set being shown. It is re-read from SelectedId on
		/// load and on every refresh, so it follows the configuration page's current selection.
		/// </summary>
		private int ID_Indoor = 0;

		/// <summary>
		/// Shared application state. The window reads the configuration page, the other windows and
		/// the mode flags through it, so those must already be set up before the grid loads.
		/// </summary>
		private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

		/// <summary>
		/// Column position of the TAsensorValue header, saved during loading so that
		/// UpdateIndoorItems can set that column's visibility without recounting. It ends up as 20,
		/// because that header is the twenty-first one assigned, counting from column 0.
		/// </summary>
		private int TAsensorValue_index;

		/// <summary>
		/// Hidden TextBoxes whose list index equals the grid column they label. TextChanged depends
		/// on this pairing, so headers must be appended in column order starting at column 0.
		/// </summary>
		public List<TextBox> Indoor_ColumnHeader = new List<TextBox>();

		/// <summary>
		/// Row collection given to the grid as ItemsSource. DataGrid_Indoor_Loaded fills it with
		/// 128 rows; UpdateIndoorItems only overwrites the properties of those rows and never adds
		/// or removes any.
		/// </summary>
		public ObservableCollection<Indoor_Class> Indoor_Item = new ObservableCollection<Indoor_Class>();

		/// <summary>
		/// Gate for the mouse-enter refresh: true means the next entry into the grid should
		/// refresh. It is cleared on entry and set again on leave, giving at most one refresh each
		/// time the pointer comes into the grid.
		/// </summary>
		private bool f_IndoorGrid = true;

		public SystemDataList_InDoor_smms_inf()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets the F_SystemDataList_InDoor flag on the main window, when one exists, and then
		/// reuses the state-change logic. After closing, the window is no longer visible, so that
		/// call takes the branch that may hide the history bar.
		/// </summary>
		private void Window_Closed(object sender, EventArgs e)
		{
			if (m_cmnInfo._MainLinkToolUvWindow != null)
			{
				m_cmnInfo._MainLinkToolUvWindow.F_SystemDataList_InDoor = true;
			}
			Window_StateChanged(null, null);
		}

		/// <summary>
		/// Keeps the shared history bar in step with which windows are in view. When this window is
		/// minimized or not visible, it counts how many of the main window and the outdoor list are
		/// both visible and not minimized, and hides the bar if the count is zero. When this window
		/// is in view, the bar is shown only while the tool is in FileReference mode.
		/// </summary>
		private void Window_StateChanged(object sender, EventArgs e)
		{
			if (base.WindowState == WindowState.Minimized || !base.IsVisible)
			{
				// Example: main window minimized and outdoor list visible gives num 1, so the bar
				// stays. Both minimized, hidden or absent gives 0, so the bar is hidden; a missing
				// window simply counts as not in view.
				int num = 0;
				if (m_cmnInfo._MainLinkToolUvWindow != null && m_cmnInfo._MainLinkToolUvWindow.IsVisible && m_cmnInfo._MainLinkToolUvWindow.WindowState != WindowState.Minimized)
				{
					num++;
				}
				if (m_cmnInfo._SystemDataList_OutDoor != null && m_cmnInfo._SystemDataList_OutDoor.IsVisible && m_cmnInfo._SystemDataList_OutDoor.WindowState != WindowState.Minimized)
				{
					num++;
				}
				if (num == 0 && m_cmnInfo._HistoryBar != null)
				{
					m_cmnInfo._HistoryBar.Hide();
				}
			}
			else if (m_cmnInfo._HistoryBar != null && m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
			{
				m_cmnInfo._HistoryBar.Show();
			}
		}

		/// <summary>
		/// Builds the grid once it has loaded. It reads the selected unit set, creates one row for
		/// each of 128 slots and sets the collection as the grid's source. It then assigns header
		/// texts column by column and finally hides the column after the last labelled one.
		/// </summary>
		private void DataGrid_Indoor_Loaded(object sender, RoutedEventArgs e)
		{
			// SelectedId is used directly as an index into UnitDataSet. The rows built below are a
			// snapshot of that set at load time; after that, only UpdateIndoorItems changes them.
			ID_Indoor = m_cmnInfo._SystemConfigPage.SelectedId;
			bool rowVisible = false;
			// Slots are fetched with InDoorData_get(i + 1), so the source is addressed from 1 to
			// 128 while rows run from 0 to 127. Row i always corresponds to slot i + 1.
			for (int i = 0; i < 128; i++)
			{
				bool? isValid = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).IsValid;
				// Nullable test: the result is true only when IsValid has a value and that value
				// is true; null and false both give false. The single & evaluates both sides,
				// which does no harm here because GetValueOrDefault returns false for null.
				if ((isValid.GetValueOrDefault() == true) & isValid.HasValue)
				{
					rowVisible = true;
				}
				else
				{
					rowVisible = false;
				}
				// Every slot gets a row, valid or not, and invalidity shows only through
				// RowVisible. This keeps row i paired with slot i + 1, the same pairing
				// UpdateIndoorItems uses.
				Indoor_Item.Add(new Indoor_Class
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
					RequirementCapacity = (m_cmnInfo.HiddenMode ? m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_SCODE_strval : (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_strval + "%")),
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
					RowVisible = rowVisible
				});
			}
			// The collection is assigned as ItemsSource after all rows are added, so the grid
			// receives the complete list at once.
			DataGrid_Indoor.ItemsSource = Indoor_Item;
			Style style = (Style)((DataGrid)sender).Resources["selectedColumnCellStyle"];
			// num tracks the column being labelled and advances by one after each header, so
			// header k, counting from 0, goes to column k.
			int num = 0;
			// One-way binding from the resource path to a TextBox that is not added to the window
			// here. The TextBox only serves as a binding target, so that a change in the resource
			// string raises TextChanged.
			System.Windows.Data.Binding binding = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0002")
			};
			// Whether the binding delivers its first value during SetBinding or later, the header
			// ends up with it. The copy a few lines down takes the current text, and any later
			// change reaches TextChanged.
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			// The column index num and the position of the last TextBox in the list are always
			// equal at this point, because exactly one TextBox is added per column. That equality
			// is what TextChanged relies on.
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding2 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0003")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding2);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding3 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0032")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding3);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding4 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0033")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding4);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding5 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0004")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding5);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding6 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0005")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding6);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding7 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0006")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding7);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding8 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0007")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding8);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			// Resource keys do not follow column order. This ninth header, column 8, uses
			// UI25_0020, and further down UI25_0018 comes before UI25_0016 and UI25_0017. The
			// column a key labels is therefore set by its place in this sequence, not by the key's
			// number.
			System.Windows.Data.Binding binding9 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0020")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding9);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding10 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0008")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding10);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding11 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0009")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding11);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding12 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0010")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding12);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding13 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0011")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding13);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding14 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0012")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding14);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding15 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0013")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding15);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding16 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0014")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding16);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding17 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0015")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding17);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding18 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0018")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding18);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding19 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0016")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding19);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding20 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0017")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding20);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding21 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0021")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding21);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			// Saved so that UpdateIndoorItems can reach this column later. Given the headers
			// assigned so far, this is column 20.
			TAsensorValue_index = num;
			if (m_cmnInfo.HiddenModeHigh)
			{
				DataGrid_Indoor.Columns[num].Visibility = Visibility.Visible;
			}
			else
			{
				DataGrid_Indoor.Columns[num].Visibility = Visibility.Visible;
			}
			num++;
			System.Windows.Data.Binding binding22 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0019")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding22);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding23 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0022")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding23);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding24 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0023")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding24);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding25 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0024")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding25);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding26 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0025")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding26);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding27 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0026")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding27);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding28 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0027")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding28);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding29 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0028")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding29);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding30 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0029")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding30);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			num++;
			System.Windows.Data.Binding binding31 = new System.Windows.Data.Binding
			{
				Source = ResourceService.Current,
				Mode = System.Windows.Data.BindingMode.OneWay,
				Path = new PropertyPath("Resources.UI25_0030")
			};
			Indoor_ColumnHeader.Add(new TextBox());
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, binding31);
			Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
			DataGrid_Indoor.Columns[num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
			// After the thirty-first header, which went to column 30, num is 31 here.
			num++;
			// The column right after the last labelled one, index 31, gets Hidden visibility.
			// TextChanged never touches it, because the header list holds only 31 entries.
			DataGrid_Indoor.Columns[num].Visibility = Visibility.Hidden;
			num++;
		}

		/// <summary>
		/// Rewrites every header from its TextBox whenever any one of them changes, so a single
		/// resource update refreshes all columns. It relies on column i being the one labelled by
		/// Indoor_ColumnHeader[i].
		/// </summary>
		private void TextChanged(object sender, TextChangedEventArgs e)
		{
			// The loop bound is the header list's count, 31 after loading, so the grid must have
			// at least that many columns for the indexing to succeed.
			for (int i = 0; i < Indoor_ColumnHeader.Count; i++)
			{
				DataGrid_Indoor.Columns[i].Header = Indoor_ColumnHeader[i].Text;
			}
		}

		/// <summary>
		/// Refreshes the row values the first time the pointer enters the grid after leaving it, so
		/// data that arrived in the shared unit set in the meantime appears without a timer.
		/// Further refreshes wait until the pointer leaves and comes back.
		/// </summary>
		private void DataGrid_Indoor_MouseEnter(object sender, MouseEventArgs e)
		{
			if (f_IndoorGrid)
			{
				f_IndoorGrid = false;
				UpdateIndoorItems();
			}
		}

		private void DataGrid_Indoor_MouseLeave(object sender, MouseEventArgs e)
		{
			f_IndoorGrid = true;
		}

		/// <summary>
		/// Public refresh. It re-reads the selected unit set and overwrites every field of each
		/// existing row from slot i + 1, relying on PropertyChanged to update the cells. Rows are
		/// never added here, so it updates only what DataGrid_Indoor_Loaded created; before
		/// loading, the collection is empty and the loop does nothing.
		/// </summary>
		public void UpdateIndoorItems()
		{
			// Because SelectedId is read again here, a change of selection on the configuration
			// page appears on the next refresh, reusing the same 128 rows for the new unit set.
			ID_Indoor = m_cmnInfo._SystemConfigPage.SelectedId;
			for (int i = 0; i < Indoor_Item.Count; i++)
			{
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
				// Same rule as at loading: with HiddenMode on, the coded string is shown as it is;
				// otherwise a percent sign is appended, so a value of "75" appears as "75%". The
				// mode is checked on every refresh, so switching it changes the text on the next
				// pass.
				Indoor_Item[i].RequirementCapacity = (m_cmnInfo.HiddenMode ? m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_SCODE_strval : (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_strval + "%"));
				Indoor_Item[i].FanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).FAN_strval;
				Indoor_Item[i].PMV = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).PMV_strval;
				Indoor_Item[i].TC2 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TC2_strval;
				Indoor_Item[i].TCj = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TCJ_strval;
				Indoor_Item[i].TC1 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TC1_strval;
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
				// Same test as at loading, with a null IsValid counting as false. RowVisible can
				// therefore change in either direction between refreshes as slots become valid or
				// invalid.
				Indoor_Item[i].RowVisible = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).IsValid.HasValue ? m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).IsValid.Value : false);
			}
			// Uses the column index saved during loading. If DataGrid_Indoor_Loaded has not run
			// yet, the index is still 0.
			if (m_cmnInfo.HiddenModeHigh)
			{
				DataGrid_Indoor.Columns[TAsensorValue_index].Visibility = Visibility.Visible;
			}
			else
			{
				DataGrid_Indoor.Columns[TAsensorValue_index].Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// The explicit interface members forward to this window's own Window members. This lets
		/// code that holds only an ISystemDataList_InDoor show, activate, close, own and resize the
		/// window.
		/// </summary>
		void ISystemDataList_InDoor.Show()
		{
			Show();
		}

		bool ISystemDataList_InDoor.Activate()
		{
			return Activate();
		}

		void ISystemDataList_InDoor.Close()
		{
			Close();
		}

		Window ISystemDataList_InDoor.Owner
		{
			get
			{
				return Owner;
			}
			set
			{
				Owner = value;
			}
		}

		/// <summary>
		/// Reads and writes base.WindowState, so the interface property maps straight onto the
		/// Window property rather than onto another member of this class.
		/// </summary>
		WindowState ISystemDataList_InDoor.WindowState
		{
			get
			{
				return base.WindowState;
			}
			set
			{
				base.WindowState = value;
			}
		}
	}
}

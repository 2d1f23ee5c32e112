using System;
using System.Collections.Generic;
using System.Windows;
using DataFrames;
using System.Globalization;

namespace LinkToolUv
{
	/// <summary>
	/// ほとんど全ての処理対象範囲から参照したい情報をメンバとして含むクラスです。
	/// </summary>
	public sealed class CmnInfo : Object
	{
		/// <summary>
		/// シングルトンを実現するための、このクラスのインスタンスです。
		/// </summary>
		private static CmnInfo _singleInstance = new CmnInfo();

		/// <summary>
		/// シングルトンインスタンスを取得します。
		/// </summary>
		public static CmnInfo GetInstance()
		{
			// The static field initializer creates the instance, and the field is never reassigned
			// here, so every caller shares the same object and never gets null.
			return _singleInstance;
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <remarks>シングルトンを実現するために、このクラス外から呼び出させません。</remarks>
		private CmnInfo()
		{
			// Do nothing
		}

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// 一番最初の起動画面を格納しています。
		/// </summary>
		public TopWindow _TopWindow { get; set; }

        /// <summary>
        /// インスタンス化されたWindowの格納用です。
        /// WelcomeToLinkToolUv(起動対象選択)の画面を格納しています。
        /// </summary>
        public WelcomeToLinkToolUv _WelcomeToLinkToolUv { get; set; }

        /// <summary>
        /// インスタンス化されたWindowの格納用です。
        /// LinkToolUvを格納しています。
        /// </summary>
        public MainLinkToolUvWindow _MainLinkToolUvWindow { get; set; }

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// バージョン情報画面を格納しています。
		/// </summary>
		public VersionInfoWindow _VersionInfoWindow { get; set; }

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// Output Data画面を格納しています。
		/// </summary>
		public IOutDoorDataWindow _OutDoorData { get; set; }

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// Input Data画面を格納しています。
		/// </summary>
		public IInDoorDataWindow _InDoorData { get; set; }

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// Cycle Data Graph画面を格納しています。
		/// </summary>
		public InDoorCycleDataGraph _InDoorCycleDataGraph { get; set; }

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// Control Graph画面を格納しています。
		/// </summary>
		public InDoorControlDataGraph _InDoorControlDataGraph { get; set; }

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// Compression1 Graph画面を格納しています。
		/// </summary>
		public InDoorCompression1Graph _InDoorCompression1Graph { get; set; }

        /// <summary>
        /// インスタンス化されたWindowの格納用です。
        /// Compression1 RangeSetting Graph画面を格納しています。
        /// </summary>
        public InDoorCompression1RangeSetting _InDoorCompression1RangeSetting { get; set; }

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// HwmRange Setting Graph画面を格納しています。
		/// </summary>
		public InDoorHwmRangeSetting _InDoorHwmRangeSetting { get; set; }

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// Compression2 Graph画面を格納しています。
		/// </summary>
		public InDoorCompression2Graph _InDoorCompression2Graph { get; set; }

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// HWM Temperature Graph画面を格納しています。
		/// </summary>
		public InDoorHwmGraph _InDoorHwmGraph { get; set; }

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// OutDoor Graph画面を格納しています。
		/// </summary>
		public OutDoorWindowGraph _OutDoorGraph { get; set; }

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// 処理中画面を格納しています。
		/// </summary>
		public WaitingWindow _WaitingWindow { get; set; }

		/// <summary>
		/// インスタンス化されたWindowの格納用です。
		/// System Control画面を格納しています。
		/// </summary>
		public SystemControlWindow _SystemControlWindow { get; set; }

		/// <summary>
		/// インスタンス化されたViewModelの格納用です。
		/// </summary>
		public global::ViewModel _ViewModel { get; set; }

		/// <summary>
		/// アプリケーション終了時の動作を制御するために参照されます。
		/// </summary>
		public bool _EndFlag { set; get; }

		/// <summary>
		/// 詳細設定画面で選択しているタブのページを格納したクラスです。
		/// </summary>
		public ISystemConfigPage _SystemConfigPage { set; get; }

		/// <summary>
		/// EasyDn Setting画面を格納しています。
		/// </summary>
		public EasyDnSettingPage _EasyDnSettingPage{ set; get; }

		/// <summary>
		/// System Config画面(Detail)を格納しています。
		/// </summary>
		public DetailDnSettingPage _DetailDnSettingPage{ set; get; }

        /// <summary>
        /// System Config画面(Detail(Outdoor UNIT))を格納しています。
        /// </summary>
        public DetailDnSettingPageOutDoorUnit _DetailDnSettingPageOutDoorUnit { set; get; }

		/// <summary>
		/// 詳細設定画面で選択しているタブのインデックスを保持します。
		/// </summary>
		public int TabSetValue { set; get; }

		/// <summary>
		/// 履歴参照の時間指定バーの位置を格納しているクラス
		/// </summary>
		public HistoryBar _HistoryBar { set; get; }
		/// <summary>
		/// 履歴参照グラフの時間指定バーの位置を格納しているクラス
		/// </summary>
		public HistoryBar_Graph _HistoryBar_Graph { set; get; }
		/// <summary>
		/// グラフ表示範囲指定の位置を格納しているクラス
		/// </summary>
		public RangeSetting_Graph _RangeSetting_Graph { set; get; }

		/// <summary>
		/// 試運転の動作指定位置を格納しているクラス
		/// </summary>
		public TestOperation _TestOperation { set; get; }
		/// <summary>
		/// 温度調整運転の動作指定位置を格納しているクラス
		/// </summary>
		public Operation_SV _Operation_SV { set; get; }
		/// <summary>
		/// 温度調整運転の動作指定位置を格納しているクラス
		/// </summary>
		public Operation_PMV _Operation_PMV { set; get; }

		/// <summary>
		/// Holds the password dialog instance like the window fields above; it stays null until
		/// something assigns it.
		/// </summary>
		public PasswordMessageBox _PasswordMessageBox { get; set; }

		/// <summary>
		/// システムのデータリスト(Output側)を格納しているクラス
		/// </summary>
		public ISystemDataList_OutDoor _SystemDataList_OutDoor { get; set; }
		/// <summary>
		/// システムのデータリスト(Input側)を格納しているクラス
		/// </summary>
		public ISystemDataList_InDoor _SystemDataList_InDoor { get; set; }

		/// <summary>
		/// システムのグラフ表示開始時の時間
		/// </summary>
		public System.DateTime StartTime { get; set; }

		/// <summary>
		/// 詳細設定画面でのズーム値を保持します。
		/// </summary>
		public double SystemConfigPageZoomValue { get; set; } = 100;

		/// <summary>
		/// ズーム値を記憶するかどうかを保持します。
		/// </summary>
		public bool ZoomRemember { get; set; }

		/// <summary>
		/// welcome画面での言語選択値を保持します。
		/// </summary>
		public string Language { get; set; } = "en";

		/// <summary>
		/// 言語選択が英語で、リージョンが指定されていないかどうかを返すプロパティです。
		/// </summary>
		public bool IsGlobal {
			// True only for exactly "en" with Region null or empty, so it is true with the
			// defaults ("en", ""). The comparison is case-sensitive: "EN" makes IsGlobal,
			// IsJapanese and IsNA all false.
			get => string.IsNullOrEmpty(Region) && Language == "en";
		}
		/// <summary>
		/// 言語選択がJapanかどうかを返すプロパティです。
		/// </summary>
		public bool IsJapanese {
			// Exact, case-sensitive match, so a value such as "ja-JP" does not count as Japanese.
			get => Language == "ja";
		}
		/// <summary>
		/// 言語選択が英語で、リージョンが指定されているかどうかを返すプロパティです。
		/// </summary>
		public bool IsNA {
			// Never true at the same time as IsGlobal, since both need "en" and differ only on
			// whether Region is empty. Any other language makes both false.
			get => !string.IsNullOrEmpty(Region) && Language == "en";
		}
		/// <summary>
		/// (USOnly)リージョン特定のための値を保持するプロパティです
		/// </summary>
		public string Region { get; set; } = "";

		/// <summary>
		/// Cycle Graph表示時の横軸時間を保持します。
		/// </summary>
		public double TimeSpan { get; set; } = 1;

		/// <summary>
		/// Starts at -1, not 0, so readers must allow a negative value before any count is stored.
		/// </summary>
		public long UpdateCount { get; set; } = -1;

		public double DisplaySpan { get; set; } = 1;

		/// <summary>
		/// 有効性確認の時間を保持します
		/// </summary>
		public double ValidCheckMinutes { get; set; } = 3;
		/// <summary>
		/// ユーザが最後に開いたフォルダを保持します
		/// </summary>
		public string InitialPath { get; set; } = "";

		/// <summary>
		/// ログデータベースのファイル名一覧を保持します。
		/// </summary>
		public List<string> LogDBList { set; get; } = new List<string> { "logDB.db" };

		/// <summary>
		/// データベース定義ファイルのパスを保持するフィールドです。
		/// </summary>
		public string DataDefinitionDBPath { get; set; } = "DataDefinitionDB.db";

		/// <summary>
		/// ツールの動作モードを表すフィールドです。
		/// </summary>
		public ToolActionTypes ActionType { get; set; } = ToolActionTypes.ComCommunication;

		/// <summary>
		/// 端末の参照先のファイルパスを保持するフィールドです。
		/// </summary>
		public string LoadFilePath { get; set; }

		/// <summary>
		/// 端末の保存先のファイルパスを保持するフィールドです。
		/// </summary>
		public string SaveFilePath { get; set; }

		/// <summary>
		/// ツールのWebActivation処理に関しての利用有無
		/// </summary>
		public bool UseWebActivation { get; set; } = true;	// デフォルトTrue(利用する)

		/// <summary>
		/// エクスポート時の識別子を保持します。
		/// </summary>
		public string ExportID { get; set; } = "STUV";

		/// <summary>
		/// バージョン情報を保持します。
		/// </summary>
		public string Version { get; set; } = "";

		/// <summary>
		/// 対象機種を表すプロパティです。
		/// </summary>
		public ModelType Model { get; set; } = (ModelType)5;

		// 以下は多くの処理で参照する項目(とすることにしてしまいました)

		/// <summary>
		/// 温度の表示単位系を表すenum値です。
		/// </summary>
		public TemperatureUnit temperatureUnit { get; set; }

		/// <summary>
		/// 圧力の表示単位系を表すenum値です。
		/// </summary>
		public PresureureUnit presureureUnit { get; set; }

		/// <summary>
		/// Has no initializer, so it starts as Ton (0); temperatureUnit and presureureUnit likewise
		/// start as CELCIUS and PASCAL.
		/// </summary>
		public CapacityWeightUnit capacityWeightUnit { get; set; }

		/// <summary>
		/// 履歴参照で参照するデータベースの期間を保持します
		/// </summary>
		public DbDataSplitPeriod DBsavePriod { get; set; } = DbDataSplitPeriod.ONE_DAY;

		/// <summary>
		/// Hidden Mode または Hidden Mode High が有効かどうかを取得するプロパティです。
		/// </summary>
		public bool SDwithDB
		{
			// Computed on every read from HiddenMode and HiddenModeHigh, so it keeps no state of
			// its own and cannot be set directly.
			get
			{
				// Hidden Mode or Hidden Mode High状態の時は True
				if (HiddenModeHigh || HiddenMode)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// 現在使用しているポート情報(グラフ画面用に保存しておく。)
		/// </summary>
		public string ComPortSetting { get; set; } = "";

		/// <summary>
		/// ポートのオープンの可否を保存しておく
		/// </summary>
		public ComInitSeqResultType ComInitResult { get; set; } = ComInitSeqResultType.UNKNOWN;

		public bool OrgLanguageJP { get; set; }

		public int RecordSettingInterval { get; set; }

		/// <summary>
		/// Being a ushort, the value is limited to 0 to 65535, and it starts at 0.
		/// </summary>
		public ushort CenterAddress { get; set; }

		/// <summary>
		/// 初回のログイン時に使用した言語設定情報
		/// </summary>
		public System.Globalization.CultureInfo current_culture { get; set; }

		/// <summary>
		/// Hidden Mode の状態を保持します。
		/// </summary>
		public bool HiddenMode { get; set; }

		/// <summary>
		/// Hidden Mode High の状態を保持します。
		/// </summary>
		public bool HiddenModeHigh { get; set; }

		/// <summary>
		/// SmmsMiniMode使用の有無
		/// </summary>
		public bool SmmsMiniMode { get; set; }

		/// <summary>
		/// checksum確認を行わないモードかどうかを保持します。
		/// </summary>
		public bool NoChecksumMode { get; set; }

		/// <summary>
		/// ツールの動作モードを表すenum型です。
		/// </summary>
		public enum ToolActionTypes
		{
			/// <summary>
			/// 端末接続による動作を表します。
			/// </summary>
			ComCommunication = 0,

			/// <summary>
			/// ファイル参照による動作を表します。
			/// </summary>
			FileReference = 1
		}

		/// <summary>
		/// 履歴参照DB分割保存期間
		/// </summary>
		public enum DbDataSplitPeriod
		{
			/// <summary>
			/// ONE HOURは1時間を表すenum値です。
			/// </summary>
			ONE_HOUR = 1,
			/// <summary>
			/// SIX HOURは6時間を表すenum値です。
			/// </summary>
			SIX_HOUR = 6,
			/// <summary>
			/// HALF DAYは12時間を表すenum値です。
			/// </summary>
			HALF_DAY = 12,
			/// <summary>
			/// ONE DAYは1日を表すenum値です。
			/// </summary>
			ONE_DAY = 24,
		}

		/// <summary>
		/// 温度表示の単位系を表すenum型です。
		/// </summary>
		public enum TemperatureUnit
		{
			/// <summary>
			/// CELCIUSは摂氏を表すenum値です。
			/// </summary>
			CELCIUS = 0,
			/// <summary>
			/// FAHLENHEITは華氏を表すenum値です。
			/// </summary>
			FAHLENHEIT = 1
		}

		/// <summary>
		/// 圧力の表示単位の単位系を表すenum型です。
		/// </summary>
		public enum PresureureUnit
		{
			/// <summary>
			/// PASCALはPa（パスカル）を表すenum値です。
			/// </summary>
			PASCAL = 0,
			/// <summary>
			/// KGPCM2Gはkg/cm2G（ゲージ圧）を表すenum値です。
			/// </summary>
			KGPCM2G = 1,
			/// <summary>
			/// Psiはpsi（重量ポンド/平方インチ）を表すenum値です。
			/// </summary>
			Psi = 2
		}

		/// <summary>
		/// 能力の表示単位を表すenum型です。
		/// </summary>
		public enum CapacityWeightUnit
		{
			Ton = 0,
			kBtu = 1
		}
		/// <summary>
		/// COMポート初期化処理のシーケンス状態を表すenum型です。
		/// </summary>
		public enum ComInitSeqResultType
		{
			/// <summary>
			/// These members have no explicit values, so OK is 0 and is the enum's default;
			/// ComInitResult starts at UNKNOWN only because of its initializer. Reordering the
			/// members changes their numbers.
			/// </summary>
			OK,
			NG,
			UNKNOWN
		}
	}
}

/*
 * Strongly typed access to per-user and application settings through ApplicationSettingsBase. Each
 * property reads and writes the settings indexer under its own name, and its attributes give its
 * scope and default. Default is one shared, synchronized instance.
 */
using System.Configuration;

namespace LinkToolUv.Properties
{
    /// <summary>
    /// ユーザーごとに保存するアプリケーション設定です（表示単位・言語・地域・Python のパスなど）。
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized marks this instance as synchronized and returns the same object, so the
        /// cast back to Settings succeeds.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>温度単位（"CELCIUS" / "FAHLENHEIT"）</summary>
        [UserScopedSetting]
        [DefaultSettingValue("CELCIUS")]
        public string TempSetting
        {
            // The indexer key must equal the property name, because the base class builds its
            // property list from the attributed properties; a mismatch throws at run time.
            get { return (string)this["TempSetting"]; }
            set { this["TempSetting"] = value; }
        }

        /// <summary>圧力単位（"PASCAL" / "KGPCM2G" / "Psi"）</summary>
        [UserScopedSetting]
        [DefaultSettingValue("PASCAL")]
        public string pressureSetting
        {
            get { return (string)this["pressureSetting"]; }
            set { this["pressureSetting"] = value; }
        }

        /// <summary>能力単位（"Ton" / "kBtu"）</summary>
        [UserScopedSetting]
        [DefaultSettingValue("Ton")]
        public string CapacityUnit
        {
            get { return (string)this["CapacityUnit"]; }
            set { this["CapacityUnit"] = value; }
        }

        /// <summary>表示言語（"en" / "ja"）</summary>
        [UserScopedSetting]
        [DefaultSettingValue("en")]
        public string Culture
        {
            get { return (string)this["Culture"]; }
            set { this["Culture"] = value; }
        }

        /// <summary>地域（"NA" = 北米、空 = 指定なし）</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Region
        {
            // Compared with "NA" in the start window, where that value hides the language choice
            // and keeps the stored language.
            get { return (string)this["Region"]; }
            set { this["Region"] = value; }
        }

        /// <summary>スクリプトを実行する python のパス（起動時に検出して保存）</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PythonProgramPath
        {
            get { return (string)this["PythonProgramPath"]; }
            set { this["PythonProgramPath"] = value; }
        }

        /// <summary>One Point 表示のチェック状態</summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OnePointIsChecked
        {
            // When nothing is stored, the default string "True" is converted to the bool value
            // true.
            get { return (bool)this["OnePointIsChecked"]; }
            set { this["OnePointIsChecked"] = value; }
        }

        /// <summary>Web認証でのアプリケーション名</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("Service Tool Uv")]
        public string ApplicationNameForApiUserRegist
        {
            // Application-scoped settings are read-only at run time, which is why there is only a
            // getter.
            get { return (string)this["ApplicationNameForApiUserRegist"]; }
        }

        /// <summary>Hidden Mode のパスワード（空なら認証しない）</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string HiddenModePassword
        {
            // The default is empty, and PasswordMessageBox rejects every entry while it stays
            // empty.
            get { return (string)this["HiddenModePassword"]; }
        }

        /// <summary>Hidden Mode High のパスワード（空なら認証しない）</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string HiddenModeHighPassword
        {
            get { return (string)this["HiddenModeHighPassword"]; }
        }
    }
}

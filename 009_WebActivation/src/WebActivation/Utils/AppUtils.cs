/*
 * Finds the application's directory, reads keys from the "AppSettings" section of appConfig.json,
 * reads assembly attributes, and builds per-user folders for documents, data and temporary files.
 * The application directory comes from the entry assembly, or from this library's assembly when
 * there is no entry assembly. The data, document and temp getters create their folder when it is
 * missing, so a caller always gets back a folder that exists on disk. The temp folder name is
 * random but cached in a static field, so one process reuses one temp subfolder until
 * ClearTempDirectory removes it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.Configuration;

namespace ServiceToolUart.Common.Utils
{
    #region AppUtils

    /// <summary>
    /// 構成ファイル情報管理･提供クラスクラス
    /// </summary>
    public class AppUtils
    {
        #region プロパティ

        /// <summary>一時フォルダファイルパス</summary>
        public static string PersonalTemporaryFolder
        {
            get
            {
                // The random name is made on first read and then kept for the rest of the process,
                // so every GetTempDirectory call returns the same folder.
                if (_personalTemporaryFolder == null)
                {
                    // GetRandomFileName only produces a name; nothing is created on disk until
                    // GetTempDirectory calls CreateDirectory.
                    _personalTemporaryFolder = Path.GetRandomFileName();
                }

                return _personalTemporaryFolder;
            }
        }
        private static string _personalTemporaryFolder;



        #endregion

        #region 公開関数

        /// <summary>実行中のディレクトリのパスの取得</summary>
        /// <returns>実行方法により構成されるパス</returns>
        public static string GetAppPath()
        {
            //exe実行ならexe位置、dll実行ならdllの位置から取得する
            return Path.GetDirectoryName(GetAvailableAssembly().Location);
        }

        /// <summary>実行中ディレクトリ内に渡されたパスと結合したパスの取得</summary>
        /// <param name="paths">ファイルパスの構成要素</param>
        /// <returns>結合されたパス</returns>
        public static string GetAppFilePath(params string[] paths) =>
            Path.Combine(new[] { GetAppPath() }.Concat(paths).ToArray());

        /// <summary>構成ファイルのアプリケーション設定の取得</summary>
        /// <param name="key">取得する構成設定のキー</param>
        /// <returns>キーにより取得された設定</returns>
        public static string GetAppSetting(string key) => GetAppSettings()[key];

        /// <summary>構成ファイルのアプリケーション設定の取得</summary>
        /// <returns>取得された設定のコレクション</returns>
        public static IConfigurationSection GetAppSettings()
        {
            // The configuration is rebuilt on every call, so each GetAppSetting or
            // GetAppSettingPath call reads the file again. AddJsonFile without the optional flag
            // throws when appConfig.json is missing from the application directory.
            var config = new ConfigurationBuilder().
                    SetBasePath(GetAppPath()).
                    AddJsonFile("appConfig.json").
                    Build();

            // The configuration indexer returns null for a missing key, and Path.Combine in
            // GetAppSettingPath throws on that null.
            return config.GetSection("AppSettings");
        }

        /// <summary>実行中ディレクトリ内に構成ファイル記載の設定値と結合されたパスの取得</summary>
        /// <param name="key">取得する構成設定のキー</param>
        /// <returns>結合されたパス</returns>
        public static string GetAppSettingPath(string key) => Path.Combine(GetAppPath(), GetAppSetting(key));

        /// <summary>利用可能なアセンブリの取得</summary>
        /// <returns>利用可能なアセンブリ情報</returns>
        public static Assembly GetAvailableAssembly() =>
            //最初にプロジェクト実行ファイルのアセンブリ、取得できなければライブラリのアセンブリ
            GetEntryAssembly() ?? GetExecutingAssembly();

        /// <summary>現在のアセンブリの取得</summary>
        /// <returns>現在のアセンブリ情報</returns>
        public static Assembly GetExecutingAssembly() => Assembly.GetExecutingAssembly();

        /// <summary>プロジェクト実行ファイルのアセンブリ取得</summary>
        /// <returns>プロジェクト実行ファイルのアセンブリ情報</returns>
        public static Assembly GetEntryAssembly() => Assembly.GetEntryAssembly();

        /// <summary>アセンブリタイトルの取得</summary>
        /// <returns>アセンブリタイトル</returns>
        public static string GetAssemblyTitle() => GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? string.Empty;

        /// <summary>社名の取得</summary>
        /// <returns>社名</returns>
        public static string GetCompanyName() => "Example Corporation";

        /// <summary>製品名の取得</summary>
        /// <returns>製品名</returns>
        public static string GetProductName() => GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? string.Empty;

        /// <summary>アセンブリバージョンの取得</summary>
        /// <returns>アセンブリのバージョン情報</returns>
        public static string GetFileVersion() => GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version ?? string.Empty;

        /// <summary>代表アセンブリの著作権情報の取得</summary>
        /// <returns>代表アセンブリの著作権情報</returns>
        public static string GetCopyright() => GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty;

        /// <summary>アプリケーションドキュメントパスの取得</summary>
        /// <returns>アプリケーションドキュメントパス</returns>
        public static string GetAppDocumentPath()
        {
            // The path is the user's Personal folder, then the company folder, then the product
            // name from the assembly attribute. When the product attribute is absent, the path
            // ends in a trailing separator.
            var path = $@"{Environment.GetFolderPath(Environment.SpecialFolder.Personal)}\{GetCompanyName()}\{GetProductName()}";
            // CreateDirectory also creates any missing parent folders, so the first call creates
            // both levels.
            if (Directory.Exists(path) is false)
                Directory.CreateDirectory(path);

            return path;
        }

        /// <summary>引数パスをアプリケーション共通データパスの取得</summary>
        /// <returns>アプリケーション共通データパス</returns>
        public static string GetAppCommomDataPath()
        {
            // This folder sits under the company folder that GetAppLocalDataPath returns.
            // WebLicenseActivator keeps its user information file here.
            var path = $@"{Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)}\{GetCompanyName()}\Service Tool";
            if (Directory.Exists(path) is false)
                Directory.CreateDirectory(path);

            return path;
        }

        /// <summary>引数パスをアプリケーションローカルデータパスの取得</summary>
        /// <returns>アプリケーションローカルデータパス</returns>
        public static string GetAppLocalDataPath()
        {
            // This company folder is the parent of both the common data folder and the "temp"
            // root.
            var path = $@"{Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)}\{GetCompanyName()}";
            if (Directory.Exists(path) is false)
                Directory.CreateDirectory(path);

            return path;
        }

        /// <summary>テンポラリフォルダのパスを取得</summary>
        /// <returns>テンポラリフォルダのパス</returns>
        public static string GetTempDirectory()
        {
            // For example, the result is local data\company\temp\<cached random name>. Each
            // process gets its own subfolder, and sibling subfolders from other runs are left as
            // they are.
            var path = Path.Combine(GetAppLocalDataPath(), "temp", PersonalTemporaryFolder);
            if (Directory.Exists(path) is false)
                Directory.CreateDirectory(path);

            return path;
        }

        /// <summary>テンポラリフォルダのパスを削除</summary>
        public static void ClearTempDirectory()
        {
            // The folder is deleted unless the setting parses as false. A missing key or a text
            // such as "yes" fails TryParse and still deletes. GetTempDirectory recreates the
            // folder first, so the recursive Delete always finds a folder to remove.
            if (bool.TryParse(GetAppSetting("ExecuteClearTemporary"), out var bl) is false || bl)
                Directory.Delete(GetTempDirectory(), true);
        }

        #endregion

        /// <summary>
        /// Attribute.GetCustomAttribute returns null when the attribute is absent, and the public
        /// getters turn that null into an empty string.
        /// </summary>
        private static T GetCustomAttribute<T>() where T : Attribute =>
            (T)Attribute.GetCustomAttribute(GetAvailableAssembly(), typeof(T));
    }

    #endregion
}

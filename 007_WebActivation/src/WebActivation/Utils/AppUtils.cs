/*
 * Holds process-wide settings and builds the per-user folders and files that the activation code
 * reads and writes. SetInitializeSetting must run first. It fixes the application name, share
 * folder name and proxy file name. The path methods combine these under the local application data
 * folder and a fixed company folder. The path getters create missing directories as a side effect,
 * and the update-setup helpers clear the downloaded installer or delete it. The information
 * methods build software, OS and culture text for log headers from assembly metadata and the
 * Windows registry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Win32;
using System.Globalization;

namespace ServiceTool.WebActivation.Utils
{
    internal class AppUtils
    {
        static internal string SetupFileName { get; } = "setup.exe";
        static internal string ZipFileName { get; } = "update.zip";
        static internal string ApplicationName { get; private set; }
        static private string ShareFolderPath { get; set; }
        static private string ProxySettingFileName { get; set; }
        /// <summary>
        /// Created lazily on the first read through Parameter. GetFileVersion reads this backing
        /// field directly, so it sees no entries, and falls back to the attribute, until something
        /// has touched Parameter.
        /// </summary>
        static private Dictionary<string, string>? _parameter;
        static internal Dictionary<string, string> Parameter => _parameter ?? (_parameter = new Dictionary<string, string>());

        static internal void SetInitializeSetting(string appName, string? shareFolder, string? proxySettingFile)
        {
            // A null, empty or whitespace name throws, while the two other settings fall back to
            // defaults instead.
            ApplicationName = !string.IsNullOrWhiteSpace(appName) ? appName : throw new ArgumentException("アプリケーション名(appName)は必須です。");
            ShareFolderPath = string.IsNullOrWhiteSpace(shareFolder) ? "Service Tool" : shareFolder;
            ProxySettingFileName = string.IsNullOrWhiteSpace(proxySettingFile) ? "proxysetting.xml" : proxySettingFile;
        }
        /// <summary>
        /// Prefers the entry assembly, which can be null when unmanaged code hosts the runtime, and
        /// otherwise uses this library's own assembly.
        /// </summary>
        static internal Assembly GetAvailableAssembly() => GetEntryAssembly() ?? GetExecutingAssembly();
        static internal Assembly GetExecutingAssembly() => System.Reflection.Assembly.GetExecutingAssembly();
        static internal Assembly? GetEntryAssembly() => System.Reflection.Assembly.GetEntryAssembly();
        static internal string GetAssemblyTitle() => GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? string.Empty;
        /// <summary>
        /// Fixed folder name placed between local application data and the app or share folder in
        /// every local-data path.
        /// </summary>
        static internal string GetCompanyName() => "CALSANOR HVAC Service Tools";
        static internal string GetProductName() => GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? string.Empty;
        static internal string GetComputerName() => System.Environment.MachineName;
        static internal string GetFileVersion() => (_parameter?.TryGetValue("Fo2c3F!l3V32s!on", out var par) ?? false) && Version.TryParse(par, out _) ? par : GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version ?? string.Empty;
        /// <summary>
        /// Every call creates the folder if it is missing, so callers such as the logger can write
        /// into it without checking first.
        /// </summary>
        static internal string GetAppLocalDataPath()
        {
            //アプリケーション格納フォルダ　AppData/Companyフォルダ/ApplicationName
            var rootDirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), GetCompanyName(),(ApplicationName));
            TryCreateDirectory(rootDirPath);
            return rootDirPath;
        }
        static internal string GetShareAppLocalDataPath()
        {
            //アプリケーション格納フォルダ　AppData/Companyフォルダ/(Share)
            var rootDirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), GetCompanyName(), ShareFolderPath);
            TryCreateDirectory(rootDirPath);
            return rootDirPath;
        }
        static internal string GetProxySettingFilePath() => Path.Combine(GetShareAppLocalDataPath(), ProxySettingFileName);
        /// <summary>
        /// Unlike the two getters below, this creates nothing, so ClearAppUpdateSetup can test
        /// whether the folder exists without recreating it.
        /// </summary>
        static internal string GetAppUpdateSetupFolderPath() => Path.Combine(GetAppLocalDataPath(), "temp", "Setup");
        static internal string GetAppUpdateSetupPath()
        {
            var path = GetAppUpdateSetupFolderPath();
            TryCreateDirectory(path);
            return Path.Combine(path, SetupFileName);
        }
        static internal string GetAppUpdateZipPath()
        {
            var path = GetAppUpdateSetupFolderPath();
            TryCreateDirectory(path);
            return Path.Combine(path, ZipFileName);
        }
        static internal void ClearAppUpdateSetup()
        {
            // Removes the whole temp/Setup folder, both setup.exe and update.zip; failures are
            // logged and swallowed.
            try {
                if (Directory.Exists(GetAppUpdateSetupFolderPath())) {
                    Directory.Delete(GetAppUpdateSetupFolderPath(), true);
                }
            }
            catch (Exception ex) {
                Tracer.Write(ex);
            }
        }
        static internal void TryRemoveSetup()
        {
            // Returns at once and works in the background: up to four attempts 500 ms apart, the
            // first after 500 ms. It stops at the first delete that does not throw, which gives a
            // still-locked installer further chances to be removed.
            Task.Run(() =>
                {
                    for (int i = 0; i < 4; i++) {
                        Task.Delay(500).Wait();
                        try { File.Delete(GetAppUpdateSetupPath()); } catch (Exception ex) { Tracer.Write(ex); continue; }
                        break;
                    }
                }
            );
        }
        /// <summary>
        /// Returns the new DirectoryInfo, or null when the folder already existed; callers here
        /// only rely on the folder existing afterwards.
        /// </summary>
        static internal DirectoryInfo? TryCreateDirectory(string path) => Directory.Exists(path) ? null : Directory.CreateDirectory(path);
        static internal string GetInfomationSoftware()
        {
            try {
                var asm = GetExecutingAssembly();
                return $"ST Ver.{asm?.GetName()?.Version} [Assembly: {asm?.GetName()?.Name}]";
            }
            catch (Exception) {
                return $"ST Unknown";
            }
        }
        static internal string GetInfomationOS()
        {
            try {
                return $"{OsInformation()} [{CultureInfo.CurrentCulture} / UI:{CultureInfo.CurrentUICulture}]";
            }
            catch (Exception) {
                return $"Unknown";
            }
        }
        static internal string OsInformation()
        {
            try {
                var registlookupdir = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion";
                // Produces, for example, "Windows 10 Pro(22H2) Ver.10.0.19045.3803". The
                // DisplayVersion part appears only when it is non-blank, and missing values read
                // as empty text.
                return GetRegistryValue(registlookupdir, "ProductName") + (string.IsNullOrWhiteSpace(GetRegistryValue(registlookupdir, "DisplayVersion")) ? string.Empty : "(" + GetRegistryValue(registlookupdir, "DisplayVersion")  + ")")
                                       + " Ver." + GetRegistryValue(registlookupdir, "CurrentMajorVersionNumber")
                                       + "." + GetRegistryValue(registlookupdir, "CurrentMinorVersionNumber")
                                       + "." + GetRegistryValue(registlookupdir, "CurrentBuildNumber")
                                       + "." + GetRegistryValue(registlookupdir, "UBR");
            }
            catch (Exception) {
                // Any registry failure falls back to the text of Environment.OSVersion.
                return $"{Environment.OSVersion}";
            }
        }
        static private T? GetCustomAttribute<T>() where T : System.Attribute => (T?)Attribute.GetCustomAttribute(GetAvailableAssembly(), typeof(T));
        static private string GetRegistryValue(string keyname, string valuename)
        {
            // Registry.GetValue gives null for a missing key and the supplied default for a
            // missing value, so both become an empty string.
            return Registry.GetValue(keyname, valuename, "")?.ToString() ?? string.Empty;
        }
    }

    public class OpenAppUtils
    {
        /// <summary>
        /// Public access for other assemblies to the OS text that the internal helper builds.
        /// </summary>
        static public string GetOsInformations() => AppUtils.OsInformation();
    }
}

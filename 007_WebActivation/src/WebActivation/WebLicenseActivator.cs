/*
 * Keeps a static licence and update state for the application, backed by an encrypted
 * user-information file in the shared local-data folder and by a web controller. Initialize must
 * run first. It configures AppUtils, removes any leftover installer, creates or reads the user
 * file, creates the controller and loads its proxy, and derives the approval flags and expiry from
 * the file. GetLogin and GetUpdate refine that state from server answers, writing status changes
 * back to the file and update history through UpdateListItemManager. GetUpdateFileResponse and
 * BeginUpdate download and launch the installer. ComboBoxItemProvider builds localized picker
 * items, and Tracer logs exceptions to trace output and a daily file.
 */
using ServiceTool.WebActivation.Extensions;
using ServiceTool.WebActivation.Manager;
using ServiceTool.WebActivation.Models;
using ServiceTool.WebActivation.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace ServiceTool.WebActivation
{
    public static class WebLicenseActivator
    {
        /// <summary>
        /// Null until Initialize, so every member that reaches Controller needs Initialize to have
        /// run.
        /// </summary>
        static private WebActivationController Controller { get; set; }
        static private string AppUpdateSetupPath => AppUtils.GetAppUpdateSetupPath();
        static public FileListItem UpdateSetupInfo { get; private set; } = new FileListItem();
        static public bool IsLogin { get; private set; }
        static public bool Approved { get; private set; }
        static public bool ApprovedAppRegion { get; private set; }
        static public bool Refused { get; private set; }
        /// <summary>
        /// False after a refusal. Otherwise it is true when the online login, approval and region
        /// checks all hold, or while the stored file still yields remaining days, such as a failed
        /// login with 10 trial days left.
        /// </summary>
        static public bool CanUsage => (!Refused) && (IsLogin && Approved && ApprovedAppRegion || HasRemainDay);
        static public DateTime Expirationdate { get; private set; }
        /// <summary>
        /// The date is appended only when one was parsed (not MinValue) and the app region is
        /// approved; otherwise the resource label ends with a single space.
        /// </summary>
        static public string ExpirationdateMessage => $"{Properties.Resources.ResourceManager.GetString("SplashWindow_Expirationdate")}" + ((Expirationdate.Date != DateTime.MinValue.Date && ApprovedAppRegion) ? $" {Expirationdate:yyyy/MM/dd}" : $" ");
        static public bool IsNetworkAvailable => NetworkInterface.GetIsNetworkAvailable();
        /// <summary>
        /// A fixed file name in the shared folder, so apps configured with the same share folder
        /// read and write one user record.
        /// </summary>
        static public string UserInforFilePath => Path.Combine(AppUtils.GetShareAppLocalDataPath(), "User_Information.bin");
        static public string ApplicationName => AppUtils.ApplicationName;
        static private string MachineKey => Controller.GetMachineKey();
        static public ProxySetting ProxySetting => Controller.ProxySetting;
        static public int RemainDays
        {
            get
            {
                // The file is decrypted again on every get. Any failure, including a throw from
                // decryption, yields 0, so the initial -1 is never returned.
                int rDays = -1;
                try {
                    var userInfo = GetUserInformation();

                    // A check date before the creation day, meaning today and the last start both
                    // fall before the file was created, counts as no days left, as does a refusal.
                    if ((LoginCheckDate< userInfo.Created.Date) || userInfo.IsRefused) {
                        rDays = 0;
                    }
                    //承認済みの場合
                    else if (userInfo.IsApproved) {
                        // Approved users count only licence days, and only when the app region
                        // lists this application.
                        rDays = (userInfo.HasRemainDay && userInfo.AppRegion.HasApplicationName()) ? userInfo.RemainDays : 0;
                    }
                    //承認待ちの場合
                    else if (userInfo.IsWatingForApproval) {
                        //ライセンス承認済み
                        if (userInfo.AppRegion.HasApplicationName()) {
                            rDays = (userInfo.HasRemainDay) ? userInfo.RemainDays : 0;
                        }
                        //ライセンス承認待ち、トライアル中
                        else {
                            rDays = (userInfo.HasTrialDay) ? userInfo.TrialDays : 0;
                        }
                    }
                    //承認待ち以前
                    else {
                        // Before any approval request, only trial days count.
                        rDays = (userInfo.HasTrialDay) ? userInfo.TrialDays : 0;
                    }
                }
                catch (Exception ex) {
                    Tracer.TraceWrite(ex);
                    rDays = 0;
                }

                return rDays;
            }
        }
        /// <summary>
        /// Also true for every unapproved or failed case, because RemainDays then returns 0.
        /// </summary>
        static public bool IsApproachingExpirationDate => RemainDays <= 30;
        static public bool HasRemainDay => RemainDays > 0;
        /// <summary>
        /// Registration stays open while the user is unapproved, has no region for this app, or is
        /// within 30 days of expiry.
        /// </summary>
        static public bool CanUserRegistration => ((!Approved) || (!ApprovedAppRegion) || IsApproachingExpirationDate);
        static public bool CanDirectUserInformation { get; private set; }
        /// <summary>
        /// Unlike user registration, sending is barred after a refusal, and a missing app region
        /// alone does not allow it.
        /// </summary>
        static public bool CanSendRegistration => ((!Approved) || (IsApproachingExpirationDate)) && (!Refused);
        static public bool EnabledUserInformation => Approved && ApprovedAppRegion;
        static public ApprovalMessageStatus ApprovalMessageState
        {
            get
            {
                // Approved with a region splits on the 30-day threshold, and approved without a
                // region needs an application. Everything else, refused users included, reports
                // the trial period.
                if (Approved && ApprovedAppRegion && (!IsApproachingExpirationDate)) {
                    return ApprovalMessageStatus.Approved;
                }
                else if (Approved && ApprovedAppRegion && IsApproachingExpirationDate) {
                    return ApprovalMessageStatus.ApproachingExpirationDate;
                }
                else if (Approved && !ApprovedAppRegion) {
                    return ApprovalMessageStatus.NeedApplication;
                }
                else {
                    return ApprovalMessageStatus.TrialPeriod;
                }
            }
        }
        /// <summary>
        /// Only an installer downloaded in this process counts. Initialize deletes any older file,
        /// and the flag starts false until GetUpdateFileResponse runs.
        /// </summary>
        static public bool HasNewSetup => File.Exists(AppUpdateSetupPath) && IsExecuteSetupDownload;

        static private bool IsExecuteSetupDownload { get; set; } = false;
        /// <summary>
        /// Initialize raises this to the last recorded start day when that is later than today. The
        /// login expiry check then compares against the later of the two.
        /// </summary>
        static private DateTime LoginCheckDate { get; set; } = DateTime.Today;

        static public void Initialize(string appName, string? shareFolder = null, string? proxySettingFile = null)
        {
            AppUtils.SetInitializeSetting(appName, shareFolder, proxySettingFile);
            // Done before reading the user file, so a setup file from an earlier run can never
            // satisfy HasNewSetup.
            AppUtils.ClearAppUpdateSetup();

            WebUserInformation? userInfo;
            if (!File.Exists(UserInforFilePath)) {
                // First run: the fresh record takes GetFileVersion, so a version override must be
                // passed through SetParameter before Initialize to be stored.
                userInfo = new WebUserInformation() { AssemblyTitle = AppUtils.GetAssemblyTitle(), AssemblyVersion = AppUtils.GetFileVersion(), Created = DateTime.Now };
                WebUserInformation.Encryption(UserInforFilePath, userInfo);
            }
            else {
                userInfo = GetUserInformation(false);
            }

            // The controller is created once per process. A second Initialize keeps the first
            // controller's user information, but still refreshes the proxy and the flags below.
            if (Controller is null) {
                Controller = new WebActivationController();
                Controller.Initialize(userInfo);
            }

            var proxyManager = new ProxySettingManager();
            Controller.ProxySetting = proxyManager.Read();

            //起動日を更新
            if (userInfo.Updated < DateTime.Now) {
                // The start time is written back on most starts. A clock set earlier than the
                // stored stamp leaves Updated unchanged.
                userInfo.Updated = DateTime.Now;
                WebUserInformation.Encryption(UserInforFilePath, userInfo);
            }

            var isExpirationdateParse = DateTime.TryParse(userInfo.ExpirationDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date);
            // Stays DateTime.MinValue when parsing fails, which ExpirationdateMessage treats as no
            // date.
            Expirationdate = date;
            // An expiry one day before the recorded start day gives false even when the stored
            // status is approved.
            Approved = (userInfo.IsApproved && isExpirationdateParse && date >= userInfo.Updated.Date);
            ApprovedAppRegion = userInfo.AppRegion.HasApplicationName();
            Refused = userInfo.IsRefused;
            CanDirectUserInformation = userInfo.HasRegistrationID;
            // The later of the recorded start day and today; because Updated was just set to now
            // unless the clock went back, this is usually today.
            LoginCheckDate = (userInfo.Updated.Date > DateTime.Today) ? userInfo.Updated.Date : DateTime.Today;
        }
        static public Task<bool> GetLogin()
        {
            // Reading answer.Result in the continuation rethrows a failed login, so the returned
            // task faults with an AggregateException.
            return Controller.LoginAsync().ContinueWith((answer) => {
                var isExpirationdateParse = DateTime.TryParse(answer.Result.expirationdate, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date);
                // The server expiry must parse and fall on or after LoginCheckDate; a success
                // without authority or approval leaves IsLogin false.
                IsLogin = answer.Result.IsSuccess && answer.Result.HasAnyAuthority && answer.Result.IsApproved && (isExpirationdateParse && date >= LoginCheckDate);
                Approved = answer.Result.IsApproved;
                Refused = answer.Result.IsRefused;
                if (IsLogin) {
                    Expirationdate = date;
                    // Update entries are stored newest first by release date. An unparsable date
                    // becomes DateTime.MinValue and sorts last.
                    UpdateListItemManager.Write(answer.Result.UpdateInfos.OrderByDescending(c => 
                    { 
                        DateTime.TryParse(c.releasedt, CultureInfo.InvariantCulture, DateTimeStyles.None, out var rtn);
                        return rtn;
                    }).ToArray());
                }

                //承認済みの場合
                if (answer.Result.IsApproved) {
                    // The file is rewritten only when the controller's copy is not approved, or
                    // its expiry or region does not match the answer under IsKeyword.
                    if (!Controller.UserInfo.IsApproved || !Controller.UserInfo.ExpirationDate.IsKeyword(answer.Result.expirationdate) || !Controller.UserInfo.AppRegion.IsKeyword(answer.Result.appregion)) {
                        UpdateUserStatus(ApprovalStatus.Approved, answer.Result.expirationdate, answer.Result.appregion);
                    }
                    // Replaces the region approval read from the file in Initialize with the
                    // server's region.
                    ApprovedAppRegion = answer.Result.appregion.HasApplicationName();
                }
                //否決の場合
                else if (answer.Result.IsRefused) {
                    if (!Controller.UserInfo.IsRefused) {
                        // A refusal stores the server expiry and, through the default argument, an
                        // empty app region.
                        UpdateUserStatus(ApprovalStatus.Refused, answer.Result.expirationdate);
                    }
                }
                //承認待ちの場合
                else if (answer.Result.IsWatingForApproval) {
                    if (!Controller.UserInfo.IsWatingForApproval) {
                        // Marks the status as waiting but keeps the locally stored app region.
                        UpdateUserStatus(ApprovalStatus.WatingForApproval, answer.Result.expirationdate, Controller.UserInfo.AppRegion);
                    }
                    //ライセンス承認中、アプリ機能使用可能
                    if (Controller.UserInfo.AppRegion.HasApplicationName() && Controller.UserInfo.HasRemainDay) {
                        //トライアル機能有効
                        Approved = true;
                        // This branch overrides the failed login condition above when a region for
                        // this app and licence days are both stored.
                        ApprovedAppRegion = true;
                        IsLogin = true;        // 承認待ち中アプリ利用する場合本機能を行う
                    }
                }

                // Every branch ends here, so the caller sees IsLogin as possibly raised by the
                // waiting branch.
                return IsLogin;
            });
        }
        static public Task<bool> GetUpdate()
        {
            return Controller.GetUpdatedInformationAsync().ContinueWith((answer) => {
                // CanUsage is evaluated after the server answers, from the state that Initialize
                // and GetLogin left.
                if (CanUsage is false) {
                    return false;
                }

                // The Version constructor throws on a string that is not a version, such as an
                // empty file version, and that faults the returned task.
                var appliVersion = new Version(AppUtils.GetFileVersion());
                var isExpirationdateParse = DateTime.TryParse(answer.Result.expirationdate, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date);
                if (answer.Result.IsSuccess && isExpirationdateParse  && date >= DateTime.Today && answer.Result.applications.Any(x => Version.TryParse(x.version, out var xVersion) && appliVersion.CompareTo(xVersion) < 0 )) {
                    UpdateSetupInfo = answer.Result.applications.Aggregate((c, n) => (Version.TryParse(c.version, out var cVersion) && Version.TryParse(n.version, out var nVersion) && cVersion.CompareTo(nVersion) > 0) ? c : n);
                    return true;
                }
                return false;
            });
        }
        static public async Task<HttpResponseMessage> GetUpdateFileResponse()
        {
            // The old download is removed and the flag is set before the request, which lets
            // HasNewSetup accept the new file once it is written to the setup path.
            AppUtils.ClearAppUpdateSetup();
            IsExecuteSetupDownload = true;

            return await Controller.GetDownloadAsync(UpdateSetupInfo.path, UpdateSetupInfo.fileid);
        }
        static public Task<bool> UserRegistration(WebUserInformation userInfo)
        {
            // The controller's user information is replaced before the request is sent.
            Controller.Initialize(userInfo);
            return Controller.NewUserRequestAsync().ContinueWith((answer) =>
            {
                if (answer.Result.IsSuccess) {
                    // On success, the server's registration id is added and the whole record is
                    // encrypted to the user file.
                    userInfo.RegistrationID = answer.Result.registrationid;
                    WebUserInformation.Encryption(UserInforFilePath, userInfo);
                    CanDirectUserInformation = userInfo.HasRegistrationID;
                    return true;
                }
                else {
                    // A failed answer faults the returned task with an AggregateException that
                    // carries the server's message.
                    throw new AggregateException(answer.Result.message);
                }
            });
        }
        static public void SaveProxySetting(ProxySetting proxy)
        {
            if (proxy is null) {
                throw new ArgumentNullException($"{nameof(proxy)}");
            }

            var proxyManager = new ProxySettingManager();
            // The setting is saved first and then applied to the controller, so later requests use
            // it and Initialize reads it back on the next start.
            proxyManager.Write(proxy);

            Controller.ProxySetting = proxy;
        }
        static public string GetUpdateInformationsText(bool isJapanese = false)
        {
            // Entries are joined by one blank line after their trailing newlines are removed, so
            // "a\n" and "b" give "a\n\nb".
            return string.Join("\n\n", UpdateListItemManager.Read().Select(x => isJapanese ? x.helpcontents : x.contents).Select(str => str.TrimEnd('\n')));
        }
        static public IEnumerable<UpdateDetailContent> GetUpdateInformations(bool isJapanese = false)
        {
            return UpdateListItemManager.Read().SelectMany(x => isJapanese ? x.DetailHelpContents : x.DetailContents).ToArray();
        }
        static public void RollbackUpdateHistory(string? targetVersion = null)
        {
            // A null or unparsable target falls back to the application's file version.
            if (!Version.TryParse(targetVersion, out var version)) { version = new Version(AppUtils.GetFileVersion()); }

            UpdateListItemManager.RollbackUpdateList(version);
        }
        static public void UpdateUserStatus(ApprovalStatus datastatusflg, string expirationDate, string appRegion = "")
        {
            // Read-modify-write of the user file: only the status, expiry and region change. The
            // default empty region clears a stored one.
            var userInfo = GetUserInformation(false);
            userInfo.Status = datastatusflg.ToString();
            userInfo.ExpirationDate = expirationDate;
            userInfo.AppRegion = appRegion;

            WebUserInformation.Encryption(UserInforFilePath, userInfo);
        }
        static public WebUserInformation GetUserInformation(bool throwException = true)
        {
            return WebUserInformation.Decryption(UserInforFilePath, throwException);
        }
        static public WebUserInformation RegistCommonUserImformation(WebUserInformation webUser, string legacyUserInfoPath)
        {
            // Approved users get a fresh creation time, which also changes the object that was
            // passed in.
            webUser.Created = (webUser.IsApproved) ? DateTime.Now : webUser.Created;

            // MachineKey comes from the controller, so Initialize must have run. City records only
            // whether a file exists at legacyUserInfoPath, as one of two marker strings.
            return new WebUserInformation() {
                City = File.Exists(legacyUserInfoPath) ? "○" : "-",
                AssemblyTitle = webUser?.AssemblyTitle ?? AppUtils.GetAssemblyTitle(),
                AssemblyVersion = webUser ?.AssemblyVersion ?? AppUtils.GetFileVersion(),
                County = "-",
                PostCode = "-",
                RegistrationID = webUser?.RegistrationID,
                Add3 = webUser?.Add3,
                Status = webUser?.Status,
                Authority = webUser?.Authority,
                Password = webUser?.Password,
                MachineKey = MachineKey,
                Created = webUser?.Created ?? DateTime.Now,
                Updated = webUser?.Updated ?? DateTime.Now,
                ExpirationDate = webUser?.ExpirationDate,
                AppRegion = webUser?.AppRegion,
            };
        }
        static public void BeginUpdate()
        {
            try {
                // The installer is launched elevated through the shell only after a download in
                // this process. A Win32Exception, which is raised when the elevation prompt is
                // declined, is ignored, while other errors are logged and rethrown.
                if (HasNewSetup) {
                    var process = new Process() {
                        StartInfo = { FileName = AppUpdateSetupPath, Verb = "RunAs", UseShellExecute = true }
                    };
                    process.Start();
                }
            }
            catch (System.ComponentModel.Win32Exception) {
                //キャンセルされた場合
            }
            catch (Exception ex) {
                Tracer.Write(ex);
                throw;
            }
        }
        static public void SetParameter(string key, string value)
        {
            // The first value for a key wins, and later calls with the same key neither overwrite
            // it nor throw.
            if (AppUtils.Parameter.ContainsKey(key)) {
                return;
            }
            AppUtils.Parameter.Add(key, value);
        }
        static private bool HasApplicationName(this string x)
        {
            if (x is null) { return false; }

            // The region is read as a comma-separated list with empty items dropped, and each item
            // is matched against ApplicationName by IsKeyword. For example, "A,,B" checks A and B,
            // and a null region gives false.
            return x.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Any(y => y.IsKeyword(ApplicationName));
        }
    }

    public static class ComboBoxItemProvider
    {
        static public KeyValuePair<string, string>[] RegionComboItems()
        {
            // Each key is the enum member name and each value is the localized text from
            // EnumItem_Region_<member>.
            return CreateComboItems<Region>().Select(x => new KeyValuePair<string, string>($"{x.Key}", x.Value)).ToArray();
        }

        static public KeyValuePair<string, string>[] CountryComboItems()
        {
            var myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            var resouces = myAssembly.GetManifestResourceNames();
            // Reads the first manifest resource of this assembly as a .resources file. With no
            // manifest resources, FirstOrDefault gives null and GetManifestResourceStream throws.
            using var stream = myAssembly.GetManifestResourceStream(resouces.FirstOrDefault());
            using var reader = new System.Resources.ResourceReader(stream);
            var items = reader.GetEnumerator();
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            while (items.MoveNext()) {
                // Each matching entry's value serves as both key and display text, and the list is
                // sorted by that text.
                if ($"{items.Key}".IsKeyStart("Country_")) {
                    var str = $"{items.Value}";
                    pairs.Add(new KeyValuePair<string, string>(str, str));
                }
            }

            return pairs.OrderBy(x => x.Key).ToArray();
        }

        static private IEnumerable<KeyValuePair<T, string>> CreateComboItems<T>(string KeyBase = "EnumItem") where T : Enum
        {
            var enumType = typeof(T);
            // A missing resource gives a null display text rather than an exception.
            return Enum.GetValues(enumType).OfType<T>().Select(x => new KeyValuePair<T, string>(x, Properties.Resources.ResourceManager.GetString($"{KeyBase}_{enumType.Name}_{x}")));
        }
    }

    static internal class Tracer
    {
        static public void Write(Exception ex)
        {
            // Aggregates are unwrapped, so each inner exception is logged as its own entry.
            if (ex is AggregateException exs) { TraceAggregateException(exs); return; }
            TraceWrite(ex);
        }

        static public void TraceWrite(Exception? ex)
        {
            if (ex is null) {
                return;
            }

            // Each entry goes to trace output and is appended to a per-day file, named by product
            // name and date, in the app's log folder.
            var sb = new System.Text.StringBuilder();
            sb.AppendFormat("[{0}]\r\n", DateTime.Now);
            sb.AppendFormat("(Software)  {0}\r\n", AppUtils.GetInfomationSoftware());
            sb.AppendFormat("(OS)        {0}\r\n", AppUtils.GetInfomationOS());
            // Hash code of the Source string; the number is empty when Source is null.
            sb.AppendFormat("(HashCode)  0x{0:X}\r\n", ex.Source?.GetHashCode());
            sb.AppendFormat("(Source)    {0}\r\n", ex.Source);
            sb.AppendFormat("(Name)      {0}\r\n", ex.TargetSite?.Name);
            sb.AppendFormat("(Exception) {0}\r\n", ex.Message);
            sb.AppendFormat("(StackTrace)\r\n{0}\r\n", ex.StackTrace);
            System.Diagnostics.Trace.WriteLine(sb.ToString());

            // Any failure while writing the file goes only to trace output, so logging from a
            // catch block does not throw from this step.
            try {
                var rootDirPath = Path.Combine(AppUtils.GetAppLocalDataPath(), "log");
                AppUtils.TryCreateDirectory(rootDirPath);
                using var sw = new StreamWriter(Path.Combine(rootDirPath, $"{AppUtils.GetProductName()}_{DateTime.Now:yyyy-MM-dd}.log"), true);
                sw.Write(sb.ToString());
                sw.Close();
            }
            catch (Exception ue) {
                System.Diagnostics.Trace.WriteLine(ue.Message);
            }

            // Inner exceptions are logged after the outer one, each with a full header of its own.
            if (ex.InnerException is Exception e) {
                Write(e);
            }
        }
        static public void TraceAggregateException(AggregateException ex)
        {
            if (ex.InnerException is Exception e) {
                Write(e);
            }
            else if (ex.InnerExceptions is not null && ex.InnerExceptions.Count is not 0) {
                foreach (var s in ex.InnerExceptions) { Write(s); }
            }
        }
    }
}

/*
 * Keeps process-wide license state in a static class: trial or approved days left, the approved,
 * refused and removed flags, login status and the latest update file. RemainDays reads or creates
 * the encrypted user information file, moves its Updated time forward, and derives the flags and
 * the days left from it. GetLogin and GetUpdate call the server through a shared
 * WebActivationController and store what comes back. Controller must exist before any member other
 * than RemainDays is used, and ProductName must be set before RemainDays is read.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using ServiceToolUart.Common;
using ServiceToolUart.Common.Utils;
using ServiceToolUart.Extensions;
using ServiceToolUart.Manager;
using ServiceToolUart.Models;

namespace ServiceToolUart.Controllers
{
    public static class WebLicenseActivator
    {
        /// <summary>
        /// These flags are shared by the whole process and change only in RemainDays, GetLogin and
        /// UserRegistration's helpers.
        /// </summary>
        public static bool IsLogin { get; private set; }
        public static bool Approved { get; private set; }
        public static bool Refused { get; private set; }
        public static bool Removed { get; private set; }
        public static DateTime Expirationdate { get; private set; }
        /// <summary>
        /// Reading this path creates the common data folder when it is missing.
        /// </summary>
        public static string UserInforFilePath => Path.Combine(AppUtils.GetAppCommomDataPath(), _userInforFileName);
        private const string _userInforFileName = "Information.bin";
        /// <summary>
        /// Both this property and ProxySetting throw when Controller is still null.
        /// </summary>
        public static string MachineKey => Controller.GetMachineKey();
        public static ProxySetting ProxySetting => Controller.ProxySetting;
        public static WebActivationController Controller { get; set; } = null;

        /// <summary>
        /// ProductName is matched against the comma-separated AssemblyTitle of the stored user
        /// information.
        /// </summary>
        public static string ProductName { get; set; } // これで製品を識別し種別を行なうことにする

        public static int RemainDays
        {
            get
            {
                // Reading RemainDays has side effects: it may create or rewrite the file and it
                // resets the static flags. Any exception is traced and gives 0.
                try
                {
                    WebUserInformation userInfo = new WebUserInformation();

                    // The first read writes a new record with Created set to now, so the 30-day
                    // trial counts from that moment.
                    if (File.Exists(UserInforFilePath) is false)
                    {
                        userInfo = new WebUserInformation()
                        {
                            AssemblyTitle = ProductName,
                            AssemblyVersion = AppUtils.GetFileVersion(),
                            Created = DateTime.Now,
                        };
                        WebUserInformation.Encryption(UserInforFilePath, userInfo);
                    }
                    else
                    {
                        userInfo = WebUserInformation.Decryption(UserInforFilePath, openReadOnly: true);
                    }

                    // A new controller gets the file's user information only when no controller
                    // exists. A controller made earlier by Initialize keeps its own UserInfo.
                    if (Controller == null)
                    {
                        Controller = new WebActivationController();
                        Controller.Initialize(userInfo);
                    }

                    // メモリー上リアルタイム利用の確認
                    if (userInfo.Updated < DateTime.Now)
                    {
                        // Updated moves forward to now on each read. A stored Updated that is
                        // later than the current clock is left as it is.
                        userInfo.Updated = DateTime.Now;
                        WebUserInformation.Encryption(UserInforFilePath, userInfo);
                    }

                    // transferStatus 更新
                    DateTime dt;
                    // An unparseable expiration leaves dt at DateTime.MinValue, which keeps
                    // Approved false.
                    bool flg1 = DateTime.TryParse(userInfo.ExpirationDate, out dt);
                    Expirationdate = dt;
                    // Approved requires the approved flag, a parsed expiration date, and that date
                    // not being earlier than Updated.
                    Approved = (userInfo.IsApproved && flg1) && (dt >= userInfo.Updated) ? true : false;
                    Refused = userInfo.IsRefused;
                    Removed = userInfo.IsRemoved;
                    Status = userInfo.Status;

                    // The result is 0 when the clock is earlier than Created or when the record is
                    // refused or removed.
                    if (DateTime.Now < userInfo.Created || userInfo.IsRefused || userInfo.IsRemoved)
                        return 0;

                    // UpdateUserStatus stores the server's appregion in AssemblyTitle, so approval
                    // counts only for products listed there.
                    if (userInfo.IsApproved && userInfo.AssemblyTitle.Split(',').Contains(ProductName))
                    {
                        // TimeSpan.Days truncates. An expiration 45 days and 6 hours after Updated
                        // gives 45.
                        int num = (dt - userInfo.Updated).Days;
                        return num < 0 ? 0 : num;
                    }
                    else
                    {
                        // For example, Created on day 0 and Updated on day 10 give (−10)+30 = 20.
                        // After day 30 the negative value is clamped to 0.
                        int num = (userInfo.Created - userInfo.Updated).Days + 30;
                        return num < 0 ? 0 : num;
                    }
                }
                catch (Exception ex)
                {
                    Tracer.TraceWrite(ex);
                    return 0;
                }
            }
        }
        public static string Status { get; private set; }


        public static UpdateListItem UpdateItem { get; private set; } = new UpdateListItem();
        public static UpdateListItem[] UpdateList { get; private set; } = new UpdateListItem[0];
        public static FileListItem FileItem { get; private set; } = new FileListItem();

        #region 公開関数

        /// <summary>
        /// Initialize loads the saved proxy into the controller but does not set UserInfo.
        /// </summary>
        public static void Initialize()
        {
            if (Controller == null)
                Controller = new WebActivationController();

            ProxySettingManager proxySettingManager = new ProxySettingManager();

            ProxySetting proxy = proxySettingManager.Read();
            Controller.ProxySetting = proxy;
        }

        public static Task<bool> GetLogin()
        {
            // When the request faulted, answer.Result rethrows the failure wrapped in an
            // AggregateException, and the returned task faults.
            return Controller.LoginAsync().ContinueWith(answer =>
            {
                bool dtFlg = DateTime.TryParse(answer.Result.expirationdate, out DateTime dt);

                // Status 1 with authority 0 forces false. Otherwise, login needs status 1, the
                // Approved data flag and an expiration of today or later.
                IsLogin = answer.Result.status == 1 && answer.Result.authority == 0 ? false
                    : (answer.Result.status == 1 && answer.Result.datastatusflg == (int)Datastatusflg.Approved) && dtFlg && dt >= DateTime.Today ? true : false;

                if (IsLogin)
                {
                    // Expirationdate is refreshed only when the answer lists at least one update.
                    if (answer.Result.UpdateInfos.Count > 0) // バージョンアップ情報があれば
                    {
                        Expirationdate = dt;
                        UpdateItem = answer.Result.UpdateInfos.Aggregate((c, n) =>
                            DateTime.TryParse(c.releasedt, out DateTime cdate) && DateTime.TryParse(n.releasedt, out DateTime ndate) && cdate.CompareTo(ndate) < 0 ? c : n);
                    }
                    // バージョンアップ情報取得時 UpdateInfoを保存
                    UpdateListItemManager.Write(
                        answer.Result.UpdateInfos
                            .OrderBy(c =>
                            {
                                DateTime.TryParse(c.releasedt, out DateTime cdate);
                                return cdate;
                            }).ToArray()
                    );
                }

                // Approval and refusal are handled even when the login is not accepted. The file
                // is rewritten only when the stored state differs.
                if (answer.Result.datastatusflg == (int)Datastatusflg.Approved)
                {
                    if (Controller.UserInfo.IsApproved is false || Controller.UserInfo.ExpirationDate.IsKeyword(answer.Result.expirationdate) is false)
                        UpdateUserStatus(Datastatusflg.Approved, answer.Result.expirationdate, answer.Result.appregion);
                    Approved = true;
                }
                else if (answer.Result.datastatusflg == (int)Datastatusflg.Refused)
                {
                    if (Controller.UserInfo.IsRefused is false)
                        UpdateUserStatus(Datastatusflg.Refused, answer.Result.expirationdate, answer.Result.appregion);
                    Refused = true;
                }

                return IsLogin;
            });
        }

        public static Task<bool> GetUpdate()
        {
            // A missing file version gives an empty string, and that empty string makes the
            // Version constructor throw before any request is sent.
            Version appliVersion = new Version(AppUtils.GetFileVersion());

            return Controller.GetUpdatedInformationAsync().ContinueWith(answer =>
            {
                bool dtFlg = DateTime.TryParse(answer.Result.expirationdate, out DateTime dt);

                // An update counts only when some listed version parses and is strictly higher
                // than the running version.
                if(answer.Result.status == 1 && dtFlg && dt >= DateTime.Today
                    && answer.Result.applications.Any(x => Version.TryParse(x.version, out Version v) && appliVersion.CompareTo(v) < 0))
                {
                    // Each comparison keeps the higher of the two versions, so 1.2, 1.5 and 1.3
                    // leave 1.5. When either version fails to parse, the later item is kept.
                    FileItem = answer.Result.applications.Aggregate((c, n) =>
                        Version.TryParse(c.version, out Version cversion) && Version.TryParse(n.version, out Version nversion) && cversion.CompareTo(nversion) > 0 ? c : n);
                    return true;
                }
                return false;
            });
        }


        public static async Task<HttpResponseMessage> GetUpdateFileResponse()
        {
            // The download uses FileItem from the last successful GetUpdate, or the default item
            // when none has succeeded.
            return await Controller.GetDownloadAsync(FileItem.path, FileItem.fileid);
        }

        public static Task<bool> UserRegistration(WebUserInformation userInfo)
        {
            // The controller's UserInfo is replaced before the request, so the registration sends
            // this record.
            Controller.Initialize(userInfo);
            return Controller.NewUserRequestAsync().ContinueWith(answer =>
            {

                // On success, the server's registration ID is stored and the full record is
                // written. A faulted or canceled task makes answer.Result on the throw line
                // rethrow instead.
                if (answer.Status != TaskStatus.Canceled && answer.Status != TaskStatus.Faulted && answer.Result.status == 1)
                {
                    userInfo.RegistrationID = answer.Result.registrationid;
                    WebUserInformation.Encryption(UserInforFilePath, userInfo);

                    return true;
                }
                throw new AggregateException(answer.Result.message);
            });
        }

        public static void SaveProxySetting(ProxySetting proxy)
        {
            // The setting is saved to disk first and then applied, so the next request uses it.
            // Controller must already exist.
            if (proxy == null)
                throw new ArgumentNullException(nameof(proxy));

            ProxySettingManager proxySettingManager = new ProxySettingManager();
            proxySettingManager.Write(proxy);

            Controller.ProxySetting = proxy;
        }

        public static void UpdateUserStatus(Datastatusflg datastatusflg, string expirationDate, string appregion)
        {
            // The stored record is read, three fields are changed and the record is written back.
            // Status holds the enum member's name.
            WebUserInformation userInfo = WebUserInformation.Decryption(UserInforFilePath, openReadOnly: true);
            userInfo.Status = datastatusflg.ToString();
            userInfo.ExpirationDate = expirationDate;
            userInfo.AssemblyTitle = appregion;
            Status = userInfo.Status;

            WebUserInformation.Encryption(UserInforFilePath, userInfo);
        }

        #endregion
    }
}

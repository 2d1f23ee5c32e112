/*
 * Sends the license server its JSON POST requests for login, registration, update information and
 * file download, and builds HttpClients that honour a proxy configuration. Each request is a flat
 * dictionary of strings that carries the access key, an en-US timestamp, the application name and
 * fields taken from UserInfo. Initialize must supply UserInfo before any request method runs,
 * because those methods read UserInfo directly. ActivationErrorCode and ActivationException give
 * activation failures a code that callers can compare.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using ServiceTool.WebActivation.Extensions;
using ServiceTool.WebActivation.Models;

namespace ServiceTool.WebActivation
{
    /// <summary>
    /// アクティベーションエラーコード
    /// </summary>
    public class ActivationErrorCode
    {
        /// <summary>
        /// エラーコードリスト
        /// </summary>
        public static readonly ActivationErrorCode Nothing
            = new ActivationErrorCode("000");
        /// <summary>
        /// Codes are fixed static instances, so callers compare them by reference. The internal
        /// constructor means only this assembly can add codes, and ToString yields the No string.
        /// </summary>
        public static readonly ActivationErrorCode FailedToReadFile
            = new ActivationErrorCode("E001");
        public static readonly ActivationErrorCode FailedToParseFile
            = new ActivationErrorCode("E002");
        public static readonly ActivationErrorCode NotInitialized
            = new ActivationErrorCode("E003");
        public static readonly ActivationErrorCode FailedToSetUniqueKey
            = new ActivationErrorCode("E004");
        public static readonly ActivationErrorCode FailedToSetPassword
            = new ActivationErrorCode("E005");


        /// <summary>
        /// エラー番号
        /// </summary>
        public string No { get; private set; }

        /// <summary>
        /// エラーコード初期化
        /// </summary>
        /// <param name="no">エラー番号</param>
        internal ActivationErrorCode(string no)
        {
            No = no;
        }

        public override string ToString() => No;
    }

    /// <summary>
    /// ライセンスアクティベート処理例外
    /// アクティベーションの書き込みの失敗などが原因
    /// </summary>
    public class ActivationException : Exception
    {
        /// <summary>
        /// エラーコード
        /// </summary>
        public ActivationErrorCode ErrorCode { get; private set; } = ActivationErrorCode.Nothing;

        public ActivationException()
        {
        }

        public ActivationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// This constructor leaves Message at the base default. The other constructors keep
        /// ErrorCode at Nothing through the property initializer.
        /// </summary>
        public ActivationException(ActivationErrorCode errorCode)
        {
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Only base exception data is restored here, so a deserialized instance reports ErrorCode
        /// Nothing.
        /// </summary>
        protected ActivationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ActivationException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

    }

    /// <summary>
    /// The URL fields below are built from ServerAddress when the instance is created. Changing the
    /// environment variable afterwards does not change the URLs of an existing controller.
    /// </summary>
    public class WebActivationController
    {
        /// <summary>アクセス日時取得</summary>
        public string EntryDate => DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));

        /// <summary>
        /// UserInfo stays null until Initialize runs, and every request method reads it.
        /// </summary>
        public WebUserInformation UserInfo { get; private set; }

        // サーバーアドレス (環境変数 LINKTOOLUV_LICENSE_SERVER があればそのアドレス)
        public static string ServerAddress => Environment.GetEnvironmentVariable("LINKTOOLUV_LICENSE_SERVER") ?? "https://selection-tool.vendor.example";
        // 登録
        readonly string registURL      = ServerAddress + "/ts/regist";
        // ライセンス認証情報取得
        readonly string updateInfoURL  = ServerAddress + "/ts/datacheck/updateinfo";
        // アップデートファイル情報取得
        readonly string checkVersionURL = ServerAddress + "/ts/datacheck/version";
        // ファイルダウンロード
        public readonly string downloadURL    = ServerAddress + "/ts/download";

        // APIアクセス鍵
        public readonly string sendKey = "AnyString";
        // 申請ソフト(Fix)
        readonly string applicationName = "Service Tool Uv";

        /// <summary>
        /// Each request method reads ProxySetting when it is called, so replacing this setting
        /// takes effect on the next request.
        /// </summary>
        public ProxySetting ProxySetting = new ProxySetting();


        public WebActivationController()
        {
        }

        /// <summary>
        /// Initialize rejects null and may be called again to switch users, as UserRegistration
        /// does before it registers.
        /// </summary>
        public void Initialize(WebUserInformation webUser)
        {
            if (webUser == null)
                throw new ArgumentNullException(nameof(webUser));

            UserInfo = webUser;
        }

        public string GetMachineKey()
        {
            // The machine name is sent as the "pc" field when a user registers.
            return Environment.MachineName;
        }

        public async Task<CheckUpdateAnswer> LoginAsync()
        {
            string regID = UserInfo.RegistrationID;
            // When IsNotEmpty reports false for the registration ID, the method returns a default
            // answer without contacting the server.
            if (regID.IsNotEmpty() is false)
                return new CheckUpdateAnswer();


            // Every request builds a new HttpClient whose handler follows the current
            // ProxySetting.
            var cliant = CreateHttpCliant(ProxySetting);
            var values = new Dictionary<string, string>
            {
                { "key", sendKey }
                , { "registrationid", regID }
                , { "region01", UserInfo.Region }
                , { "entrydt", EntryDate }
                , { "application", applicationName }
            };

            // The dictionary serializes to a flat JSON object whose keys are the exact field names
            // the server receives.
            var post = JsonSerializer.Serialize(values);
            var postResult = await cliant.PostAsync(updateInfoURL, new StringContent(post, Encoding.UTF8, "application/json"));
            var responseJT = await postResult.Content.ReadAsStringAsync();
            // An empty body throws, except when the status is 400. On a 400, execution continues,
            // and the failed status then yields a default answer.
            if (responseJT.IsNotEmpty() is false)
            {
                ThrowHttpResponseException(postResult);
            }

            // System.Text.Json matches property names case-sensitively by default, so the answer's
            // properties must match the JSON keys exactly. A non-success status with a body still
            // returns an empty answer.
            return postResult.IsSuccessStatusCode
                ?JsonSerializer.Deserialize<CheckUpdateAnswer>(responseJT)
                :new CheckUpdateAnswer();
        }

        public async Task<NewUserAnswer> NewUserRequestAsync()
        {
            var cliant = CreateHttpCliant(ProxySetting);
            // The registration request sends the whole user profile. Add3 and password are always
            // sent as empty strings.
            var values = new Dictionary<string, string>
            {
                { "key", sendKey }
                , { "registrationid", UserInfo.RegistrationID }
                , { "pc", GetMachineKey() }
                , { "region01", UserInfo.Region }
                , { "company", UserInfo.CompanyName }
                , { "lastname", UserInfo.LastName }
                , { "firstname", UserInfo.FirstName }
                , { "email", UserInfo.MailAddress }
                , { "Add1", UserInfo.Add1 }
                , { "Add2", UserInfo.Add2 }
                , { "Add3", "" }
                , { "city", UserInfo.City }
                , { "county", UserInfo.County }
                , { "postcode", UserInfo.PostCode }
                , { "country", UserInfo.Country }
                , { "tel", UserInfo.Telephone }
                , { "entrydt", EntryDate }
                , { "password", "" }
                , { "application", applicationName }
            };


            var post = JsonSerializer.Serialize(values);
            var postResult = await cliant.PostAsync(registURL, new StringContent(post, Encoding.UTF8, "application/json"));
            var responseJT = await postResult.Content.ReadAsStringAsync();
            if (responseJT.IsNotEmpty() is false)
            {
                ThrowHttpResponseException(postResult);
            }

            // The body is deserialized whatever the status code is, so callers decide success from
            // the answer's status field.
            return JsonSerializer.Deserialize<NewUserAnswer>(responseJT);
        }

        public async Task<UpdateInformationAnswer> GetUpdatedInformationAsync()
        {
            var cliant = CreateHttpCliant(ProxySetting);
            // The body has the same fields as the login request but goes to the version-check URL.
            var values = new Dictionary<string, string>
            {
                { "key", sendKey },
                { "registrationid", UserInfo.RegistrationID },
                { "region01", UserInfo.Region },
                { "entrydt", EntryDate },
                { "application", applicationName }
            };

            var post = JsonSerializer.Serialize(values);
            var postResult = await cliant.PostAsync(checkVersionURL, new StringContent(post, Encoding.UTF8, "application/json"));
            var responseJT = await postResult.Content.ReadAsStringAsync();
            if (responseJT.IsNotEmpty() is false)
            {
                ThrowHttpResponseException(postResult);
            }

            // This follows the same rule as LoginAsync: it deserializes only on a success status
            // and otherwise returns an empty answer.
            return (postResult.IsSuccessStatusCode)
                    ? JsonSerializer.Deserialize<UpdateInformationAnswer>(responseJT)
                    : new UpdateInformationAnswer();
        }

        public async Task<HttpResponseMessage> GetDownloadAsync(string path, string fileID)
        {
            var cliant = CreateHttpCliant(ProxySetting);
            // typeid is always "1" and firstpos is always "0". GetDownloadJson must build an
            // identical body.
            var values = new Dictionary<string, string>
            {
                { "key", sendKey },
                { "entrydt", EntryDate },
                { "typeid", "1" },
                { "fileid", fileID },
                { "path", path },
                { "registrationid", UserInfo.RegistrationID },
                { "firstpos", "0" }
            };

            var post = JsonSerializer.Serialize(values);
            // The response is returned unread and its status is not checked, so the caller can
            // stream the file content.
            return await cliant.PostAsync(downloadURL, new StringContent(post, Encoding.UTF8, "application/json"));
        }

        public HttpClient GetDownloadClient()
        {
            // This client pairs with GetDownloadJson, so a caller can send the download request
            // itself with the same proxy handling.
            return CreateHttpCliant(ProxySetting);
        }

        public string GetDownloadJson(string path, string fileID)
        {
            var values = new Dictionary<string, string>
            {
                { "key", sendKey },
                { "entrydt", EntryDate },
                { "typeid", "1" },
                { "fileid", fileID },
                { "path", path },
                { "registrationid", UserInfo.RegistrationID },
                { "firstpos", "0" }
            };

            return JsonSerializer.Serialize(values);
        }

        public HttpClient CreateHttpCliant(ProxySetting proxySetting)
        {
            HttpClientHandler httpClientHandler = new HttpClientHandler();

            // When the proxy is turned off, UseProxy is false, so the system proxy is ignored as
            // well. When it is turned on with UseType None, the handler defaults stay as they are.
            if (proxySetting.UseProxySetting)
            {
                switch (proxySetting.UseType)
                {
                    case ProxySettingType.UseIE:
                        // The system proxy settings are asked which proxy would serve a fixed
                        // probe URI, and that proxy is set explicitly with local-address bypass
                        // turned off.
                        WebRequest webRequest = WebRequest.Create("http://www.microsoft.com");
                        Uri systemProxy = webRequest.Proxy.GetProxy(webRequest.RequestUri);
                        if (systemProxy != null)
                        {
                            httpClientHandler.Proxy = new WebProxy(systemProxy.AbsoluteUri, false);
                            httpClientHandler.UseProxy = true;
                        }
                        break;

                    case ProxySettingType.SetManually:
                        var prynAddress = proxySetting.Address.IsKeyStart("http://")
                            ? proxySetting.Address + ":" + proxySetting.Port
                            : "http://" + proxySetting.Address + ":" + proxySetting.Port;
                        Uri uri = new Uri(prynAddress);

                        httpClientHandler.Proxy = new WebProxy(uri, false);
                        httpClientHandler.UseProxy = true;

                        // Credentials are attached only when UseAuthorizationSetting is set;
                        // otherwise the proxy is used without authentication.
                        if (proxySetting.UseAuthorizationSetting)
                        {
                            httpClientHandler.Proxy.Credentials = new NetworkCredential(proxySetting.UserID, proxySetting.Password);
                        }

                        break;
                }
            }
            else
            {
                httpClientHandler.UseProxy = false;
            }
            return new HttpClient(httpClientHandler);
        }
        private void ThrowHttpResponseException(HttpResponseMessage responseMessage)
        {
            // A 400 counts as an input error, so the method returns without throwing and the
            // caller goes on with the empty response.
            if (responseMessage == null || responseMessage.StatusCode == HttpStatusCode.BadRequest) //入力エラーの場合は無視する
                return;

            var detailedMessage = $"Success:{responseMessage.IsSuccessStatusCode}," + //通信成功
                                  $"StatusCode:{responseMessage.StatusCode}," + //OK(200) BadRequest(400) InternalServerError(500) ...
                                  $"URI:{responseMessage.RequestMessage}," + //リクエスト
                                  $"Version:{responseMessage.Version}";
            // The thrown message carries the success flag, the status code, the request and the
            // HTTP version, so the cause can be traced.
            throw new InvalidCastException(detailedMessage);
        }
    }
}

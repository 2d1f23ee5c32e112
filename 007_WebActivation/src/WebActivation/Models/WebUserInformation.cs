/*
 * Holds a user's registration data and stores it in a file as AES-encrypted XML. Encryption writes
 * a newly generated IV followed by the encrypted serialization, and Decryption reads that IV back
 * before deserializing. Both use FileKey, so a file can be read back only with the same company
 * name it was written under. The read-only properties derive approval state and day counts from
 * Status, ExpirationDate, Created and Updated.
 */
using ServiceTool.WebActivation.Extensions;
using ServiceTool.WebActivation.Utils;
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ServiceTool.WebActivation.Models
{
    /// <summary>
    /// ユーザ情報 (暗号化して User_Information.bin に保存)
    /// </summary>
    public class WebUserInformation
    {
        /// <summary>
        /// Length of the trial in days, added in TrialDays.
        /// </summary>
        static private int TrialPeriodDays { get; } = 30;
        static private XmlFileSerializer<WebUserInformation> Serializer { get; } = new XmlFileSerializer<WebUserInformation>();
        /// <summary>
        /// SHA-256 of the UTF-8 company name gives 32 bytes, so the cipher runs as AES-256, and the
        /// same name always yields the same key.
        /// </summary>
        static private byte[] FileKey { get; } = SHA256.HashData(Encoding.UTF8.GetBytes(AppUtils.GetCompanyName()));

        public string AssemblyTitle { get; set; }
        public string AssemblyVersion { get; set; }
        public string ExpirationDate { get; set; }
        public string AppRegion { get; set; }
        public string Status { get; set; }
        public string RegistrationID { get; set; }
        public string Authority { get; set; }
        public string Password { get; set; }
        public string MachineKey { get; set; }
        public string Region { get; set; }
        public string CompanyName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MailAddress { get; set; }
        public string Add1 { get; set; }
        public string Add2 { get; set; }
        public string Add3 { get; set; }
        public string City { get; set; }
        public string County { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
        public string Telephone { get; set; }
        public DateTime Created { get; set; }
        public DateTime Updated { get; set; }

        /// <summary>
        /// Each status flag compares Status with the name of an ApprovalStatus member through the
        /// IsKeyword extension.
        /// </summary>
        public bool IsApproved => Status.IsKeyword($"{ApprovalStatus.Approved}");
        public bool IsRefused => Status.IsKeyword($"{ApprovalStatus.Refused}");
        public bool IsWatingForApproval => Status.IsKeyword($"{ApprovalStatus.WatingForApproval}");
        public bool HasRegistrationID => RegistrationID.IsNotEmpty();
        /// <summary>有効期限までの残り日数</summary>
        public int RemainDays => DateTime.TryParse(ExpirationDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? Math.Max((date - Updated).Days, 0) : 0;
        /// <summary>
        /// RemainDays parses ExpirationDate with the invariant culture and counts whole days from
        /// Updated to it. An expiry 10.5 days after Updated gives 10, an earlier expiry or
        /// unparsable text gives 0, so this is true only with at least one full day left.
        /// </summary>
        public bool HasRemainDay => RemainDays > 0;
        /// <summary>トライアル残り日数 (初回起動から30日)</summary>
        public int TrialDays => Math.Max((Created - Updated).Days + TrialPeriodDays, 0);
        /// <summary>
        /// TrialDays is (Created - Updated) in whole days plus 30, floored at 0: Created 5 days
        /// before Updated gives -5 + 30 = 25, and 30 or more days gives 0, which makes this false.
        /// </summary>
        public bool HasTrialDay => TrialDays > 0;

        /// <summary>
        /// FileMode.Create replaces any existing file. The using declarations are disposed in
        /// reverse order, so the CryptoStream flushes its final padded block before the FileStream
        /// closes.
        /// </summary>
        static public void Encryption(string path, WebUserInformation info)
        {
            using var aes = Aes.Create();
            aes.Key = FileKey;
            using var fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read);
            // The IV is written in clear ahead of the ciphertext so that Decryption can read it
            // back.
            fs.Write(aes.IV);
            using var cs = new CryptoStream(fs, aes.CreateEncryptor(), CryptoStreamMode.Write);
            Serializer.Serialize(cs, info);
        }

        static public WebUserInformation Decryption(string path, bool throwException = true)
        {
            try {
                using var aes = Aes.Create();
                aes.Key = FileKey;
                using var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // BlockSize is in bits, so this reads the 16-byte IV that Encryption wrote;
                // ReadExactly throws if the file is shorter than that.
                var iv = new byte[aes.BlockSize / 8];
                fs.ReadExactly(iv);
                aes.IV = iv;
                using var cs = new CryptoStream(fs, aes.CreateDecryptor(), CryptoStreamMode.Read);
                return (WebUserInformation)Serializer.Deserialize(cs);
            }
            catch (Exception ex) when (!throwException) {
                Tracer.Write(ex);
                return new WebUserInformation();
            }
        }
    }
}

/*
 * Holds the fields of two server responses. Computed flags treat status 1 as success and compare
 * authority and datastatusflg with the Authority and ApprovalStatus values.
 */
using System.Collections.Generic;

namespace ServiceTool.WebActivation.Models
{
    /// <summary>ライセンス認証情報取得 (datacheck/updateinfo) の応答</summary>
    public class CheckUpdateAnswer
    {
        public int status { get; set; }
        public int authority { get; set; }
        public int datastatusflg { get; set; }
        public string expirationdate { get; set; }
        public string appregion { get; set; }
        /// <summary>
        /// Starts as an empty list instead of null.
        /// </summary>
        public List<UpdateListItem> UpdateInfos { get; set; } = new List<UpdateListItem>();

        public bool IsSuccess => status == 1;
        public bool HasAnyAuthority => authority != (int)Authority.None;
        /// <summary>
        /// Each approval flag also requires IsSuccess, so a failed response reports none of them as
        /// true.
        /// </summary>
        public bool IsApproved => IsSuccess && datastatusflg == (int)ApprovalStatus.Approved;
        public bool IsRefused => IsSuccess && datastatusflg == (int)ApprovalStatus.Refused;
        public bool IsWatingForApproval => IsSuccess && datastatusflg == (int)ApprovalStatus.WatingForApproval;
    }

    /// <summary>アップデートファイル情報取得 (datacheck/version) の応答</summary>
    public class UpdateInformationAnswer
    {
        public int status { get; set; }
        public string expirationdate { get; set; }
        public List<FileListItem> applications { get; set; } = new List<FileListItem>();

        /// <summary>
        /// The same success rule as CheckUpdateAnswer: status 1.
        /// </summary>
        public bool IsSuccess => status == 1;
    }
}

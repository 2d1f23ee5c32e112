/*
 * Lists the approval states that the startup screen can show.
 */
namespace ServiceTool.WebActivation
{
    /// <summary>起動画面に表示する承認状態</summary>
    public enum ApprovalMessageStatus
    {
        /// <summary>承認済み</summary>
        Approved,
        /// <summary>承認済み、有効期限が近い</summary>
        ApproachingExpirationDate,
        /// <summary>承認済み、本アプリの申請が必要</summary>
        NeedApplication,
        /// <summary>トライアル中</summary>
        TrialPeriod,

        /// <summary>
        /// These aliases share the values of Approved and NeedApplication, so they compare equal to
        /// them.
        /// </summary>
        Approval = Approved,
        Notyet = NeedApplication,
    }
}

/*
 * Holds int-backed enums for user authority, approval status and the proxy mode that
 * CreateHttpCliant switches on. Because the values are explicit, casting an integer gives these
 * members. ApprovalStatus has no members for 3 to 6.
 */
namespace ServiceTool.WebActivation
{
    /// <summary>権限</summary>
    public enum Authority : int
    {
        None = 0, 
        SalesStaff = 1,
        Engineer = 2,
        Pro = 3,
        MasterMaintainer = 4,
        Simple = 5,
    }

    /// <summary>登録データ転送ステータスフラグ</summary>
    public enum ApprovalStatus : int
    {
        WatingForApproval=0,
        WatingFor2ndApproval = 1,       // 未使用
        Approved = 2,
        Reclaimed = 7,                  // 未使用
        Removed = 8,
        Refused = 9,
    }

    /// <summary>Proxy設定状態</summary>
    public enum ProxySettingType
    {
        /// <summary>無効</summary>
        None = 0,
        /// <summary>IESetting使用</summary>
        UseIE = 1,
        /// <summary>手動設定</summary>
        SetManually = 2,
    }

}

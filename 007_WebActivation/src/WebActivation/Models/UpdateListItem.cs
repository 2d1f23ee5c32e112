/*
 * Holds release notes: one UpdateListItem per version with its date and raw text, plus arrays of
 * UpdateDetailContent rows, each a single version, date and line of text.
 */
namespace ServiceTool.WebActivation.Models
{
    /// <summary>バージョンアップ情報 (リリースノート)</summary>
    public class UpdateListItem
    {
        public string version { get; set; }
        public string releasedt { get; set; }
        public string contents { get; set; }
        public string helpcontents { get; set; }
        /// <summary>
        /// Both detail arrays start empty rather than null, so callers can loop over them without a
        /// null check.
        /// </summary>
        public UpdateDetailContent[] DetailContents { get; set; } = new UpdateDetailContent[0];
        public UpdateDetailContent[] DetailHelpContents { get; set; } = new UpdateDetailContent[0];
    }

    /// <summary>バージョンアップ情報の明細 (UpdateInfo画面の1行)</summary>
    public class UpdateDetailContent
    {
        public string version { get; set; }
        public string releasedt { get; set; }
        public string content { get; set; }
    }
}

/*
 * Holds one update-file entry as three strings: its version, path and file identifier.
 */
namespace ServiceTool.WebActivation.Models
{
    /// <summary>アップデートファイル情報</summary>
    public class FileListItem
    {
        public string version { get; set; }
        public string path { get; set; }
        public string fileid { get; set; }
    }
}

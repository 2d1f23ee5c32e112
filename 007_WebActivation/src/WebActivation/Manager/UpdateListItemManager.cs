/*
 * Keeps the release-note list in updatelist.xml under the app's local data folder; Read returns an
 * empty sequence when deserialization returns null.
 */
using ServiceTool.WebActivation.Models;
using ServiceTool.WebActivation.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ServiceTool.WebActivation.Manager
{
    /// <summary>
    /// バージョンアップ情報 (リリースノート) の保存
    /// </summary>
    static public class UpdateListItemManager
    {
        static private string UpdateListFilePath => Path.Combine(AppUtils.GetAppLocalDataPath(), "updatelist.xml");
        static private XmlFileSerializer<UpdateListItem[]> Serializer { get; } = new XmlFileSerializer<UpdateListItem[]>();

        static public void Write(UpdateListItem[] items) => Serializer.Serialize(UpdateListFilePath, items);

        static public IEnumerable<UpdateListItem> Read() => Serializer.Deserialize(UpdateListFilePath) ?? new UpdateListItem[0];

        /// <summary>指定バージョンより新しい情報を削除</summary>
        static public void RollbackUpdateList(Version version)
        {
            // The whole file is rewritten, keeping items whose version cannot be parsed or is not
            // newer than the one given; for example, a rollback to 2.1 keeps 2.0 and 2.1 and drops
            // 2.2.
            Write(Read().Where(x => !Version.TryParse(x.version, out var xVersion) || xVersion.CompareTo(version) <= 0).ToArray());
        }
    }
}

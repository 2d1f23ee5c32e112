/*
 * Loads and saves the proxy setting as XML at the path from AppUtils; Read falls back to a default
 * ProxySetting when deserialization returns null.
 */
using ServiceTool.WebActivation.Models;
using ServiceTool.WebActivation.Utils;

namespace ServiceTool.WebActivation.Manager
{
    /// <summary>
    /// Proxy設定ファイルの読み書き
    /// </summary>
    public class ProxySettingManager
    {
        private XmlFileSerializer<ProxySetting> Serializer { get; } = new XmlFileSerializer<ProxySetting>();

        public ProxySetting Read() => Serializer.Deserialize(AppUtils.GetProxySettingFilePath()) ?? new ProxySetting();

        public void Write(ProxySetting proxy) => Serializer.Serialize(AppUtils.GetProxySettingFilePath(), proxy);
    }
}

/*
 * Holds the proxy options; Address, UserID and Password start as empty strings, while the flags,
 * Port and UseType start at false, zero and the enum's zero value.
 */
namespace ServiceTool.WebActivation.Models
{
    /// <summary>
    /// Proxy設定 (proxysetting.xml)
    /// </summary>
    public class ProxySetting
    {
        public bool UseProxySetting { get; set; }
        public ProxySettingType UseType { get; set; }
        public string Address { get; set; } = string.Empty;
        public int Port { get; set; }
        public bool UseAuthorizationSetting { get; set; }
        public string UserID { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
    }
}

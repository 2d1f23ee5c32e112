/*
 * Keeps one shared instance whose Resources property hands out the generated resource strings;
 * ChangeCulture sets the culture used by every string lookup and then raises PropertyChanged for
 * "Resources", so bindings that go through Current re-read each string in the new language.
 */
using System.ComponentModel;
using System.Globalization;

namespace LinkToolUv
{
    /// <summary>
    /// 画面の文字列（Properties.Resources）を表示言語に合わせて提供します。
    /// 画面は Source=ResourceService.Current, Path=Resources.キー で結び付け、言語の切り替えで表示が変わります。
    /// </summary>
    public class ResourceService : INotifyPropertyChanged
    {
        public static ResourceService Current { get; } = new ResourceService();

        private readonly Properties.Resources resources = new Properties.Resources();

        /// <summary>画面の文字列</summary>
        public Properties.Resources Resources
        {
            get { return resources; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 表示言語を切り替えます（"ja" / "en"）。
        /// </summary>
        public void ChangeCulture(string name)
        {
            // An unknown culture name makes GetCultureInfo throw before any notification is
            // raised.
            Properties.Resources.Culture = CultureInfo.GetCultureInfo(name);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Resources"));
        }
    }
}

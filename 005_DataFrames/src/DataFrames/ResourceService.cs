/*
 * Switches the culture of the generated Resources class through one shared instance, so later
 * resource lookups use that language; an unknown culture name makes GetCultureInfo throw.
 */
using System.Globalization;

namespace DataFrames
{
    /// <summary>
    /// DataFrames の表示言語を切り替えます。
    /// </summary>
    public class ResourceService
    {
        public static ResourceService Current { get; } = new ResourceService();

        /// <summary>
        /// 言語を切り替えます（"ja" / "en"）。
        /// </summary>
        public void ChangeCulture(string name)
        {
            Properties.Resources.Culture = CultureInfo.GetCultureInfo(name);
        }
    }
}

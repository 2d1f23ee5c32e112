/*
 * Checks the resource files of the 008_LinkToolUv source. Every UI or MsgBox_ key found in its .cs
 * and .xaml files needs a non-blank English and Japanese text, and both files must define the same
 * keys. FindRoot walks up from the test binaries to the solution folder, and Texts reads a .resx
 * file into a lookup from key to value.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace LinkToolUv.Tests.LinkToolUv
{
    // 008 shows its texts through Properties.Resources: in code, in XAML and by key name ("Resources." + key, DataAndOrder rows).
    // A key missing from a language shows an empty label only at run time.
    public class ResourceTextTests
    {
        private static readonly string Src = Path.Combine(FindRoot(), "008_LinkToolUv", "src");

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(System.AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "LinkToolUv.sln")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }

        private static ILookup<string, string> Texts(string file)
        {
            // A lookup keeps duplicate names as groups. A missing key gives an empty group, so
            // SingleOrDefault yields null and the blank check fails. A key defined twice makes
            // SingleOrDefault throw.
            return XDocument.Load(Path.Combine(Src, "Properties", file)).Root.Elements("data")
                .ToLookup(d => (string)d.Attribute("name"), d => (string)d.Element("value"));
        }

        [Fact]
        public void EveryKeyTheProgramNamesHasAnEnglishAndAJapaneseText()
        {
            var en = Texts("Resources.resx");
            var ja = Texts("Resources.ja.resx");
            var used = Directory.EnumerateFiles(Src, "*.*", SearchOption.AllDirectories)
                .Where(f => (f.EndsWith(".cs") || f.EndsWith(".xaml")) && !f.Contains("ActivationDialog") && !f.EndsWith("Resources.Designer.cs"))
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"\b(UI\d\d_\d+(_\d+)?|MsgBox_[A-Za-z]+)\b").Select(m => m.Value))
                .Distinct().ToList();

            // Guards against a scan that finds nothing, for example through a wrong source path.
            Assert.True(used.Count > 300);
            Assert.DoesNotContain(used, k => string.IsNullOrWhiteSpace(en[k].SingleOrDefault()));
            Assert.DoesNotContain(used, k => string.IsNullOrWhiteSpace(ja[k].SingleOrDefault()));
            Assert.Equal(en.Select(g => g.Key).OrderBy(k => k), ja.Select(g => g.Key).OrderBy(k => k));
            // A spot check that the Japanese file is not a copy of the English one.
            Assert.NotEqual(en["UI02_0874"].Single(), ja["UI02_0874"].Single());
        }
    }
}

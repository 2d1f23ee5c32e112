using System;
using System.Diagnostics;
using System.IO;

namespace LinkToolUv.Tests.Support
{
    /// <summary>
    /// Starts stubs/license_server.py (the refusing licence server stand-in) once per test run on a free
    /// 127.0.0.1 port and points WebActivation's setting LINKTOOLUV_LICENSE_SERVER at it. The library's
    /// local files (user file, proxy setting, release notes) go to a temporary XDG_DATA_HOME.
    /// </summary>
    public static class LicenseServerStandIn
    {
        /// <summary>
        /// Lazy runs Start once, even when tests on several threads ask at the same time.
        /// </summary>
        static readonly Lazy<string> address = new Lazy<string>(Start);

        public static string Address => address.Value;

        static string Start()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "license_server.py"))) { dir = dir.Parent; }
            // Tests read Address before Initialize, so the library's files land in this folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("linktooluv-webactivation").FullName);

            // Port 0 lets the server take a free port; its first output line carries the URL.
            var server = Process.Start(new ProcessStartInfo("python3") {
                ArgumentList = { Path.Combine(dir.FullName, "stubs", "license_server.py"), "--port", "0" },
                RedirectStandardOutput = true,
            });
            // The server lives until the test process exits.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => server.Kill();
            var line = server.StandardOutput.ReadLine() ?? throw new InvalidOperationException("license_server.py did not start");
            var url = line.Substring(line.IndexOf("http://", StringComparison.Ordinal));
            Environment.SetEnvironmentVariable("LINKTOOLUV_LICENSE_SERVER", url);
            return url;
        }
    }
}

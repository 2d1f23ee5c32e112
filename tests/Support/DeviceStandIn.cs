using System;
using System.Diagnostics;
using System.IO;

namespace LinkToolUv.Tests.Support
{
    /// <summary>
    /// Runs the stand-in device stubs/link_adapter_device.py (python3 from PATH) on a pseudo-terminal.
    /// PortName is the path the program opens as its serial port; Command writes a control line
    /// ("monitor on 0.5", "monitor off", "raw HEX") to the device; Dispose stops it.
    /// </summary>
    public sealed class DeviceStandIn : IDisposable
    {
        readonly Process process;

        public string PortName { get; }

        /// <summary>The repository's stubs/ folder.</summary>
        public static string StubsDir { get; } = findStubs();

        static string findStubs()
        {
            var dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar)) ?? throw new DirectoryNotFoundException("stubs");
            return Path.Combine(dir, "stubs");
        }

        public DeviceStandIn()
        {
            var info = new ProcessStartInfo("python3") { RedirectStandardInput = true, RedirectStandardOutput = true };
            info.ArgumentList.Add(Path.Combine(StubsDir, "link_adapter_device.py"));
            process = Process.Start(info);
            // The device's first output line is the port path; it is null when the device exits
            // first.
            PortName = process.StandardOutput.ReadLine() ?? throw new IOException("the stand-in device did not start");
        }

        public void Command(string line)
        {
            process.StandardInput.WriteLine(line);
            // Flush so the device gets the line before Command returns.
            process.StandardInput.Flush();
        }

        public void Dispose()
        {
            // Closing its input is the stop signal; a device still running after 3 s is killed.
            process.StandardInput.Close();
            if (!process.WaitForExit(3000))
                process.Kill();
            process.Dispose();
        }
    }
}

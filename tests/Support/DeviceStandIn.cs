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

        public DeviceStandIn()
        {
            var dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar)) ?? throw new DirectoryNotFoundException("stubs");
            var info = new ProcessStartInfo("python3") { RedirectStandardInput = true, RedirectStandardOutput = true };
            info.ArgumentList.Add(Path.Combine(dir, "stubs", "link_adapter_device.py"));
            process = Process.Start(info);
            PortName = process.StandardOutput.ReadLine() ?? throw new IOException("the stand-in device did not start");
        }

        public void Command(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        public void Dispose()
        {
            process.StandardInput.Close();
            if (!process.WaitForExit(3000))
                process.Kill();
            process.Dispose();
        }
    }
}

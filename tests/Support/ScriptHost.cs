using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommFrames;
using Communication;
using ScriptProcess;

namespace LinkToolUv.Tests.Support
{
    /// <summary>
    /// Runs the program's unit scripts (008_LinkToolUv/python/scripts, library python/lib) with ScriptProcessor and
    /// python3 from PATH, and answers their TccLink requests on the resource "LinkAdapter" with a Communicator
    /// connected to portName, as MainModel does. Received holds every frame that arrives. Kill stops the running
    /// script, as MainModel.KillScript does.
    /// </summary>
    public sealed class ScriptHost : IDisposable
    {
        public const string Resource = "LinkAdapter";
        /// <summary>
        /// The first python3 found on PATH; with none, First throws.
        /// </summary>
        static readonly string python = Environment.GetEnvironmentVariable("PATH").Split(Path.PathSeparator)
            .Select(dir => Path.Combine(dir, "python3")).First(File.Exists);
        readonly List<Action<bool, TccLinkFrame>> receivers = new List<Action<bool, TccLinkFrame>>();
        ScriptProcessor running;

        public Communicator Communicator { get; } = new Communicator(false);
        public BlockingCollection<TccLinkFrame> Received { get; } = new BlockingCollection<TccLinkFrame>();
        /// <summary>
        /// python sits beside stubs, e.g. root/stubs and root/008_LinkToolUv/python.
        /// </summary>
        public static string PythonDir { get; } = Path.Combine(Path.GetDirectoryName(DeviceStandIn.StubsDir), "008_LinkToolUv", "python");

        public ScriptHost(string portName)
        {
            Communicator.ReceivedFrame += (s, e) =>
            {
                var frame = new TccLinkFrame(false, e.Frame.Text);
                Received.Add(frame);
                // Run's handlers change receivers on other threads, so it is read under the same
                // lock.
                lock (receivers) receivers.ForEach(receiver => receiver(true, frame));
            };
            Communicator.Connect(new CommPortConfig { PortName = portName });
        }

        /// <summary>Runs a script (a name in python/scripts, or a path) on shared; returns its exit code.</summary>
        public int Run(string script, Dictionary<string, string> shared)
        {
            // running is kept so that Kill, called from another thread, reaches the script in
            // progress.
            using var processor = running = new ScriptProcessor(python, Path.Combine(PythonDir, "lib"));
            Action<bool, TccLinkFrame> receiver = null;
            // 0 only for the resource LinkAdapter when Send succeeds; anything else gives -1.
            processor.RequestedTccLinkSend += (s, e) => e.ResultCode = e.ResourceName == Resource && Communicator.Send(e.Frame) ? 0 : -1;
            processor.RequestedTccLinkReceiveStart += (s, e) =>
            {
                if (e.ResourceName != Resource) return;
                // The callback is kept in receiver so that ReceiveEnd and finally remove this same
                // one.
                lock (receivers) receivers.Add(receiver = e.ReceivedCallback);
                e.Result = true;
            };
            processor.RequestedTccLinkReceiveEnd += (s, e) => { lock (receivers) e.Result = receivers.Remove(receiver); };
            try
            {
                return processor.Execute(Path.Combine(PythonDir, "scripts", script), shared);
            }
            finally
            {
                // Also runs when the script fails or is killed, so later frames never reach a
                // finished script; with no receiver set, nothing is removed.
                lock (receivers) receivers.Remove(receiver);
            }
        }

        public void Kill() => running?.Kill();

        public void Dispose() => Communicator.Dispose();
    }
}

/*
 * Drives Communicator against a device object from the test support code, reached through that
 * object's PortName. Events land in BlockingCollections so the test thread can wait for each one
 * with a timeout. The first test sends a request, waits for the answer, logs both frames through
 * CommLogger and checks the events that come after Disconnect. The second test sends a frame with
 * a bad CRC followed by a good one in a single write.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using CommFrames;
using CommLog;
using Communication;
using LinkToolUv.Tests.Support;
using Xunit;

namespace LinkToolUv.Tests.CommunicationPort
{
    public class CommunicatorTests
    {
        static TccLinkFrame Request(ushort da) => new TccLinkFrame(false, null)
        {
            Format = TccLinkFrame.FormatTypes.NEW, SA = 0x00FE, DA = da, CC = new TccLinkFrame.ControlCode(0x10), DG = 0x01, COM = 0x00,
        };

        [Fact]
        public void SentFrameIsAnsweredAndBothFramesAreLogged()
        {
            var dir = Directory.CreateTempSubdirectory().FullName;
            using var device = new DeviceStandIn();
            using var comm = new Communicator(false);
            var logger = new CommLogger(dir, "comm", "log");
            // TryTake with a 5000 ms timeout lets the test wait for events that are raised on
            // other threads.
            var sent = new BlockingCollection<CommCompletedSendEventArgs>();
            var received = new BlockingCollection<CommRecivedFrameEventArgs>();
            var finished = new BlockingCollection<CommFinishedEventArgs>();
            // Both handlers log the raw bytes. The logger starts after the handlers are attached
            // and before Connect, so no frame is missed.
            comm.CompletedSend += (s, e) => { logger.Write(e.RawData, false); sent.Add(e); };
            comm.ReceivedFrame += (s, e) => { logger.Write(e.RawData, false); received.Add(e); };
            comm.Finished += (s, e) => finished.Add(e);
            logger.Start();

            Assert.Equal(CommResult.OK, comm.Connect(new CommPortConfig { PortName = device.PortName }));
            Assert.True(comm.IsConnected);
            Assert.True(comm.Send(Request(0x0201)));
            Assert.True(received.TryTake(out var answer, 5000));
            Assert.True(sent.TryTake(out var request, 5000));
            logger.Stop();
            comm.Disconnect();

            // The answer's link adapter text holds a TCC-Link frame, so it is parsed a second
            // time.
            var frame = new TccLinkFrame(false, answer.Frame.Text);
            Assert.Equal((0x0201, 0x00FE, 0x00), (frame.SA, frame.DA, frame.COM));
            // The raw bytes sent are the link adapter wrapping of the request's TCC-Link bytes.
            Assert.Equal(Request(0x0201).GetBytes(), new LinkAdapterFrame(false, request.RawData).Text);
            // 送信完了は書き込みの後に通知されるので、ログの順は応答が先にもなる
            var log = logger.Read().Select(r => r.Data).ToList();
            // Exactly one log row for each frame.
            Assert.Equal(2, log.Count);
            Assert.Contains(answer.RawData, log);
            Assert.Contains(request.RawData, log);
            // Finished is raised once after Disconnect; no second event follows within 500 ms.
            Assert.True(finished.TryTake(out _, 5000));
            Assert.False(finished.TryTake(out _, 500));
            // Send returns false once the port is disconnected.
            Assert.False(comm.Send(Request(0x0201)));
        }

        [Fact]
        public void FrameWithWrongCrcIsDroppedAndTheNextFrameArrives()
        {
            using var device = new DeviceStandIn();
            using var comm = new Communicator(false);
            var received = new BlockingCollection<LinkAdapterFrame>();
            var errors = new BlockingCollection<int>();
            comm.ReceivedFrame += (s, e) => received.Add(e.Frame);
            comm.RaisedReceiveError += (s, e) => errors.Add(e.ErrorCode);
            Assert.Equal(CommResult.OK, comm.Connect(new CommPortConfig { PortName = device.PortName }));

            var bad = new LinkAdapterFrame(false) { Count = 1, Text = Request(0x0201).GetBytes() }.GetBytes();
            // Flipping the low bit of the byte before EOT breaks the CRC.
            bad[bad.Length - 2] ^= 0x01;
            var good = new LinkAdapterFrame(false) { Count = 2, Text = Request(0x0202).GetBytes() }.GetBytes();
            // The raw command makes the device write both frames back to back, as one hex string.
            device.Command("raw " + Convert.ToHexString(bad.Concat(good).ToArray()));

            Assert.True(received.TryTake(out var frame, 5000));
            // Only the frame with Count 2 arrives; the one with the bad CRC is dropped.
            Assert.Equal(2, frame.Count);
            Assert.False(received.TryTake(out _, 300));
            // The dropped frame raises no receive error by the time this check runs.
            Assert.Empty(errors);
        }
    }
}

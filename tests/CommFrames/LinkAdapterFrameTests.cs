/*
 * Tests the link adapter frame codec and its stream finder. A frame built from Count and Text
 * becomes bytes that open with SOH, close with EOT and parse back to the same count, text and CRC.
 * A corrupted checksum is refused unless no-checksum mode is on. The finder is fed one noisy byte
 * stream in two pieces and must report whole frames through Found and broken ones through
 * ErrorRaised.
 */
using System.Collections.Generic;
using System.Linq;
using CommFrames;
using Xunit;

namespace LinkToolUv.Tests.CommFrames
{
    public class LinkAdapterFrameTests
    {
        [Fact]
        public void FrameTurnedIntoBytesParsesBackWithCountTextAndCrc()
        {
            var frame = new LinkAdapterFrame(false) { Count = 0x2A, Text = new byte[] { 0x00, 0x8F, 0xFE, 0x10 } };

            var bytes = frame.GetBytes();
            var parsed = new LinkAdapterFrame(false, bytes);

            Assert.Equal(LinkAdapterFrame.SOH, bytes[0]);
            Assert.Equal(LinkAdapterFrame.EOT, bytes[^1]);
            Assert.Equal(0x2A, parsed.Count);
            Assert.Equal(frame.Text, parsed.Text);
            Assert.Equal(LinkAdapterFrame.CalcCRC(bytes, 20, 8), parsed.CRC);
        }

        [Fact]
        public void WrongCrcIsRefusedUnlessNoChecksumMode()
        {
            var bytes = new LinkAdapterFrame(false) { Count = 1, Text = new byte[] { 0x12, 0x34 } }.GetBytes();
            // The last byte is EOT, so this changes the byte just before it, which lies in the
            // checksum text. Swapping between '0' and '1' makes sure the byte really changes
            // whatever its old value was.
            bytes[bytes.Length - 2] = bytes[bytes.Length - 2] == (byte)'0' ? (byte)'1' : (byte)'0';

            var ex = Assert.Throws<LinkAdapterFrameException>(() => LinkAdapterFrame.ConvertBytesToFrame(bytes, false));
            Assert.Equal(LinkAdapterFrameErrorTypes.CRC_UNMATCH, ex.ErrorType);
            // In no-checksum mode the same corrupted bytes are accepted, and the text comes
            // through intact.
            Assert.Equal(new byte[] { 0x12, 0x34 }, LinkAdapterFrame.ConvertBytesToFrame(bytes, true).Text);
        }

        [Fact]
        public void FinderFindsFramesBetweenNoiseAndReportsTheBrokenOne()
        {
            var first = new LinkAdapterFrame(false) { Count = 1, Text = new byte[] { 0xA1, 0xB2 } }.GetBytes();
            var second = new LinkAdapterFrame(false) { Count = 2, Text = new byte[] { 0xC3, 0xD4 } }.GetBytes();
            byte[] noise = { 0x55, 0x66, 0x77 };
            // An SOH and EOT pair holding only two characters, too short to be a frame; it is
            // expected to raise INVALID_FRAME_END.
            byte[] broken = { LinkAdapterFrame.SOH, (byte)'0', (byte)'1', LinkAdapterFrame.EOT };
            // The first ten bytes of a frame, with no EOT. The second frame's SOH then arrives
            // while this one is still open, which raises SOH_DUPLICATE without losing the second
            // frame.
            var truncated = first.Take(10).ToArray();
            var stream = noise.Concat(first).Concat(broken).Concat(noise).Concat(truncated).Concat(second).ToArray();

            var found = new List<byte[]>();
            var errors = new List<(int Code, byte[] Data)>();
            // The first call stops after ten bytes: the three noise bytes plus seven bytes of the
            // first frame. The finder must therefore hold the partial frame between calls.
            var finder = new LinkAdapterFrameFinder
            {
                Found = f => found.Add(f),
                ErrorRaised = (code, data) => errors.Add((code, data)),
            };
            // 2回に分けて届いても、フレームは途中で切れずに見つかる
            finder.ReceiveFrame(stream, 10);
            finder.ReceiveFrame(stream.Skip(10).ToArray(), stream.Length - 10);

            // Noise bytes between frames are dropped silently, since only the two broken frames
            // show up in errors.
            Assert.Equal(new[] { first, second }, found);
            // 途中で切れたフレームはエラーになり、次のフレームの SOH は残る
            Assert.Equal(new[] { ((int)LinkAdapterFrameErrorTypes.INVALID_FRAME_END, broken), ((int)LinkAdapterFrameErrorTypes.SOH_DUPLICATE, truncated) },
                errors);
        }
    }
}

/*
 * Checks the TccLinkFrame codec. A NEW-format frame with every field set is written to bytes,
 * compared byte by byte with the expected layout, and parsed back to the same fields and bytes.
 * Each kind of malformed input, and an oversized frame being built, is refused with its own error
 * type.
 */
using System;
using CommFrames;
using Xunit;

namespace LinkToolUv.Tests.CommFrames
{
    public class TccLinkFrameTests
    {
        static byte[] Bytes() => new TccLinkFrame(false, null)
        {
            Format = TccLinkFrame.FormatTypes.NEW, SA = 0x00FE, DA = 0x0201, CC = new TccLinkFrame.ControlCode(0x10),
            SSA = 0x1234, SDA = 0x5678, DG = 0x01, COM = 0x83, DAT = new byte[] { 0xA0, 0x0B },
        }.GetBytes();

        [Fact]
        public void FrameTurnedIntoBytesParsesBackWithEveryField()
        {
            var bytes = Bytes();
            var frame = new TccLinkFrame(false, bytes);

            Assert.Equal(new byte[] { 0x01, 14, 0x00, 0xFE, 0x02, 0x01, 0x10, 0x12, 0x34, 0x56, 0x78, 0x01, 0x83, 0xA0, 0x0B },
                bytes[..^1]);
            Assert.Equal(TccLinkFrame.FormatTypes.NEW, frame.Format);
            Assert.Equal((0x00FE, 0x0201, 0x10, 0x1234, 0x5678, 0x01, 0x83),
                (frame.SA, frame.DA, frame.CC.GetByte(), frame.SSA, frame.SDA, frame.DG, frame.COM));
            Assert.Equal(new byte[] { 0xA0, 0x0B }, frame.DAT);
            // Writing the parsed frame again gives identical bytes, check code included.
            Assert.Equal(bytes, frame.GetBytes());
        }

        [Fact]
        public void EachBrokenFrameIsRefusedWithItsError()
        {
            void refused(TccLinkFrameErrorTypes type, byte[] bytes, bool noChecksumMode = false) =>
                Assert.Equal(type, Assert.Throws<TccLinkFrameException>(() => new TccLinkFrame(noChecksumMode, bytes)).ErrorType);

            refused(TccLinkFrameErrorTypes.EMPTY_DATA, new byte[0]);
            // Only the header, with no check code, is refused as too short.
            refused(TccLinkFrameErrorTypes.TOO_SHORT, Bytes()[..TccLinkFrame.HEADER_LENGTH]);
            // An input one byte over MAX_LENGTH is refused for its length alone, even though all
            // its bytes are zero.
            refused(TccLinkFrameErrorTypes.DATA_TOO_LONG, new byte[TccLinkFrame.MAX_LENGTH + 1]);
            var bytes = Bytes();
            bytes[1]++;
            refused(TccLinkFrameErrorTypes.BC_ERROR, bytes);
            bytes = Bytes();
            // XOR with 0xFF always changes the check code byte.
            bytes[^1] ^= 0xFF;
            refused(TccLinkFrameErrorTypes.CHECK_CODE_UNMATCH, bytes);
            // With noChecksumMode the same bytes parse, and the fields are still read.
            Assert.Equal(0x83, new TccLinkFrame(true, bytes).COM);
            // A DAT this long pushes the frame past MAX_LENGTH, so the error comes when bytes are
            // built, not when they are parsed.
            var tooLong = new TccLinkFrame(false, null) { DAT = new byte[TccLinkFrame.MAX_LENGTH - TccLinkFrame.HEADER_LENGTH] };
            Assert.Equal(TccLinkFrameErrorTypes.DATA_TOO_LONG, Assert.Throws<TccLinkFrameException>(() => tooLong.GetBytes()).ErrorType);
        }
    }
}

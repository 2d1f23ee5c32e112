using System.Collections.Generic;
using System.Linq;

namespace CommFrames
{
    public enum TccLinkFrameErrorTypes
    {
        /// <summary>
        /// 校验成功
        /// </summary>
        OK = 0,
        /// <summary>
        /// Link数据为空
        /// </summary>
        EMPTY_DATA,
        /// <summary>
        /// Link数据过短
        /// </summary>
        TOO_SHORT,
        /// <summary>
        /// Link长度校验不符
        /// </summary>
        BC_ERROR,
        /// <summary>
        /// Link验证特征码不符合
        /// </summary>
        CHECK_CODE_UNMATCH,
        /// <summary>
        /// Link超出规定长度
        /// </summary>
        DATA_TOO_LONG,
        /// <summary>
        /// 其他错误（未预期的错误）
        /// </summary>
        UNEXPECTED
    }

    /// <summary>
    /// TCC-Link フレーム。GetBytes() のバイト列が LinkAdapterFrame.Text になる。
    /// 実機のバイト配置はリポジトリに無いため、ここで定めた配置に stubs/ の機器とスクリプトが従う。
    ///   位置   長さ  項目
    ///   0      1     FMT  フォーマット (0x00:OLD 0x01:NEW)
    ///   1      1     BC   BC より後ろのバイト数 (SA から CHK まで) = 12 + DAT の長さ
    ///   2      2     SA   送信元アドレス (上位バイトが先)
    ///   4      2     DA   送信先アドレス
    ///   6      1     CC   制御コード
    ///   7      2     SSA  送信元サブアドレス
    ///   9      2     SDA  送信先サブアドレス
    ///   11     1     DG   データグループ
    ///   12     1     COM  コマンド
    ///   13     n     DAT  データ (0～243 バイト)
    ///   13+n   1     CHK  チェックコード (FMT から DAT の最後までの XOR)
    /// 解析エラー: 長さ0 EMPTY_DATA、14 バイト未満 TOO_SHORT、257 バイト超 DATA_TOO_LONG、
    /// BC が長さと合わない BC_ERROR、CHK 不一致 CHECK_CODE_UNMATCH (noChecksumMode では見ない)。
    /// </summary>
    public class TccLinkFrame
    {
        /// <summary>
        /// OLD=0 and NEW=1 match the FMT byte values, so the declaration order matters to the casts
        /// in the constructor and GetBytes.
        /// </summary>
        public enum FormatTypes { OLD, NEW }

        /// <summary>
        /// 制御コード
        /// </summary>
        public class ControlCode
        {
            private byte code;
            public ControlCode(byte cc) { code = cc; }
            public byte GetByte() { return code; }
        }

        public const int HEADER_LENGTH = 13;    // FMT から COM まで
        public const int MAX_LENGTH = 257;      // BC の最大値 255 + FMT + BC

        public FormatTypes Format;
        public ushort SA;
        public ushort DA;
        public ControlCode CC = new ControlCode(0);
        public ushort SSA;
        public ushort SDA;
        public byte DG;
        public byte COM;
        public byte[] DAT = new byte[0];

        /// <summary>
        /// bytes が null なら空のフレーム、それ以外はバイト列から解析する
        /// </summary>
        public TccLinkFrame(bool noChecksumMode, byte[] bytes)
        {
            // A null input keeps the defaults: CC 0 and an empty DAT.
            if (bytes == null) return;
            if (bytes.Length == 0) throw new TccLinkFrameException(TccLinkFrameErrorTypes.EMPTY_DATA);
            // 14 bytes is the minimum: the 13 header bytes plus CHK, with empty DAT.
            if (bytes.Length < HEADER_LENGTH + 1) throw new TccLinkFrameException(TccLinkFrameErrorTypes.TOO_SHORT);
            if (bytes.Length > MAX_LENGTH) throw new TccLinkFrameException(TccLinkFrameErrorTypes.DATA_TOO_LONG);
            // BC must equal the byte count after FMT and BC. For example, a 20-byte frame needs BC
            // 18.
            if (bytes[1] != bytes.Length - 2) throw new TccLinkFrameException(TccLinkFrameErrorTypes.BC_ERROR);
            // CHK is the XOR of every byte before it, so it is left out of its own sum.
            if (!noChecksumMode && bytes[bytes.Length - 1] != CalcCheckCode(bytes, bytes.Length - 1))
                throw new TccLinkFrameException(TccLinkFrameErrorTypes.CHECK_CODE_UNMATCH);

            Format = (FormatTypes)bytes[0];
            // Addresses are read high byte first. For example, 0x12 0x34 becomes 0x1234.
            SA = (ushort)(bytes[2] << 8 | bytes[3]);
            DA = (ushort)(bytes[4] << 8 | bytes[5]);
            CC = new ControlCode(bytes[6]);
            SSA = (ushort)(bytes[7] << 8 | bytes[8]);
            SDA = (ushort)(bytes[9] << 8 | bytes[10]);
            DG = bytes[11];
            COM = bytes[12];
            // DAT is everything between COM and CHK, so its length is the total length minus 14.
            DAT = bytes.Skip(HEADER_LENGTH).Take(bytes.Length - HEADER_LENGTH - 1).ToArray();
        }

        /// <summary>
        /// 送信用バイト列 (LinkAdapterFrame.Text)
        /// </summary>
        public byte[] GetBytes()
        {
            // 243 = 257 - 13 - 1 is the most DAT that keeps BC within 255.
            if (DAT.Length > MAX_LENGTH - HEADER_LENGTH - 1) throw new TccLinkFrameException(TccLinkFrameErrorTypes.DATA_TOO_LONG);
            // BC = 12 + DAT length. Five DAT bytes give BC 17 and a 19-byte frame.
            var buff = new List<byte> {
                (byte)Format, (byte)(HEADER_LENGTH - 1 + DAT.Length), (byte)(SA >> 8), (byte)SA, (byte)(DA >> 8), (byte)DA,
                CC.GetByte(), (byte)(SSA >> 8), (byte)SSA, (byte)(SDA >> 8), (byte)SDA, DG, COM };
            buff.AddRange(DAT);
            // CHK is computed only after DAT is appended, so it covers FMT through DAT.
            buff.Add(CalcCheckCode(buff.ToArray(), buff.Count));
            return buff.ToArray();
        }

        /// <summary>
        /// チェックコード: 先頭から length バイトの XOR
        /// </summary>
        public static byte CalcCheckCode(byte[] bytes, int length)
        {
            byte chk = 0;
            // length must not exceed bytes.Length.
            for (int i = 0; i < length; i++) chk ^= bytes[i];
            return chk;
        }
    }
}

/*
 * Encodes and decodes link adapter frames laid out as SOH, two ASCII hex digits of Count, 16
 * reserved bytes, STX, the payload as two uppercase ASCII hex digits per byte, ETX, four hex
 * digits of CRC, then EOT. parseFrameStructure scans the control bytes to locate each section.
 * FindFrame uses that scan to walk a stream, and ParseBytes uses it before decoding the header,
 * text and footer in turn and checking the CRC. ConvertFrameToBytes builds the same layout, and
 * both directions take the CRC over the ASCII hex text characters rather than over the decoded
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CommFrames {

  /**
   * フレームクラス
   */
  public class LinkAdapterFrame {
    /// <summary>
    /// These markers cannot occur inside a frame this class builds, because the count, text and CRC
    /// are hex characters and the reserved bytes are zero.
    /// </summary>
    public const byte SOH = 0x01;
    public const byte STX = 0x02;
    public const byte ETX = 0x03;
    public const byte EOT = 0x04;

    public const int HEADER_LENGTH_MIN =  0;
    public const int  TEXT_LENGTH_MIN =  2;
    public const int FOOTER_LENGTH_MIN =  4;

    // COUNT はフレーム中のデータ数を指定する。
    public byte   Count;
    // CRC チェックサム
    public ushort CRC;
    // データ
    public byte[] Text;

    /// <summary>
    /// When bytes is given, the frame is parsed at once and any LinkAdapterFrameException escapes
    /// the constructor; otherwise Count, CRC and Text keep their defaults.
    /// </summary>
    public LinkAdapterFrame (bool NoChecksumMode, byte[] bytes = null) {
      if (bytes != null) Load (bytes, NoChecksumMode);
    }

    /** 
     * バイト配列からパース
     **/
    public void Load (byte[] bytes, bool NoChecksumMode) {
      ParseBytes (this, bytes, NoChecksumMode);
    }

    public byte[] GetBytes () {
      return ConvertFrameToBytes (this);
    }

    /** 
     * FindFrame
     **/
    public static int FindFrame (byte[] bytes, int offset, int count) {
      var fs = parseFrameStructure (bytes, offset, count);
      return fs.FrameEnd;
    }

    /// <summary>
    /// Index bookkeeping for one scan: -1 means the marker has not been seen yet, and each Start
    /// points just past its control byte.
    /// </summary>
    private class FrameStructure {
      public int         FrameEnd = -1;

      public int        HeaderStart = -1;
      public int        HeaderLength = -1;

      public int           TextStart = -1;
      public int           TextLength = -1;

      public int         FooterStart = -1;
      public int         FooterLength = -1;
    }


    /// <summary>
    /// Single pass that enforces the marker order SOH, STX, ETX, EOT; each section length is the
    /// distance from its Start to the next marker. Bytes other than the four markers are only
    /// checked before the first SOH.
    /// </summary>
    private static FrameStructure parseFrameStructure (byte[] data, int offset, int count) {
      var fs    = new FrameStructure ();

      for (int i = offset; i < offset + count; i++) {
        var d = data[i];

        switch (d) {
        case SOH:
          if (fs.HeaderStart < 0)
            fs.HeaderStart = i + 1;
          else 
            throw new LinkAdapterFrameException 
              (LinkAdapterFrameErrorTypes.SOH_DUPLICATE, i);
          break;

        case STX:
          if (fs.TextStart < 0) {
            if (0 <= fs.HeaderStart) { 
              // Example: with SOH at 0 and STX at 19, HeaderStart is 1 and HeaderLength is 18,
              // which is two count digits plus 16 reserved bytes.
              fs.HeaderLength = i - fs.HeaderStart;
              fs.TextStart = i + 1;
            } else 
              throw new LinkAdapterFrameException 
                (LinkAdapterFrameErrorTypes.NO_HEADER, i);
          } else
            throw new LinkAdapterFrameException 
              (LinkAdapterFrameErrorTypes.STX_DUPLICATE, i);
          break;

        case ETX:
          if (fs.FooterStart < 0) {
            if (0 <= fs.HeaderStart && 0 <= fs.TextStart) {
              fs.TextLength = i - fs.TextStart;
              fs.FooterStart = i + 1;
            } else 
              throw new LinkAdapterFrameException 
                (LinkAdapterFrameErrorTypes.NO_HEADER_OR_TEXT, i);
          } else
            throw new LinkAdapterFrameException 
              (LinkAdapterFrameErrorTypes.ETX_DUPLICATE, i);
          break;

        case EOT:
          if (0 <= fs.HeaderStart && 0 <= fs.TextStart && 0 <= fs.FooterStart) {
            fs.FooterLength = i - fs.FooterStart;
            fs.FrameEnd = i;
            return fs;
          } else
            throw new LinkAdapterFrameException 
              (LinkAdapterFrameErrorTypes.INVALID_FRAME_END, i);

        default:
          // Example: for input 'a', 'b', then SOH at index 2, next is 2 and the error position is
          // 1, so popping position + 1 bytes drops exactly the two stray bytes.
          if (fs.HeaderStart < 0) {
            var next = Array.IndexOf (data, SOH, i, offset + count - i);
            throw new LinkAdapterFrameException 
              (LinkAdapterFrameErrorTypes.INVALID_DATA, 
               0 <= next ? next - 1 : offset + count - 1);
              // この位だけ、正常なフレームで文字化けとして読み捨てられるように
              // 0x01から始まる次のフレームまでにする。
          }
          break;
        }
      }
      // The end of the range was reached without an EOT, so the frame is still incomplete and -1
      // is returned instead of throwing.
      fs.FrameEnd   = -1;
      return fs;
    }

    /// <summary>
    /// Scans the whole array from index 0, so the data must start with SOH (leading bytes throw
    /// INVALID_DATA) and anything after the first EOT is ignored. NoChecksumMode skips only the CRC
    /// comparison; every format check still applies.
    /// </summary>
    public static void ParseBytes (LinkAdapterFrame frame, byte[] data, bool NoChecksumMode) {
      var fs      = parseFrameStructure (data, 0, data.Length);
      ushort calc_crc;

      if (fs.FrameEnd < 0) 
        throw new LinkAdapterFrameException (LinkAdapterFrameErrorTypes.INCOMPLETION, 0);

      parseHeader (frame, data, fs.HeaderStart, fs.HeaderLength);
      parseText   (frame, data, fs.TextStart, fs.TextLength);
      parseFooter (frame, data, fs.FooterStart, fs.FooterLength);

      calc_crc    = CalcCRC (data, fs.TextStart, fs.TextLength);
      if (frame.CRC != calc_crc && ! NoChecksumMode) 
        throw new LinkAdapterFrameException 
          (LinkAdapterFrameErrorTypes.CRC_UNMATCH, fs.FrameEnd);
    }

    public static LinkAdapterFrame ConvertBytesToFrame (byte[] data, bool NoChecksumMode) {
      LinkAdapterFrame frame = new LinkAdapterFrame (NoChecksumMode);
      ParseBytes (frame, data, NoChecksumMode);
      return frame;
    }

    /// <summary>
    /// Decodes the two-digit Count, for example '1','A' gives 26; the 16 reserved characters after
    /// it are skipped without being read.
    /// </summary>
    private static void parseHeader (LinkAdapterFrame frame, byte[] data, int start_index, int length) {
      int index = start_index;
      if (length < 0)
        throw new LinkAdapterFrameException 
          (LinkAdapterFrameErrorTypes.HEADER_TOO_SHORT, index);

      int count = ConvertAscHexToNum (data[index], data[index + 1]);
      if (count < 0)
        throw new LinkAdapterFrameException 
          (LinkAdapterFrameErrorTypes.HEADER_COUNT_INVALID, index);
      frame.Count = (byte)(count & 0xff);
      index += 2;

      // benignly ignore reserved.
      index += 16;
    }

    /// <summary>
    /// Each pair of hex characters becomes one byte, for example text "0A1B" gives {0x0A, 0x1B}; at
    /// least one pair is required, and an odd character count is rejected.
    /// </summary>
    private static void parseText (LinkAdapterFrame frame, byte[] data, int start_index, int length) {
      if (length < TEXT_LENGTH_MIN) 
        throw new LinkAdapterFrameException 
          (LinkAdapterFrameErrorTypes.TEXT_TOO_SHORT, start_index);
      if (length % 2 != 0) 
        throw new LinkAdapterFrameException 
          (LinkAdapterFrameErrorTypes.TEXT_WRONG_ALIGN, start_index);

      var buff = new List <byte> ();
      for (int i = start_index; i < start_index + length; i += 2) {
        int conv = ConvertAscHexToNum (data[i], data[i+1]);
        if (conv < 0) 
          throw new LinkAdapterFrameException 
            (LinkAdapterFrameErrorTypes.TEXT_DATA_INVALID, i);
        buff.Add (Convert.ToByte (conv));
      }
      frame.Text = buff.ToArray ();
    }

    /// <summary>
    /// Reads the first four footer characters as the CRC; any further characters before EOT are
    /// accepted and ignored.
    /// </summary>
    private static void parseFooter (LinkAdapterFrame frame, byte[] data, int start_index, int length) {
      int index = start_index;
      if (length < FOOTER_LENGTH_MIN)
        throw new LinkAdapterFrameException 
          (LinkAdapterFrameErrorTypes.FOOTER_TOO_SHORT, index);

      int crc = ConvertAscHexToNum (data[index+0], data[index+1], 
                                    data[index+2], data[index+3]);
      if (crc < 0)
        throw new LinkAdapterFrameException 
          (LinkAdapterFrameErrorTypes.FOOTER_CRC_INVALID, index);
      frame.CRC      = (ushort) crc;
      index         += 4;
    }

    /*
     * LinkAdapterFrame ==> 送信用バイト配列
     */
    public static byte[] ConvertFrameToBytes (LinkAdapterFrame frame) {
      var buff = new List <byte> ();

      // start header data
      buff.Add (SOH);

      byte[] count = ConvertNumToAscHex (frame.Count, 2);
      if (count == null) 
        throw new LinkAdapterFrameException 
          (LinkAdapterFrameErrorTypes.CANT_GENERATE_COUNT, 0);
      buff.AddRange (count);
      
      for (int i = 0; i < 16; i++ ) 
        buff.Add (0);

      // start text data
      buff.Add (STX);

      // text_start is always 20 here: SOH, two count characters, 16 reserved bytes and STX come
      // before the first text character.
      int text_start = buff.Count;
      if(frame.Text != null){
        for (int i = 0; i < frame.Text.Length; i++) {
          byte[] hexNum = ConvertNumToAscHex (frame.Text[i], 2);
          if (hexNum == null) 
            throw new LinkAdapterFrameException 
              (LinkAdapterFrameErrorTypes.CANT_GENERATE_TEXT, 0);
          buff.AddRange (hexNum);
        }
      }

      // The CRC is computed before ETX is appended, so it covers only the text characters, as
      // ParseBytes expects.
      var crc = ConvertNumToAscHex 
        (CalcCRC (buff.ToArray (), text_start, buff.Count - text_start), 4);
      if (crc == null) 
        throw new LinkAdapterFrameException 
          (LinkAdapterFrameErrorTypes.CANT_GENERATE_CRC, 0);

      // frame footer data
      buff.Add (ETX);
      buff.AddRange (crc);

      buff.Add (EOT);
      return buff.ToArray ();
    }

    /// <summary>
    /// Prefixes two '0' characters so the four-digit parser can decode a single byte value, for
    /// example '1','F' becomes "001F", which is 31.
    /// </summary>
    public static int ConvertAscHexToNum (byte c1, byte c2) {
      return ConvertAscHexToNum ((byte)'0', (byte)'0', c1, c2);
    }

    /// <summary>
    /// Returns -1 instead of throwing when the characters are not hex, and every caller checks for
    /// it; four hex digits cannot exceed 0xFFFF, so valid results lie in 0..65535.
    /// </summary>
    public static int ConvertAscHexToNum (byte c1, byte c2, byte c3, byte c4) {
      byte[] bytes = new byte[] { c1, c2, c3, c4 };
      try {
        return Convert.ToInt32 (Encoding.GetEncoding ("ASCII").GetString (bytes), 16);
      } catch (Exception) {
        return -1;
      }
    }


    /// <summary>
    /// The format is "X" plus digit, giving uppercase hex zero-padded to at least digit characters,
    /// for example (0x1F, 2) gives "1F"; a wider value produces more characters. Returns null if
    /// encoding fails.
    /// </summary>
    public static byte[] ConvertNumToAscHex (int num, int digit) {
      byte[] hexNum;
      string format = "X" + digit.ToString ();
      try {
        hexNum = Encoding.GetEncoding ("ASCII").GetBytes (num.ToString (format));
      } catch (System.Exception) {
        hexNum = null;
      }
      return hexNum;
    }

    /// <summary>
    /// CRC-16 を計算する関数
    /// </summary>
    /// <param name="data">CRCを求めたい文字列バイト配列</param>
    /// <param name="offset">CRCを求めたい開始位置（０から開始）</param>
    /// <param name="length">CRCを求めたい文字列バイト配列長</param>
    /// <returns>求めたCRC</returns>
    public static ushort CalcCRC (byte[] data, int offset, int length) {
      ushort crc = 65535;

      for (int u = offset; u < offset + length; u++) {
        crc ^= data[u];
        for (int h = 0; h < 8; h++) {
          if ((crc & 0x0001) == 1) {
            crc >>= 1;
            crc ^= 0xa001;
          } else {
            crc >>= 1;
          }
        }
      }
      return crc;
    }
  }
}

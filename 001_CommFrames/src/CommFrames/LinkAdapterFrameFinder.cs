/*
 * Accumulates incoming bytes and repeatedly cuts frames from the front of the buffer, handing
 * complete frames to Found and malformed spans to ErrorRaised.
 */
using System;

namespace CommFrames {
  public class LinkAdapterFrameFinder : FrameFinder {
    public      Action<byte[]>       Found        { get; set; }
    public      Action<int, byte[]>  ErrorRaised  { get; set; }

    ReceiveBuffer receiveBuffer;
    public readonly int RECEIVE_BUFFER_SIZE = 2048;

    public LinkAdapterFrameFinder () {
      receiveBuffer = new ReceiveBuffer (RECEIVE_BUFFER_SIZE);
    }

    public void Reset () {
      receiveBuffer.Clear ();
    }

    /**
     * フレーム受信処理
     */
    public void ReceiveFrame (byte[] data, int length) {
      receiveBuffer.Push (data, 0, length);
      LinkAdapterFrameException exception = null;

      // Each pass scans from the buffer start, and the frame end or error position decides how
      // many bytes to pop, so the loop stops only when the buffer is empty or holds just an
      // incomplete frame.
      while (0 != receiveBuffer.Count) {
        int pos;
        exception = null;
        try {
          pos = LinkAdapterFrame.FindFrame 
            (receiveBuffer.Data, 0, receiveBuffer.Count);
        } catch (LinkAdapterFrameException ex) {
          // SOH から EOT までがエラーポジション。
          exception = ex;
          pos = ex.ErrorPosition;
        }

        // SOH_DUPLICATE の位置は次のフレームの SOH なので、それは残す。
        byte[] buff = receiveBuffer.Pop (exception?.ErrorType == LinkAdapterFrameErrorTypes.SOH_DUPLICATE ? pos : pos + 1);

        if (null == exception) {
          if (pos < 0) break; // 引数のデータが足りないので戻って返る。
          // 正常にフレーム抽出できた場合
          Found?.Invoke (buff);
        } else {
          if (exception.ErrorType != LinkAdapterFrameErrorTypes.INVALID_DATA)
            // SOH をスタートビットと思ってフレーム抽出できなかった場合。
            // SOH なし文字化けは上で沢山読み捨てられているはずだから、エラーを返さない。
            // 次からフレームを想定、破棄して走査開始。
            ErrorRaised?.Invoke ((int)exception.ErrorType, buff);
        }
      }
    }

    /// <summary>
    /// Does nothing, so a partial frame stays buffered until more data or Reset.
    /// </summary>
    public void ReceiveTimeout () { }
  }
}

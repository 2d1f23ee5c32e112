/*
 * Incremental frame detector contract: raw chunks go in through ReceiveFrame, and results come out
 * through the Found and ErrorRaised callbacks.
 */
using System;

namespace CommFrames {
  public interface FrameFinder {
    Action <byte[]> Found { get; set; }
    Action <int, byte[]> ErrorRaised { get; set; }
    void Reset     ();
    void ReceiveFrame (byte[] data, int length);
    void ReceiveTimeout ();
  }
}

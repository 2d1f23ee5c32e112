/*
 * Abstract base for frame errors that carries a numeric error code beside the message.
 */
using System;

namespace CommFrames {

  public abstract class CommFrameException : Exception {
    public int ErrorCode { get; private set; }

    public CommFrameException (int errCode, string msg) : base (msg) {
      ErrorCode = errCode;
    }

  }
}

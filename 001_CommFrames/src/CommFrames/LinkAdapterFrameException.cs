/*
 * Frame error holding its error type, whose enum name becomes the message and numeric value the
 * code, plus the buffer index where scanning stopped.
 */
namespace CommFrames {
  public class LinkAdapterFrameException : CommFrameException {
    public LinkAdapterFrameErrorTypes ErrorType { get; private set; }
    public int ErrorPosition { get; private set; }

    public LinkAdapterFrameException (LinkAdapterFrameErrorTypes errType, int errPos) 
      : base ((int)errType, errType.ToString ()) {
      ErrorType = errType;
      ErrorPosition= errPos;
    }
  }
}

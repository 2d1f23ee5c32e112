/*
 * Frame error carrying a TccLinkFrameErrorTypes value, whose name is the message and numeric value
 * the code.
 */
namespace CommFrames {
  public class TccLinkFrameException : CommFrameException {
    public TccLinkFrameErrorTypes ErrorType { get; private set; }

    public TccLinkFrameException (TccLinkFrameErrorTypes errType) 
      : base ((int)errType, errType.ToString()) {
      ErrorType = errType;
    }
  }
}

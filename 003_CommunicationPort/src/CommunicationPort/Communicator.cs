/*
 * Exposes a single class to callers, covering connect, send, receive and the end of a session.
 * Connect opens a CommPort with a copy of the config and passes the receiver's raw chunks to a
 * LinkAdapterFrameFinder. The finder's found frames and errors are raised as events. Send wraps a
 * TccLinkFrame in a LinkAdapterFrame with a rolling counter and queues it for the sender. When
 * either task ends, the other is stopped and Finished is raised once, guarded by an interlocked
 * flag. All events fire on worker threads.
 */
using CommFrames;
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace Communication
{
    public class CommRecivedFrameEventArgs : EventArgs
    {
        public LinkAdapterFrame Frame { get; private set; }
        public byte[] RawData { get; private set; }
        public CommRecivedFrameEventArgs(LinkAdapterFrame frame, byte[] data)
        {
            Frame = frame;
            RawData = data;
        }
    }

    public class CommRaisedReceiveErrorEventArgs : EventArgs
    {
        public int ErrorCode { get; private set; }
        public byte[] RawData { get; private set; }
        public CommRaisedReceiveErrorEventArgs(int ec, byte[] data)
        {
            ErrorCode = ec;
            RawData = data;
        }
    }
        
    public class CommCompletedSendEventArgs : EventArgs
    {
        public byte[] RawData { get; private set; }
        public CommCompletedSendEventArgs(byte[] data)
        {
            RawData = data;
        }
    }

    public class CommFinishedEventArgs : EventArgs
    {
        public bool IsError { get; private set; }
        public string ErrorMessage { get; private set; }
        public CommFinishedEventArgs(bool isErr, string errMsg)
        {
            IsError = isErr;
            ErrorMessage = errMsg;
        }
    }

    /// <summary>
    /// 外部にはこのクラスのみ公開して通信管理を行う
    /// </summary>
    public class Communicator : IDisposable
    {
        CommPort commPort;
        CommReceiver receiver;
        CommSender sender;

        public event EventHandler<CommRecivedFrameEventArgs> ReceivedFrame;
        public event EventHandler<CommRaisedReceiveErrorEventArgs> RaisedReceiveError;
        public event EventHandler<CommCompletedSendEventArgs> CompletedSend;
        public event EventHandler<CommFinishedEventArgs> Finished;

        
        /// <summary>
        /// Valid only after Connect, since commPort is created there.
        /// </summary>
        public string PortName { get => commPort.Config.PortName; }

        FrameFinder frameFinder;
        /// <summary>
        /// Rolling count written into each outgoing frame; it wraps from 0xFF to 0x00 under C#'s
        /// default unchecked arithmetic.
        /// </summary>
        byte frameCounter = 0x00;
        /// <summary>
        /// 0 until the first task end raises Finished, then 1; Connect resets it.
        /// </summary>
        int finishedRaised = 0;
        bool NoChecksumMode;

        public Communicator(bool L_NoChecksumMode)
        {
            NoChecksumMode = L_NoChecksumMode;
        }
        
        public void Dispose()
        {
            sender?.Stop();
            receiver?.Stop();
            commPort?.Close();
        }


        public bool IsConnected { get; private set; }

        /// <summary>
        /// ポートを開き、受信・送信タスクを開始する
        /// </summary>
        public CommResult Connect(CommPortConfig config)
        {
            commPort = new CommPort();
            var ret = commPort.Open(new CommPortConfig(config));
            if (ret != CommResult.OK) return ret;
            // The finder receives the receiver's raw chunks and timeouts; its Found and
            // ErrorRaised callbacks become the ReceivedFrame and RaisedReceiveError events.
            frameFinder = new LinkAdapterFrameFinder { Found = onReceivedFrame, ErrorRaised = onRaisedReceiveError };
            receiver = new CommReceiver(commPort) { Received = frameFinder.ReceiveFrame, ReceiveTimeoutRaised = frameFinder.ReceiveTimeout, Finished = onFinished };
            // The receiver's end goes to onFinished, which also closes the port; the sender's end
            // only stops the receiver, which then reports its own end.
            sender = new CommSender(commPort) { CompletedSend = onCompletedSend, Finished = onSenderEnd };
            // Reset before the tasks start so that the first end of this connection can raise
            // Finished.
            finishedRaised = 0;
            receiver.Start();
            sender.Start();
            IsConnected = true;
            return ret;
        }


        public void Disconnect()
        {
            // Cleared first so Send refuses new frames at once; Stop does not wait, so the tasks
            // may still end later and raise Finished.
            IsConnected = false;
            sender?.Stop();
            receiver?.Stop();
            commPort?.Close();
        }

        void onReceivedFrame(byte[] frameData)
        {
            try
            {
                // A LinkAdapterFrameException from parsing or from a handler is swallowed, so a
                // malformed frame raises no event.
                var args = new CommRecivedFrameEventArgs(new LinkAdapterFrame(NoChecksumMode, frameData), frameData);
                ReceivedFrame?.Invoke(this, args);
            }
            catch (LinkAdapterFrameException)
            {
                // ここでLinkAdapterFrameの解析に失敗してるぽ
            }
        }

        void onRaisedReceiveError(int ec, byte[] bytes)
        {
            var args = new CommRaisedReceiveErrorEventArgs(ec, bytes);
            RaisedReceiveError?.Invoke(this, args);
        }

        /// <summary>
        /// Runs on the receiver's thread when its loop ends, whether through Stop or an error.
        /// </summary>
        void onFinished(CommEndResult args)
        {
            IsConnected = false;
            sender?.Stop();
            commPort?.Close();
            raiseFinished(args);
        }


        void onCompletedSend(byte[] sentData)
        {
            CompletedSend?.Invoke(this, new CommCompletedSendEventArgs(sentData));
        }

        void onSenderEnd(CommEndResult args)
        {
            receiver?.Stop();
            raiseFinished(args);
        }

        private void raiseFinished(CommEndResult args)
        {
            // Exchange returns the old value: the first caller sees 0 and raises the event, and
            // every later caller sees 1 and returns, so both tasks ending still raise Finished
            // once.
            if (Interlocked.Exchange(ref finishedRaised, 1) != 0) return;
            Finished?.Invoke(this, new CommFinishedEventArgs(args.IsError, args.ErrorMessage));
        }
        public bool Send(TccLinkFrame tl_frame)
                {
                    // Returning true means only that the frame was queued; the write happens later
                    // on the sender's thread and is reported through CompletedSend.
                    if (!this.IsConnected)
                    {
                        return false;
                    }
                    var LA_frame = new LinkAdapterFrame(NoChecksumMode, null);
                    // Masking with 0xff has no effect on a byte; frames carry 0, 1, …, 255, 0, …
                    // in send order.
                    LA_frame.Count = (byte)(frameCounter &( 0xff));
                    LA_frame.Text = tl_frame.GetBytes();
                    sender?.Send(LA_frame.GetBytes());
                    frameCounter++;
                    return true;
                }
            }
        }

/*
 * Holds the two worker loops that run on CommTaskBase. CommSender takes byte arrays from a
 * blocking queue, writes each one to the port and reports it through CompletedSend. CommReceiver
 * reads the port into one reused buffer, passes the buffer and byte count to Received, and reports
 * read timeouts through ReceiveTimeoutRaised. Both loops turn the serial exceptions they catch
 * into a CommEndResult with IsError set. Cancellation ends either loop as a normal, error-free
 * result.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using CommFrames;

namespace Communication
{
    /// <summary>
    /// 通信タスクの終了時に、コールバックとして呼ばれてほしいメソッドは CommEndResult 型の引数を持たせること。
    /// </summary>
    public class CommEndResult
    {
        /// <summary>
        /// False when the loop ended through cancellation or normal completion; ErrorMessage is
        /// then empty.
        /// </summary>
        public bool IsError { get; private set; }
        public string ErrorMessage { get; private set; }
        public CommEndResult(bool isErr, string errMsg)
        {
            IsError = isErr;
            ErrorMessage = errMsg;
        }
    }

    /// <summary>
    /// ポートにデータを送り続けるクラス
    /// </summary>
    internal class CommSender : CommTaskBase
    {
        // 送信するデータの入ったキュー
        // 送信要求からスレッドへ渡すためBlockingCollection<T>を使用    
        private BlockingCollection<byte[]> sendQueue = new BlockingCollection<byte[]>();   // 開始直後の送信要求も受けられるように先に作る
        /// <summary>
        /// Invoked on the sender's worker thread after Write has returned for each array.
        /// </summary>
        public Action<byte[]> CompletedSend;

        public CommSender(CommPort port) : base(port)
        {            
        }
        
         protected override CommEndResult run(CancellationToken token)
        {
            // Reuses the queue, or makes a new one if an earlier run set the field to null, so a
            // restarted sender accepts data again.
            var queue = sendQueue ?? (sendQueue = new BlockingCollection<byte[]>());
            var isError = true;
            var errMsg = "";

            try
            {
                // Blocks until an item arrives and throws OperationCanceledException when the
                // token is cancelled while waiting; that case counts as a normal end below.
                foreach (var data in queue.GetConsumingEnumerable(token))
                {
                    // Cancellation noticed between items ends the loop without an exception; any
                    // queued data not yet written is dropped.
                    if (token.IsCancellationRequested)
                    {
                        break;
                    }
                   commPort.Write(data, 0, data.Length);
                   CompletedSend?.Invoke(data);
                }
                errMsg = "";
                isError = false;
            }
            catch (OperationCanceledException)
            {
                errMsg = "";
                isError = false;
            }
            catch (ArgumentNullException)
            {
                errMsg = "SerialPort Error    : ArgumentNullException";
            }
            catch (InvalidOperationException)
            {
                errMsg = "SerialPort Error    : InvalidOperationException";
            }
            catch (ArgumentOutOfRangeException)
            {
                errMsg = "SerialPort Error    : ArgumentOutOfRangeException";
            }
            catch (ArgumentException)
            {
                errMsg = "SerialPort Error    : ArgumentException";
            }
            catch (System.IO.IOException)
            {
                errMsg = "SerialPort Error    : IOException";
            }
            catch (System.UnauthorizedAccessException)
            {
                errMsg = "SerialPort Error    : UnauthorizedAccessException";
            }
            // The field is cleared before disposal so that later Send calls become no-ops through
            // ?. and do not reach a disposed queue.
            sendQueue = null;
            queue.Dispose();
            return new CommEndResult(isError, errMsg);
        }

        /// <summary>
        /// Data is only queued here and reaches the port when the worker dequeues it; after the run
        /// ends it is silently dropped.
        /// </summary>
        public void Send(byte[] data) => sendQueue?.TryAdd(data);
    }

    /// <summary>
    /// ポートから受信したデータを通知するクラス
    /// </summary>
    internal class CommReceiver : CommTaskBase
    {
        public readonly int READ_BUF_SIZE = CommPort.DEFAULT_READ_BUF_SIZE * 2;
        /// <summary>
        /// Receives the shared buffer and the byte count; the next Read overwrites the same array,
        /// so handlers must copy what they keep before returning.
        /// </summary>
        public Action<byte[], int> Received;
        public Action ReceiveTimeoutRaised;

        public CommReceiver(CommPort port) : base(port)
        {
        }

        protected override CommEndResult run(CancellationToken token)
        {
            var readBuf = new byte[READ_BUF_SIZE];
            int numReadBytes = 0;
            var isError = true;

            var errMsg = "";

            try
            {
                // The token is checked only between reads, so with no incoming data a Stop takes
                // effect after up to one ReadTimeout (1000 ms by default).
                while (!token.IsCancellationRequested)
                {
                    try
                    {
                        numReadBytes = commPort.Read(readBuf, 0, readBuf.Length);
                        Received?.Invoke(readBuf, numReadBytes);
                    }
                    catch (TimeoutException)
                    {
                        // A timeout is not an error; the loop continues after notifying the
                        // listener.
                        ReceiveTimeoutRaised?.Invoke();
                    }
                }
                errMsg = "";
                isError = false;
            }
            catch (ArgumentNullException)
            {
                errMsg = "SerialPort Error    : ArgumentNullException";
            }
            catch (InvalidOperationException)
            {
                errMsg = "SerialPort Error    : InvalidOperationException";
            }
            catch (ArgumentOutOfRangeException)
            {
                errMsg = "SerialPort Error    : ArgumentOutOfRangeException";
            }
            catch (ArgumentException)
            {
                errMsg = "SerialPort Error    : ArgumentException";
            }
            catch (System.IO.IOException)
            {
                errMsg = "SerialPort Error    : IOException";
            }
            catch (System.UnauthorizedAccessException)
            {
                errMsg = "SerialPort Error    : UnauthorizedAccessException";
            }
            return new CommEndResult(isError, errMsg);
        }
    }
}

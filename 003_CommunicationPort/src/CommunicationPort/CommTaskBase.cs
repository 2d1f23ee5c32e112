/*
 * Runs a subclass's run loop on a long-running task and hands its result to Finished on that same
 * thread. Stop only requests cancellation and does not wait for the loop to end.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;

namespace Communication
{
    /// <summary>
    /// 送信、受信のタスクのベースクラス
    /// </summary>
    internal abstract class CommTaskBase
    {
        protected CommPort commPort;
        CancellationTokenSource cts = null;
        Task task = null;

        public CommTaskBase(CommPort port)
        {
            commPort = port;
        }

        // タスク終了時のコールバック
        public Action<CommEndResult> Finished;

        protected abstract CommEndResult run(CancellationToken token);

        public void Start()
        {
            // A new token source on each Start, so a cancelled one is never reused.
            cts = new CancellationTokenSource();
            // 通信中ずっと回るループなので、スレッドプールの空きを待たない専用スレッドで動かす
            task = Task.Factory.StartNew(() => Finished?.Invoke(run(cts.Token)), TaskCreationOptions.LongRunning);
        }

        public void Stop()
        {
            cts?.Cancel();
        }        
    }
}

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

        protected abstract CommEndResult run(CancellationToken token);

        public void Stop()
        {
            cts?.Cancel();
        }        
    }
}

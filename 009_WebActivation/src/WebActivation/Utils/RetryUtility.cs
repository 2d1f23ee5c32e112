/*
 * Runs an action up to maxRetry times, tracing each exception and blocking for waitTime
 * milliseconds between attempts, and rethrows the last failure. With maxRetry 3 and waitTime 500,
 * there are three attempts and two 500 ms waits; the third exception is rethrown. A maxRetry of
 * zero or less never runs the action.
 */
using System;
using System.Threading.Tasks;

namespace ServiceToolUart.Common.Utils
{

    public class RetryUtility
    {
        public static void Retry(Action action, int maxRetry = 3, int waitTime = 1000)
        {
            var retryCount = 0;
            while (retryCount < maxRetry)
            {
                try
                {
                    action.Invoke();
                }
                catch (Exception ex)
                {
                    Tracer.Write(ex);
                    retryCount++;
                    if (retryCount < maxRetry)
                    {
                        // Wait blocks the calling thread, so a caller on a UI thread freezes
                        // during each pause.
                        Task.Delay(waitTime).Wait();
                        continue;
                    }
                    else
                    {
                        // The bare throw keeps the original exception and its stack trace for the
                        // caller.
                        throw;
                    }
                }

                // The loop ends after the first attempt that does not throw.
                break;
            }
        }
    }
}

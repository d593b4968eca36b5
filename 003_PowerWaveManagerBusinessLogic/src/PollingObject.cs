using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    ///     This class is used as a thread safe periodic poller which checks the status of CheckMachineCondition
    ///     and exits the polling process once the condition is satisfied, polling is cancelled or the retry limit is reached.
    /// </summary>
    public sealed class PollingObject
    {
        public const int MinimumPollingInterval = 250;
        public const int DefaultRetryLimit = 10;

        private bool conditionSatisfied;
        private readonly CheckMachineCondition checkMachineCondition;
        private readonly int interval;
        private readonly int retryLimit;
        private Exception exception;
        private CancellationTokenSource tokenSource;

        public delegate bool CheckMachineCondition();

        private delegate void AsyncPollingMethodCaller();

        public event EventHandler<AsyncCompletedEventArgs> OnPollResult;

        /// <summary>
        ///     Creates a new Polling object with a delegate to check the machine condition and an interval in between checks.
        /// </summary>
        /// <param name="checkMachineCondition">
        ///     Pointer to Manager level CheckMachineCondition which can return that condition is
        ///     either satisfied or not.
        /// </param>
        /// <param name="interval">Polling Duration in milliseconds.</param>
        /// <param name="retryLimit">Number of times the check machine condition can throw the same exception before exiting.</param>
        public PollingObject(CheckMachineCondition checkMachineCondition, int interval, int retryLimit = DefaultRetryLimit)
        {
            this.checkMachineCondition = checkMachineCondition;
            this.interval = interval;
            this.retryLimit = retryLimit;
        }

        /// <summary>
        ///     Internal member which performs the periodic polling.
        /// </summary>
        /// <param name="cancellationToken">
        ///     Passes in the cancellation token used to determine whether the subsequent polling
        ///     attempts should be terminated.
        /// </param>
        private async void PollingMethodAsync(CancellationToken cancellationToken)
        {
            // The countdown starts over on each BeginPolling call and is reduced only by
            // consecutive failures that match.
            var retries = retryLimit;
            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    // Evaluate the machine condition on a background thread
                    await Task.Run(() => conditionSatisfied = checkMachineCondition.Invoke());

                    // Only quit polling if condition is indicated true
                    if (conditionSatisfied)
                    {
                        // The finally block still runs before the loop exits, so one more interval
                        // delay passes after success.
                        break;
                    }
                }
                catch (Exception e)
                {
                    // Determine is exception thrown matches previous exception, else reset retries
                    if (exception != null
                        && e.GetType() == exception.GetType()
                        && e.Source != null
                        && e.Source == exception.Source
                        && e.TargetSite != null
                        && e.TargetSite == exception.TargetSite)
                    {
                        // A failure counts against the limit only when its type, Source and
                        // TargetSite all match the previous failure. With retryLimit 10, the first
                        // failure sets the count to 10, and 10 more identical failures bring it to
                        // 0. That is 11 in a row before polling stops.
                        --retries;
                    }
                    else
                    {
                        // A different failure, or the first one, restores the full count.
                        // Alternating failures therefore never end the polling.
                        retries = retryLimit;
                    }
                    // Record exception
                    exception = e;

                    // If retry count is reached, break polling
                    if (retries <= 0)
                    {
                        // When retryLimit is 0 or negative, polling stops on the first exception.
                        break;
                    }
                }
                finally
                {
                    // Wait for the specified polling interval
                    try
                    {
                        // Cancelling during the wait throws here and the empty catch swallows it.
                        // The loop condition then sees the cancellation and exits without calling
                        // the condition again.
                        await Task.Delay(interval, cancellationToken);
                    }
                    catch {}
                }
            }

            OnOnPollResult(new AsyncCompletedEventArgs(conditionSatisfied ? null : exception, cancellationToken.IsCancellationRequested, null));
        }

        /// <summary>
        ///     Call method to BeginPolling
        /// </summary>
        public void BeginPolling()
        {
            // Each call creates a new source, and CancelPolling cancels only the most recent one.
            tokenSource = new CancellationTokenSource();
            PollingMethodAsync(tokenSource.Token);
        }

        /// <summary>
        ///     Call method to CancelPolling
        /// </summary>
        public void CancelPolling()
        {
            // Before BeginPolling the source is null, so this does nothing.
            tokenSource?.Cancel();
        }

        private void OnOnPollResult(AsyncCompletedEventArgs e)
        {
            OnPollResult?.Invoke(this, e);
        }
    }
}

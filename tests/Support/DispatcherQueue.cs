namespace Ident.Tests.Support
{
    using System.Windows.Threading;

    /// <summary>
    /// Runs the work queued on the calling thread's dispatcher (tests have no message loop).
    /// </summary>
    public static class DispatcherQueue
    {
        /// <summary>
        /// Runs every operation queued at a priority above Background on this thread's dispatcher, then returns.
        /// </summary>
        public static void RunPending()
        {
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(f => ((DispatcherFrame)f).Continue = false), frame);
            Dispatcher.PushFrame(frame);
        }
    }
}

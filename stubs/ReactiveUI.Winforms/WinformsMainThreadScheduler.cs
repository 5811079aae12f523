// Stand-in for ReactiveUI's WinForms main-thread scheduler, written from the project's callers.
using System;
using System.Reactive.Concurrency;
using System.Threading;
using System.Windows.Forms;

namespace ReactiveUI.Winforms
{
    /// <summary>
    /// RxApp.MainThreadScheduler for WinForms: runs work on the UI thread, the first thread seen with
    /// a WinForms synchronization context (one is installed when a thread creates its first control).
    /// Work scheduled on that thread without delay runs at once; from other threads it is posted to the
    /// UI thread's message loop. Until a UI thread is known, work runs on the thread pool.
    /// </summary>
    internal sealed class WinformsMainThreadScheduler : LocalScheduler
    {
        private static volatile IScheduler uiThread;

        /// <summary>
        /// Takes the calling thread as the UI thread if none is known yet and it has a WinForms
        /// synchronization context.
        /// </summary>
        internal static void NoteCurrentThread()
        {
            if (uiThread == null && SynchronizationContext.Current is WindowsFormsSynchronizationContext context)
            {
                uiThread = new SynchronizationContextScheduler(context, false);
            }
        }

        /// <inheritdoc/>
        public override IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<IScheduler, TState, IDisposable> action)
        {
            NoteCurrentThread();
            return (uiThread ?? DefaultScheduler.Instance).Schedule(state, dueTime, action);
        }
    }
}

// Stand-in for ReactiveUI's WinForms view activation, written from the project's callers.
using System;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace ReactiveUI.Winforms
{
    /// <summary>
    /// Activates a WinForms control (for WhenActivated) when its window handle is created and
    /// deactivates it when the handle is destroyed, as on closing or disposing its form.
    /// A handle that is only being re-created does not deactivate the control.
    /// </summary>
    public class ActivationForViewFetcher : IActivationForViewFetcher
    {
        /// <inheritdoc/>
        public int GetAffinityForView(Type view)
        {
            return typeof(Control).IsAssignableFrom(view) ? 10 : 0;
        }

        /// <inheritdoc/>
        public IObservable<bool> GetActivationForView(IActivatableView view)
        {
            if (!(view is Control control))
            {
                return Observable.Return(false);
            }

            // HandleCreated runs on the thread that owns the control, which tells the scheduler the UI thread.
            var created = Observable.FromEventPattern(h => control.HandleCreated += h, h => control.HandleCreated -= h)
                .Do(_ => WinformsMainThreadScheduler.NoteCurrentThread())
                .Select(_ => true);
            var destroyed = Observable.FromEventPattern(h => control.HandleDestroyed += h, h => control.HandleDestroyed -= h)
                .Where(_ => !control.RecreatingHandle)
                .Select(_ => false);

            return Observable.Defer(() => created.Merge(destroyed).StartWith(control.IsHandleCreated))
                .DistinctUntilChanged();
        }
    }
}

// Stand-in for ReactiveUI's WinForms platform registrations, written from the project's callers.
using System;
using System.Reactive.Concurrency;
using Splat;

namespace ReactiveUI.Winforms
{
    /// <summary>
    /// ReactiveUI calls this class by itself at start-up when ReactiveUI.Winforms.dll lies beside the
    /// program. It registers what WinForms views need: activation for WhenActivated, property
    /// observation of controls for Bind, and a main-thread scheduler on the WinForms UI thread.
    /// </summary>
    public class Registrations : IWantsToRegisterStuff
    {
        /// <inheritdoc/>
        public void Register(Action<Func<object>, Type> registerFunction)
        {
            registerFunction(() => new ActivationForViewFetcher(), typeof(IActivationForViewFetcher));
            registerFunction(() => new WinformsCreatesObservableForProperty(), typeof(ICreatesObservableForProperty));

            // In a unit-test runner ReactiveUI keeps its own synchronous scheduler, so that tests do not
            // depend on a running message loop.
            if (!ModeDetector.InUnitTestRunner())
            {
                RxApp.MainThreadScheduler = new WinformsMainThreadScheduler();
            }
        }
    }
}

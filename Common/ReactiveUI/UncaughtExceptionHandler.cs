using System;
using Splat;

namespace RENMETIX.Milestone.Common.ReactiveUI
{
    /// <summary>
    /// Takes the exceptions that no ReactiveUI pipeline handled (RxApp.DefaultExceptionHandler) and
    /// logs them, so that they do not bring down the VMS client that hosts the plug-in.
    /// </summary>
    public class UncaughtExceptionHandler : IObserver<Exception>, IEnableLogger
    {
        public void OnNext(Exception value)
        {
            this.Log().Error(value, "Unhandled exception in a ReactiveUI pipeline");
        }

        public void OnError(Exception error)
        {
            this.Log().Error(error, "Unhandled exception in a ReactiveUI pipeline");
        }

        public void OnCompleted()
        {
        }
    }
}

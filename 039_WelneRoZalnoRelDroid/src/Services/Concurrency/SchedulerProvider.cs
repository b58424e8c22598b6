/*
 * Supplies the main-looper HandlerScheduler as the Dispatcher, so work scheduled on it runs on the
 * Android UI thread.
 */
using System.Reactive.Concurrency;
using WelneRo.ZalnoRel.Application.Services.Concurrency;

namespace WelneRo.ZalnoRel.Droid.Services.Concurrency
{
    internal class SchedulerProvider : SchedulerProviderBase
    {
        public override IScheduler Dispatcher
        {
            get
            {
                return HandlerScheduler.MainThreadScheduler;
            }
        }
    }
}

/*
 * Gives the framework's scheduler provider the main-looper HandlerScheduler as its dispatcher
 * scheduler.
 */
using WelneRo.Framework.Core.Services.Concurrency;
using System.Reactive.Concurrency;

namespace WelneRo.BrilaRex.Droid.Services.Concurrency
{
    class SchedulerProvider : SchedulerProviderBase
    {
        public override IScheduler Dispatcher => HandlerScheduler.MainThreadScheduler;
    }   
}

/*
 * Gives one place to get Rx schedulers. Each concrete member returns a built-in Rx scheduler, and
 * subclasses supply the dispatcher scheduler.
 */
using System.Reactive.Concurrency;

namespace WelneRo.ZalnoRel.Application.Services.Concurrency
{
    public abstract class SchedulerProviderBase : ISchedulerProvider
    
    {
        /// <summary>
        /// Abstract, so each derived provider chooses this scheduler.
        /// </summary>
        public abstract IScheduler Dispatcher { get; }
        public IScheduler CurrentThread => CurrentThreadScheduler.Instance;
        public IScheduler Immediate => ImmediateScheduler.Instance;
        public IScheduler NewThread => NewThreadScheduler.Default;
        public IScheduler ThreadPool => ThreadPoolScheduler.Instance;
        public IScheduler TaskPool => TaskPoolScheduler.Default;
    }
}

/*
 * Provides Reactive Extensions schedulers for the current thread, a dispatcher, immediate,
 * new-thread, thread-pool and task-pool execution through one injectable interface.
 */
using System.Reactive.Concurrency;

namespace WelneRo.ZalnoRel.Application.Services.Concurrency
{
    public interface ISchedulerProvider
    {
        IScheduler CurrentThread { get; }

        IScheduler Dispatcher { get; }

        IScheduler Immediate { get; }

        IScheduler NewThread { get; }

        IScheduler ThreadPool { get; }
        IScheduler TaskPool { get; }
    }
}

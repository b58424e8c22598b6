/*
 * Exposes six Rx schedulers through one injectable provider, so callers ask for a scheduler by
 * role instead of creating one.
 */
using System.Reactive.Concurrency;

namespace WelneRo.Framework.Core.Services.Concurrency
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

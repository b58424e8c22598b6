using System.Reactive.Concurrency;

namespace WelneRo.Framework.Core.Services.Concurrency {
    /// <summary>
    /// Base implementation of ISchedulerProvider.
    /// </summary>
    public abstract class SchedulerProviderBase : ISchedulerProvider {
        /// <summary>
        /// <see cref="ISchedulerProvider.Dispatcher"/>
        /// </summary>
        public abstract IScheduler Dispatcher { get; }

        /// <summary>
        /// <see cref="ISchedulerProvider.CurrentThread"/>
        /// </summary>
        public IScheduler CurrentThread => CurrentThreadScheduler.Instance;

        /// <summary>
        /// <see cref="ISchedulerProvider.Immediate"/>
        /// </summary>
        public IScheduler Immediate => ImmediateScheduler.Instance;

        /// <summary>
        /// <see cref="ISchedulerProvider.NewThread"/>
        /// </summary>
        public IScheduler NewThread => NewThreadScheduler.Default;

        /// <summary>
        /// <see cref="ISchedulerProvider.ThreadPool"/>
        /// </summary>
        public IScheduler ThreadPool => ThreadPoolScheduler.Instance;

        /// <summary>
        /// <see cref="ISchedulerProvider.TaskPool"/>
        /// </summary>
        public IScheduler TaskPool => TaskPoolScheduler.Default;
    }
}

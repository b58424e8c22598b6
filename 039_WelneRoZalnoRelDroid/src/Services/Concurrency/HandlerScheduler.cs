/*
 * Implements an Rx scheduler on an Android Handler by posting work to the handler's looper thread;
 * the static MainThreadScheduler wraps the main looper. Each overload returns a disposable that
 * uses a cancel flag to stop an action that has not run yet. Once the action has run, a
 * SerialDisposable disposes the action's own result.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using Android.OS;

namespace WelneRo.ZalnoRel.Droid.Services.Concurrency
{
    internal class HandlerScheduler : IScheduler
    {
        private static readonly IScheduler _mainThreadScheduler = new HandlerScheduler(new Handler(Looper.MainLooper), Looper.MainLooper.Thread.Id);
        private Handler _handler;
        private long _looperId;

        public HandlerScheduler(Handler handler, long? threadIdAssociatedWithHandler)
        {
            _handler = handler;
            // A null thread id becomes -1, which disables the inline path in Schedule.
            _looperId = threadIdAssociatedWithHandler ?? -1;
        }

        public static IScheduler MainThreadScheduler
        {
            get
            {
                return _mainThreadScheduler;
            }
        }

        public DateTimeOffset Now
        {
            get
            {
                return DateTimeOffset.Now;
            }
        }

        public IDisposable Schedule<TState>(TState state, Func<IScheduler, TState, IDisposable> action)
        {
            var isCancelled = false;
            var innerDisp = new SerialDisposable() {Disposable = Disposable.Empty};

            // When already on the handler's thread, the action runs at once instead of waiting for
            // the next loop.
            if (_looperId > 0 && _looperId == Java.Lang.Thread.CurrentThread().Id)
            {
                return action.Invoke(this, state);
            }

            _handler.Post(() => { if (isCancelled) return; innerDisp.Disposable = action.Invoke(this, state); });
            return new CompositeDisposable(Disposable.Create(() => isCancelled = true), innerDisp);
        }

        public IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<IScheduler, TState, IDisposable> action)
        {
            var isCancelled = false;
            var innerDisp = new SerialDisposable() {Disposable = Disposable.Empty};
            // Ticks are 100 ns, so dividing by 10 and then by 1000 gives milliseconds: 1.5 s is
            // 15,000,000 ticks, which gives 1500 ms.
            _handler.PostDelayed(() => { if (isCancelled) return; innerDisp.Disposable = action.Invoke(this, state); }, dueTime.Ticks / 10 / 1000);
            return new CompositeDisposable(Disposable.Create(() => isCancelled = true), innerDisp);
        }

        public IDisposable Schedule<TState>(TState state, DateTimeOffset dueTime, Func<IScheduler, TState, IDisposable> action)
        {
            // Due times already reached run without delay; later ones are turned into a relative
            // delay.
            if (dueTime <= Now)
            {
                return Schedule(state, action);
            }

            return Schedule(state, dueTime - Now, action);
        }
    }
}

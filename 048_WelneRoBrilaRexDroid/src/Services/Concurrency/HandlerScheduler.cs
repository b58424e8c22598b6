/*
 * Rx scheduler that runs actions on an Android Handler's looper, with a shared instance for the
 * main looper. Immediate work runs inline when the caller is already on the handler's thread;
 * otherwise it is posted. Delayed work is posted with a delay, and absolute times are turned into
 * one of these two cases. Each posted schedule returns a disposable that skips the action if it
 * has not run yet and disposes whatever the action returned.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using Android.OS;
using Java.Lang;
using Thread = Java.Lang.Thread;

namespace WelneRo.BrilaRex.Droid.Services.Concurrency
{
    public class HandlerScheduler : IScheduler
    {
        private readonly Handler _handler;
        private readonly long _looperId;

        private static IScheduler _mainThreadScheduler = new HandlerScheduler(new Handler(Looper.MainLooper), Looper.MainLooper.Thread.Id);

        public HandlerScheduler(Handler handler, long? threadIdAssociatedWithHandler)
        {
            _handler = handler;
            // A null thread id becomes -1, which turns off the inline path in Schedule.
            _looperId = threadIdAssociatedWithHandler ?? -1;
        }

        public static IScheduler MainThreadScheduler => _mainThreadScheduler;

        public DateTimeOffset Now => DateTimeOffset.Now;

        public IDisposable Schedule<TState>(TState state, Func<IScheduler,TState, IDisposable> action)
        {
            var isCancelled = false;
            var innerDisp = new SerialDisposable {Disposable = System.Reactive.Disposables.Disposable.Empty};
            // On the looper's own thread the action runs synchronously, and its own disposable is
            // returned directly.
            if (_looperId > 0 && _looperId == Thread.CurrentThread().Id)
            {
                return action(this, state);
            }
           
            _handler.Post(() =>
            {
                // Disposing before the posted runnable executes sets this flag, so the action is
                // skipped; the message itself stays in the handler's queue.
                if (isCancelled)
                {
                    return;
                }
                innerDisp.Disposable = action(this,state);
            });

            return new CompositeDisposable(
                System.Reactive.Disposables.Disposable.Create(() =>
                {
                    isCancelled = true;
                }),
                innerDisp);
        }

        public IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<IScheduler,TState, IDisposable> action)
        {
            var isCancelled = false;
            var innerDisp = new SerialDisposable {Disposable = System.Reactive.Disposables.Disposable.Empty};

            // Ticks are 100 ns, so /10 gives microseconds and /1000 gives milliseconds. For
            // example, 1.5 s is 15,000,000 ticks, which becomes 1500 ms.
            _handler.PostDelayed(() =>
            {
                if (isCancelled)
                {
                    return;
                }
                innerDisp.Disposable = action(this,state);
            }, dueTime.Ticks/10/1000);

            return new CompositeDisposable(
                System.Reactive.Disposables.Disposable.Create(() =>
                {
                    isCancelled = true;
                }),
                innerDisp);
        }

        public IDisposable Schedule<TState>(TState state, DateTimeOffset dueTime, Func<IScheduler,TState, IDisposable> action)
        {
            //
            // The main system scheduler doesn't seem to do anything with
            // the duetimes that are already passed, so we do that here.
            //
            if (dueTime <= Now)
            {
                return Schedule(state, action);
            }

            return Schedule(state, dueTime - Now, action);
        }
    }
}

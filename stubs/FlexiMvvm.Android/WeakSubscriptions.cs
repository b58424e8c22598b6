// Stand-in for FlexiMvvm's Android part (FlexiMvvm.Views): weak subscriptions to the events of Android
// views, dialogs and animators (the source does not keep the handler's owner alive; disposing
// unsubscribes). Written from the project's calls.
using System;
using Android.Animation;
using Android.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Weak.Subscriptions;

namespace FlexiMvvm.Views
{
    public static class AndroidWeakSubscriptions
    {
        public static IDisposable ClickWeakSubscribe(this View view, EventHandler handler)
            => Plain(view, (v, h) => v.Click += h, (v, h) => v.Click -= h, handler);

        public static IDisposable TouchWeakSubscribe(this View view, EventHandler<View.TouchEventArgs> handler)
            => new EventHandlerWeakEventSubscription<View, View.TouchEventArgs>(view, (v, h) => v.Touch += h, (v, h) => v.Touch -= h, handler);

        public static IDisposable FocusChangeWeakSubscribe(this View view, EventHandler<View.FocusChangeEventArgs> handler)
            => new EventHandlerWeakEventSubscription<View, View.FocusChangeEventArgs>(view, (v, h) => v.FocusChange += h, (v, h) => v.FocusChange -= h, handler);

        public static IDisposable CheckedChangeWeakSubscribe(this CompoundButton view, EventHandler<CompoundButton.CheckedChangeEventArgs> handler)
            => new EventHandlerWeakEventSubscription<CompoundButton, CompoundButton.CheckedChangeEventArgs>(view, (v, h) => v.CheckedChange += h, (v, h) => v.CheckedChange -= h, handler);

        public static IDisposable ScrollChangeWeakSubscribe(this View view, EventHandler<View.ScrollChangeEventArgs> handler)
            => new EventHandlerWeakEventSubscription<View, View.ScrollChangeEventArgs>(view, (v, h) => v.ScrollChange += h, (v, h) => v.ScrollChange -= h, handler);

        public static IDisposable TextChangedWeakSubscribe(this TextView view, EventHandler<TextChangedEventArgs> handler)
            => new EventHandlerWeakEventSubscription<TextView, TextChangedEventArgs>(view, (v, h) => v.TextChanged += h, (v, h) => v.TextChanged -= h, handler);

        public static IDisposable EditorActionWeakSubscribe(this TextView view, EventHandler<TextView.EditorActionEventArgs> handler)
            => new EventHandlerWeakEventSubscription<TextView, TextView.EditorActionEventArgs>(view, (v, h) => v.EditorAction += h, (v, h) => v.EditorAction -= h, handler);

        public static IDisposable ShowEventWeakSubscribe(this Dialog dialog, EventHandler handler)
            => Plain(dialog, (d, h) => d.ShowEvent += h, (d, h) => d.ShowEvent -= h, handler);

        public static IDisposable DismissEventWeakSubscribe(this Dialog dialog, EventHandler handler)
            => Plain(dialog, (d, h) => d.DismissEvent += h, (d, h) => d.DismissEvent -= h, handler);

        public static IDisposable CancelEventWeakSubscribe(this Dialog dialog, EventHandler handler)
            => Plain(dialog, (d, h) => d.CancelEvent += h, (d, h) => d.CancelEvent -= h, handler);

        public static IDisposable AnimationEndWeakSubscribe(this Animator animator, EventHandler handler)
            => Plain(animator, (a, h) => a.AnimationEnd += h, (a, h) => a.AnimationEnd -= h, handler);

        /// <summary>A weak subscription to a plain <see cref="EventHandler"/> event.</summary>
        private static IDisposable Plain<TSource>(TSource source, Action<TSource, EventHandler> subscribe, Action<TSource, EventHandler> unsubscribe, EventHandler handler)
            where TSource : class
        {
            if (handler == null)
            {
                throw new ArgumentNullException(nameof(handler));
            }

            // The same owner and method, typed for the generic subscription (which holds the owner weakly).
            var typed = (EventHandler<EventArgs>)Delegate.CreateDelegate(typeof(EventHandler<EventArgs>), handler.Target, handler.Method);
            return new EventHandlerWeakEventSubscription<TSource, EventArgs>(
                source,
                (s, h) => subscribe(s, new EventHandler(h)),
                (s, h) => unsubscribe(s, new EventHandler(h)),
                typed);
        }
    }
}

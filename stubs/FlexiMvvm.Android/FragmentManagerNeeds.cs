// Stand-in for FlexiMvvm's Android part (FlexiMvvm.Views): fragment manager and fragment transaction
// helper the side-bar activity calls. Written from the project's calls.
using System;
using AndroidX.Fragment.App;
using FlexiMvvm.Weak.Subscriptions;

namespace FlexiMvvm.Views
{
    public static class FragmentManagerExtensions
    {
        public static IDisposable BackStackChangedWeakSubscribe(this FragmentManager fragmentManager, EventHandler handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException(nameof(handler));
            }

            // The same owner and method, typed for the generic subscription (which holds the owner weakly).
            var typed = (EventHandler<EventArgs>)Delegate.CreateDelegate(typeof(EventHandler<EventArgs>), handler.Target, handler.Method);
            return new EventHandlerWeakEventSubscription<FragmentManager, EventArgs>(
                fragmentManager,
                (m, h) => m.BackStackChanged += new EventHandler(h),
                (m, h) => m.BackStackChanged -= new EventHandler(h),
                typed);
        }
    }
}

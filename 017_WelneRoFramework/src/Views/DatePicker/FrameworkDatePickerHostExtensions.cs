/*
 * Subscribes a handler to a host's PickerDateSet event through a FlexiMvvm weak event
 * subscription. The subscription is given delegates that add and remove the handler, and the
 * caller keeps the returned IDisposable as its handle.
 */
using System;
using FlexiMvvm.Weak.Subscriptions;

namespace WelneRo.Framework.Views.DatePicker
{
    public static class FrameworkDatePickerHostExtensions
    {
        public static IDisposable PickerDateSetWeakSubscribe(
            this IFrameworkDatePickerHost host,
            EventHandler<FrameworkPickerDateSetEventArgs> handler)
        {
            // Both arguments are checked up front, so a null fails at the call site rather than
            // inside the subscription.
            if (host == null)
                throw new ArgumentNullException(nameof(host));
            if (handler == null)
                throw new ArgumentNullException(nameof(handler));

            return new EventHandlerWeakEventSubscription<IFrameworkDatePickerHost, FrameworkPickerDateSetEventArgs>(
                host,
                (source, eventHandler) => source.PickerDateSet += eventHandler,
                (source, eventHandler) => source.PickerDateSet -= eventHandler,
                handler);
        }
    }
}

/*
 * Attaches handlers to a SearchBar's activation and deactivation events through FlexiMvvm weak
 * subscriptions. Each returns its subscription as an IDisposable for the caller to keep and
 * dispose. Both methods check their arguments first and throw ArgumentNullException on null,
 * before anything is attached.
 */
using System;
using FlexiMvvm.Weak.Subscriptions;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

namespace WelneRo.ZalnoRel.Droid.Utils
{
    public static class SearchBarExtensions
    {
        public static IDisposable SearchModeActivatedWeakSubscribe(
            this SearchBar eventSource,
            EventHandler<EventArgs> eventHandler)
        {
            if (eventSource == null)
            {
                throw new ArgumentNullException(nameof(eventSource));
            }

            if (eventHandler == null)
            {
                throw new ArgumentNullException(nameof(eventHandler));
            }

            // The add and remove lambdas let the subscription attach to the event now and detach
            // from it later.
            return new EventHandlerWeakEventSubscription<SearchBar, EventArgs>(
                eventSource, (source, handler) => source.SearchModeActivated += handler,
                (source, handler) => source.SearchModeActivated -= handler, eventHandler);
        }

        public static IDisposable SearchModeDeactivatedWeakSubscribe(
            this SearchBar eventSource,
            EventHandler<EventArgs> eventHandler)
        {
            if (eventSource == null)
            {
                throw new ArgumentNullException(nameof(eventSource));
            }

            if (eventHandler == null)
            {
                throw new ArgumentNullException(nameof(eventHandler));
            }

            // Same pattern as above, for the deactivation event.
            return new EventHandlerWeakEventSubscription<SearchBar, EventArgs>(
                eventSource, (source, handler) => source.SearchModeDeactivated += handler,
                (source, handler) => source.SearchModeDeactivated -= handler, eventHandler);
        }
    }
}

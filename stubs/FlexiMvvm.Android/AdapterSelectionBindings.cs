// Stand-in for FlexiMvvm's Android part (FlexiMvvm.Bindings): bindings that run the source command
// with the item a tap selects or deselects in a recycler view adapter. Written from the project's calls.
using System;
using System.Collections.Generic;
using FlexiMvvm.Collections;
using FlexiMvvm.Bindings.Custom;

namespace FlexiMvvm.Bindings
{
    public static class AdapterSelectionBindings
    {
        public static TargetItemBinding<RecyclerViewObservableAdapter, object> ItemSelectedBinding(this IItemReference<RecyclerViewObservableAdapter> adapterReference)
            => ItemEventBinding(adapterReference, (a, h) => a.ItemSelected += h, (a, h) => a.ItemSelected -= h, "ItemSelected");

        public static TargetItemBinding<RecyclerViewObservableAdapter, object> ItemDeselectedBinding(this IItemReference<RecyclerViewObservableAdapter> adapterReference)
            => ItemEventBinding(adapterReference, (a, h) => a.ItemDeselected += h, (a, h) => a.ItemDeselected -= h, "ItemDeselected");

        private static TargetItemBinding<RecyclerViewObservableAdapter, object> ItemEventBinding(
            IItemReference<RecyclerViewObservableAdapter> adapterReference,
            Action<RecyclerViewObservableAdapter, EventHandler<ItemClickedEventArgs>> subscribe,
            Action<RecyclerViewObservableAdapter, EventHandler<ItemClickedEventArgs>> unsubscribe,
            string eventName)
        {
            var handlers = new Dictionary<EventHandler, EventHandler<ItemClickedEventArgs>>();
            object item = null;
            return new TargetItemOneWayToSourceCustomBinding<RecyclerViewObservableAdapter, object>(
                adapterReference,
                (adapter, handler) =>
                {
                    EventHandler<ItemClickedEventArgs> itemHandler = (s, e) =>
                    {
                        item = e.Item;
                        handler(s, e);
                    };
                    handlers[handler] = itemHandler;
                    subscribe(adapter, itemHandler);
                },
                (adapter, handler) =>
                {
                    if (handlers.TryGetValue(handler, out var itemHandler))
                    {
                        unsubscribe(adapter, itemHandler);
                        handlers.Remove(handler);
                    }
                },
                (adapter, canExecuteCommand) => { },
                adapter => item,
                () => eventName);
        }
    }
}

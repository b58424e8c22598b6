/*
 * Adapts the adapter's ItemClicked event into a one-way-to-source binding, so each click sends the
 * clicked item back to the view model as an object.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using FlexiMvvm.Collections;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    /// <summary>
    /// Provides extensions for bindings handling to <see cref="RecyclerViewObservableAdapter"/>.
    /// </summary>
    public static class RecyclerViewObservableAdapterExtensions
    {
        /// <summary>
        /// The binding that provides handling of <see cref="RecyclerViewObservableAdapter.ItemClicked"/>.
        /// </summary>
        public static TargetItemBinding<RecyclerViewObservableAdapter, object?> ItemClickedCustomBinding(this IItemReference<RecyclerViewObservableAdapter> recyclerViewAdapterReference)
        {
            // Rejects a null reference at once, before any binding is built.
            if (recyclerViewAdapterReference == null)
            {
                throw new ArgumentNullException(nameof(recyclerViewAdapterReference));
            }

            // The lambdas subscribe and unsubscribe the handler on ItemClicked. The can-execute
            // callback is empty, so command state never changes the adapter. The value lambda
            // yields the clicked item, or null when the event args are null.
            return new TargetItemOneWayToSourceCustomBinding<RecyclerViewObservableAdapter,
                object?,
                ItemClickedEventArgs>
            (recyclerViewAdapterReference,
                (recyclerViewAdapter, eventHandler) => recyclerViewAdapter.NotNull(nameof(ItemClickedCustomBinding)).ItemClicked += eventHandler,
                (recyclerViewAdapter, eventHandler) => recyclerViewAdapter.NotNull(nameof(ItemClickedCustomBinding)).ItemClicked -= eventHandler,
                (recyclerViewAdapter, canExecuteCommand) => { },
                (recyclerViewAdapter, eventArgs) => eventArgs?.Item,
                () => nameof(RecyclerViewObservableAdapter.ItemClicked));
        }
    }
}

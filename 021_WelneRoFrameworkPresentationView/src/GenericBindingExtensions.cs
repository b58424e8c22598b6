/*
 * Generic FlexiMvvm target bindings for any bindable object or view, where the caller supplies the
 * setter and, for two-way use, the getter and the change subscribe and unsubscribe delegates. Both
 * methods reject a null reference at once and otherwise only forward to the supplied delegates.
 */
using System;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Presentation.Views
{
    public static class GenericBindingExtensions
    {
        public static TargetItemBinding<TBindable, TValue> GenericOneWayBinding<TBindable, TValue>(
            this IItemReference<TBindable> bindableReference,
            Action<TBindable, TValue> setAction) where TBindable : class
        {
            if (bindableReference == null)
            {
                throw new ArgumentNullException(nameof(bindableReference));
            }

            // Every binding made here reports the same property name, the method's own name,
            // whatever member it really sets.
            return new TargetItemOneWayCustomBinding<TBindable, TValue>(
                bindableReference,
                setAction: (view, value) => setAction(view, value),
                propertyName: () => nameof(GenericOneWayBinding));
        }
        
        public static TargetItemBinding<TView, TValue> GenericTwoWayBinding<TView, TValue>(
            this IItemReference<TView> viewReference,
            Func<TView, TValue> getAction,
            Action<TView, TValue> setAction,
            Action<TView, EventHandler> subscribe,
            Action<TView, EventHandler> unsubscribe,
            Action<bool> canExecute = null,
            bool trackCanExecuteCommandChanged = false) where TView : View
        {
            if (viewReference == null)
            {
                throw new ArgumentNullException(nameof(viewReference));
            }

            // If the view is null when read, the binding yields default(TValue), for example 0 for
            // int, instead of calling getAction.
            return new TargetItemTwoWayCustomBinding<TView, TValue>(
                viewReference,
                subscribeChangedAction: (view, eventHandler) => subscribe(view, eventHandler),
                unsubscribeChangedAction: (view, eventHandler) => unsubscribe(view, eventHandler),
                canExecuteAction: (view, canExecuteCommand) =>
                {
                    // canExecute is invoked only when tracking is on and a delegate was given;
                    // otherwise command availability has no effect on the view.
                    if (trackCanExecuteCommandChanged)
                    {
                        canExecute?.Invoke(canExecuteCommand);
                    }
                },
                getAction: view => view != null ? getAction(view) : default,
                setAction: (view, value) => setAction(view, value),
                propertyName: () => nameof(GenericTwoWayBinding));
        }
    }
}

/*
 * Provides a catch-all one-way binding: any reference-type view can receive values through a
 * caller-supplied setter delegate, which runs each time a value is pushed and is reported under a
 * fixed descriptive name.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using System;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class GenericBindingExtensions
    {
        public static TargetItemBinding<TView, TValue> Bind<TView, TValue>(
            this IItemReference<TView> target,
            Action<TView, TValue> setter) where TView : class
        {
            return new TargetItemOneWayCustomBinding<TView, TValue>(target, (view, value) => setter.Invoke(view, value), () => "Generic binding");
        }
    }
}

/*
 * Adds a FlexiMvvm one-way binding that writes a bound string into the Key property of any item
 * view holder implementing ICustomFieldViewHolder.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Mitenex.Droid.Views.Shared.Fields;

namespace WelneRo.Mitenex.Ios.Bindings
{
    public static class CustomFieldViewHolderBindingExtensions
    {
        public static TargetItemBinding<ICustomFieldViewHolder, string> KeyBinding(this IItemReference<ICustomFieldViewHolder> viewReference)
        {
            return new TargetItemOneWayCustomBinding<ICustomFieldViewHolder, string>(

                viewReference,

                (view, key) =>
                {
                    // The value is assigned as given, with no check or conversion.
                    view.Key = key;
                },

                () => nameof(ICustomFieldViewHolder.Key));
        }
    }
}

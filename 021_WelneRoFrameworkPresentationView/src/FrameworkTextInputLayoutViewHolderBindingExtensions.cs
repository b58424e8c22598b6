/*
 * One-way binding extension that lets a binding set write a string Key into a text input view
 * holder inside a list item.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using System.Linq.Expressions;

namespace WelneRo.Framework.Presentation.Views
{
    public static class FrameworkTextInputLayoutViewHolderBindingExtensions
    {
        /// <summary>
        /// Name string "Key" matches the date picker variant, but the two target different holder
        /// types.
        /// </summary>
        public static TargetItemBinding<FrameworkTextInputLayoutViewHolder, string> KeyBinding(this IItemReference<FrameworkTextInputLayoutViewHolder> viewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkTextInputLayoutViewHolder, string>(
                viewReference,
                (view, key) => view.Key = key,
                () => "Key");
        }
    }
}

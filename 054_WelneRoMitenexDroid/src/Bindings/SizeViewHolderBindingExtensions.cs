/*
 * Adds a SetSelectedStateBinding extension for size list item references: a one-way custom item
 * binding that forwards each bound bool to SizeItemViewHolder.SetSelectedState.
 */
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Mitenex.Droid.Views.Menu.SelectSize;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class SizeViewHolderBindingExtensions
    {
        public static TargetItemBinding<SizeItemViewHolder, bool> SetSelectedStateBinding(
            this IItemReference<SizeItemViewHolder> viewReference)
        {
            // The final argument yields the method name via nameof, which keeps it in step with
            // any rename of SetSelectedState.
            return new TargetItemOneWayCustomBinding<SizeItemViewHolder, bool>(viewReference, (view, isSelected) => view.SetSelectedState(isSelected), () => nameof(SizeItemViewHolder.SetSelectedState));
        }
    }
}

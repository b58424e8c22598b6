/*
 * Builds a one-way custom binding that pushes a bool from the view model into a tip item view
 * holder by calling SetSelectedState.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Order.Tip;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class AddTipViewHolderBindingExtensions
    {
        public static TargetItemBinding<AddTipItemViewHolder, bool> SetSelectedStateBinding(this IItemReference<AddTipItemViewHolder> layoutReference)
        {
            // The setter lambda runs for each new bound value, so the holder's selected look
            // follows the view model.
            return new TargetItemOneWayCustomBinding<AddTipItemViewHolder, bool>
                (layoutReference,
                    (view, value) => view.SetSelectedState(value),
                    () => nameof(AddTipItemViewHolder.SetSelectedState));
        }
    }
}

/*
 * Binds a boolean to the selected state of a product size cell by calling SetSelectedState on the
 * concrete view holder each time a value is pushed; the binding reports that method's name.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.ProductDetails;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class ProductSizeCellViewHolderBindingExtensions
    {
        public static TargetItemBinding<ProductSizeCellViewHolder, bool> SetSelectedStateBinding(this IItemReference<ProductSizeCellViewHolder> layoutReference)
        {
            return new TargetItemOneWayCustomBinding<ProductSizeCellViewHolder, bool>(
                layoutReference,
                (view, value) => view.SetSelectedState(value),
                () => nameof(ProductSizeCellViewHolder.SetSelectedState));
        }
    }
}

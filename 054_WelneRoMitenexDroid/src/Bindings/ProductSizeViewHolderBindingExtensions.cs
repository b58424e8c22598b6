/*
 * One-way binding that forwards a bound bool to ProductSizeViewHolder.SetSelectedState, so the
 * holder's selected look follows the source value.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.SizesGroup;
using JetBrains.Annotations;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class ProductSizeViewHolderBindingExtensions
    {
        /// <summary>
        /// Every new source value is passed straight to SetSelectedState; how the selected and
        /// unselected states look is decided by that method.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<ProductSizeViewHolder, bool> SetSelectedStateBinding(
            [NotNull] this IItemReference<ProductSizeViewHolder> viewReference)
        {
            return new TargetItemOneWayCustomBinding<ProductSizeViewHolder, bool>(
                viewReference,
                (view, isSelected) => view.SetSelectedState(isSelected),
                () => nameof(ProductSizeViewHolder.SetSelectedState));
        }
    }
}

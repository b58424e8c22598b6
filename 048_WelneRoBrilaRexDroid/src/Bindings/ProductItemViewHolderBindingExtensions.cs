using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductSelector;

namespace WelneRo.BrilaRex.Droid.Bindings
{
    /// <summary>
    /// One-way binding for the product view holder in the combo wizard product selector.
    /// </summary>
    public static class ProductItemViewHolderBindingExtensions
    {
        /// <summary>
        /// Returns <see cref="ProductItemViewHolder.SetSelectionState"/> binding definition that allows to automatically
        /// update an <see cref="ProductItemViewHolder"/> from the
        /// <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value.
        /// </summary>
        /// <param name="viewReference">The <see cref="ProductItemViewHolder"/> reference.</param>
        /// <returns>A <see cref="ProductItemViewHolder.SetSelectionState"/> binding definition.</returns>
        public static TargetItemBinding<ProductItemViewHolder, bool> SetSelectionStateBinding(
            this IItemReference<ProductItemViewHolder> viewReference)
        {
            // Each source change calls SetSelectionState with the bool. The binding name is the
            // method name, and nothing is written back to the source.
            return new TargetItemOneWayCustomBinding<ProductItemViewHolder, bool>(
                itemReference: viewReference,
                setAction: (viewHolder, value) => viewHolder.SetSelectionState(value),
                propertyName: () => nameof(ProductItemViewHolder.SetSelectionState));
        }
    }
}

/*
 * Feeds product details fragment state from the view model: a boolean for the favourite flag, a
 * boolean for whether the fragment shows an options menu, and a string for the favourite menu
 * item's title. Each method wraps the fragment reference in a one-way custom binding whose setter
 * applies the pushed value to the fragment.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.ProductDetails;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class ProductDetailsBindings
    {
        public static TargetItemBinding<ProductDetailsFragment, bool> IsFavoriteBinding(this IItemReference<ProductDetailsFragment> viewReference)
        {
            return new TargetItemOneWayCustomBinding<ProductDetailsFragment, bool>(
                viewReference,
                (view, value) => view.IsFavorite = value,
                () => nameof(ProductDetailsFragment.IsFavorite));
        }

        /// <summary>
        /// HasOptionsMenu is the Android fragment's own menu flag, so pushing false turns off the
        /// fragment's options menu.
        /// </summary>
        public static TargetItemBinding<ProductDetailsFragment, bool> HasOptionMenuBinding(this IItemReference<ProductDetailsFragment> viewReference)
        {
            return new TargetItemOneWayCustomBinding<ProductDetailsFragment, bool>(
                viewReference,
                (view, value) => view.HasOptionsMenu = value,
                () => nameof(ProductDetailsFragment.IsFavorite));
        }

        public static TargetItemBinding<ProductDetailsFragment, string> SetFavoriteMenuItemTitleBinding(this IItemReference<ProductDetailsFragment> viewReference)
        {
            return new TargetItemOneWayCustomBinding<ProductDetailsFragment, string>(
                viewReference,
                (view, value) => view.SetFavoriteMenuItemTitle(value),
                () => nameof(ProductDetailsFragment.SetFavoriteMenuItemTitle));
        }
    }
}

/*
 * Binds image buttons and image views: one helper attaches a button's click to a command, and the
 * others swap an image view's drawable between a selected and an unselected favourite icon
 * depending on a boolean.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class ImageButtonBindingExtensions
    {
        public static ISourceItemBindingBuilder<TSourceItem, object> BindDefault<TSourceItem>(this BindingSet<TSourceItem> bindingSet, ImageButton button, bool trackCanExecuteCommandChanged = false) where TSourceItem : class
        {
            // Only bindingSet is checked here, before Bind runs; the button is checked inside the
            // For lambda through NotNull, which is given BindDefault's name, and
            // trackCanExecuteCommandChanged is forwarded unchanged to ClickBinding.
            if (bindingSet is null)
            {
                throw new System.ArgumentNullException(nameof(bindingSet));
            }

            return bindingSet.Bind(button).For(v => v.NotNull(nameof(BindDefault)).ClickBinding(trackCanExecuteCommandChanged));
        }

        /// <summary>
        /// True shows the selected favourite drawable and false the plain one; SetImageResource is
        /// called with the chosen resource each time a value is pushed.
        /// </summary>
        public static TargetItemBinding<ImageView, bool> SetFavoriteImageBinding(this IItemReference<ImageView> viewReference)
        {
            return new TargetItemOneWayCustomBinding<ImageView, bool>(
                viewReference,
                (view, value) => view.SetImageResource(value ? Resource.Drawable.ic_store_small_favourite_selected : Resource.Drawable.ic_store_small_favourite),
                () => "SetFavoriteImage");
        }

        /// <summary>
        /// Same boolean-to-drawable switch as above, but with the active and inactive block
        /// favourite icons.
        /// </summary>
        public static TargetItemBinding<ImageView, bool> SetOrderConfirmationFavoriteImageBinding(this IItemReference<ImageView> viewReference)
        {
            return new TargetItemOneWayCustomBinding<ImageView, bool>(
                viewReference,
                (view, value) => view.SetImageResource(value ? Resource.Drawable.ic_block_favorite_active : Resource.Drawable.ic_block_favorite_inactive),
                () => "SetOrderConfirmationFavoriteImage");
        }
    }
}

/*
 * Binds the header cell of a combo bundle. The favorite toggle, the name and the price come from
 * the ComboBundleItemViewModel. Whether the favorite button is shown at all comes from the
 * list-level OrderProductsViewModel. The constructor finds the views once, and each of the two
 * Bind overloads attaches the bindings for one of those two view models.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts.ComboBundle
{
    /// <summary>
    /// Represents view holder of header combo bundle cell.
    /// </summary>
    public class ComboBundleHeaderViewHolder : FlexiMvvm.Collections.RecyclerViewBindableItemViewHolder<OrderProductsViewModel, ComboBundleItemViewModel>
    {
        public ComboBundleHeaderViewHolder(View itemView)
            : base(itemView)
        {
            // All three views are found once here and reused for every bundle this recycled cell
            // shows later.
            FavoriteButton = itemView.FindViewById<ImageButton>(Resource.Id.basket_combo_bundle_header_favorite_button);
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.basket_combo_bundle_header_name_text_view);
            PriceTextView = itemView.FindViewById<TextView>(Resource.Id.basket_combo_bundle_header_price_text_view);
        }

        private ImageButton FavoriteButton { get; set; }
        
        private TextView NameTextView { get; set; }

        private TextView PriceTextView { get; set; }

        public override void Bind(BindingSet<ComboBundleItemViewModel> bindingSet)
        {
           base.Bind(bindingSet);

            // FavoriteButton.Click
            bindingSet.Bind(FavoriteButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ToggleFavoriteCommand);

            // FavoriteButton.ImageResource
            bindingSet.Bind(FavoriteButton)
                .For(v => v.GenericOneWayBinding<ImageButton, bool>((imageButton, isFavorite) =>
                {
                    // Each IsFavorite change swaps the drawable, with true giving the filled icon
                    // and false the empty one. The binding is one-way, so the icon never writes
                    // back, and taps reach ToggleFavoriteCommand through the click binding
                    // instead.
                    imageButton.SetImageResource(isFavorite
                        ? Resource.Drawable.ic_favorite_filled_24
                        : Resource.Drawable.ic_favorite_empty_24);
                }))
                .To(vm => vm.IsFavorite);

            // FavoriteButton.ContentDescription
            bindingSet.Bind(FavoriteButton)
                .For(v => v.SetAccessibilityBinding())
                .To(vm => vm.AccessibilityDecorator.FavoriteAccessibilityDescriptor);

            // NameTextView.Text
            bindingSet.Bind(NameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            // PriceTextView.Text
            bindingSet.Bind(PriceTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.PriceText);
        }

        /// <summary>
        /// This overload binds against OrderProductsViewModel, the first type argument of the base
        /// class, rather than the bundle item.
        /// </summary>
        public override void Bind(BindingSet<OrderProductsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Because this value comes from the list view model, every bundle header shows or
            // collapses its favorite button together. False gives Gone, so the button takes no
            // space.
            bindingSet.Bind(FavoriteButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsFavoriteAvailable)
                .WithConversion<FlexiMvvm.ValueConverters.VisibleGoneValueConverter>();
        }
    }
}

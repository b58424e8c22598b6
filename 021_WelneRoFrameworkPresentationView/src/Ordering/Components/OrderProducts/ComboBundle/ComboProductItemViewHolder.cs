/*
 * Binds one product row inside a combo bundle. Image, title, size, customization text and custom
 * tag visibility come from the ComboProductItemViewModel. A favorite-state indicator is shown or
 * hidden from the list-level OrderProductsViewModel. The constructor resolves every view once. The
 * two Bind overloads then attach item and list bindings, so a recycled row picks up new values
 * without searching its views again.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts.ComboBundle
{
    /// <summary>
    /// Represents view holder for combo product.
    /// </summary>
    public class ComboProductItemViewHolder : FlexiMvvm.Collections.RecyclerViewBindableItemViewHolder<OrderProductsViewModel, ComboProductItemViewModel>
    {
        public ComboProductItemViewHolder(View itemView)
            : base(itemView)
        {
            // The indicator is a plain View, and only its visibility is bound, in the list-level
            // overload.
            FavoriteStateView = itemView.FindViewById(Resource.Id.basket_combo_bundle_product_favorite_state_view);
            ProductImageView = itemView.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.basket_combo_bundle_product_image_view);
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.basket_combo_bundle_product_title_text_view);
            CustomTagTextView = itemView.FindViewById<TextView>(Resource.Id.basket_combo_bundle_product_custom_tag_view);
            SizeTextView = itemView.FindViewById<TextView>(Resource.Id.basket_combo_bundle_product_size_text_view);
            CustomizationTextView = itemView.FindViewById<TextView>(Resource.Id.basket_combo_bundle_product_customizations_text_view);
        }

        private View FavoriteStateView { get; set; }

        private FFImageLoading.Cross.MvxCachedImageView ProductImageView { get; set; }

        private TextView TitleTextView { get; set; }

        private TextView CustomTagTextView { get; set; }

        private TextView SizeTextView { get; set; }

        private TextView CustomizationTextView { get; set; }

        public override void Bind(BindingSet<ComboProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The image is requested at the product cell's image height and width, read from
            // dimension resources and converted to pixels, with IgnoreAspectRatio set.
            bindingSet.Bind(ProductImageView)
                .For(v => v.ImagePathWithParamsBinding(new Presentation.Views.ImageBindingParams
                {
                    DesiredHeightPixels = Framework.Utils.ResourcesHelper.GetDimensionInPixels(Resource.Dimension.basket_product_cell_image_height),
                    DesiredWidthPixels = Framework.Utils.ResourcesHelper.GetDimensionInPixels(Resource.Dimension.basket_product_cell_image_width),
                    IgnoreAspectRatio = true
                }))
                .To(vm => vm.ImagePath);

            bindingSet.Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            // Size uses TextAndTextChangedBinding, not the plain TextBinding used for the other
            // texts in this row.
            bindingSet.Bind(SizeTextView)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.Size);

            bindingSet.Bind(CustomizationTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CustomizationDescription);

            // The same CustomizationDescription feeds both the text and, through the visible/gone
            // converter, the view's visibility, so the two always derive from one value.
            bindingSet.Bind(CustomizationTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.CustomizationDescription)
                .WithConversion<VisibleGoneValueConverter>();

            // Only the custom tag's visibility is bound here, and its text is not set by this
            // class.
            bindingSet.Bind(CustomTagTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.HasCustomTag)
                .WithConversion<VisibleGoneValueConverter>();
        }

        public override void Bind(BindingSet<OrderProductsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The indicator shows for every combo product row while IsFavoriteAvailable is true
            // and collapses to Gone otherwise.
            bindingSet.Bind(FavoriteStateView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsFavoriteAvailable)
                .WithConversion<VisibleGoneValueConverter>();
        }
    }
}

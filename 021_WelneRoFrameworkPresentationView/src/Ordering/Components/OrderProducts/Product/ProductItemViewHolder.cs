/*
 * Shows one product row in an order's product list. The constructor looks up every child view once
 * and builds a nested holder for the operations panel. The two Bind overloads split the data: one
 * binds per-row data from ProductItemViewModel (favorite state, price, image, text, operations
 * panel, custom tag), the other binds list-wide OrderProductsViewModel data that controls whether
 * the favorite button shows at all.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts.Product
{
    public class ProductItemViewHolder : RecyclerViewBindableItemViewHolder<OrderProductsViewModel, ProductItemViewModel>
    {
        /// <summary>
        /// Wraps the operations sub-view; Bind gives it its own view model and toggles its
        /// visibility.
        /// </summary>
        private OrderItemOperationsPanelViewHolder _orderItemOperationsPanelViewHolder;
        private ImageButton _productFavoriteButton;
        private TextView _priceTextView;
        private MvxCachedImageView _productImageView;
        private TextView _productTitleTextView;
        private TextView _productSizeTextView;
        private TextView _productCustomTagTextView;
        private TextView _productCustomizationTextView;

        public ProductItemViewHolder(View itemView) : base(itemView)
        {
	        var operationsView = itemView.FindViewById(Resource.Id.cell_order_product_operations_view);
	        _orderItemOperationsPanelViewHolder = new OrderItemOperationsPanelViewHolder(operationsView);
	        _productFavoriteButton =
		        itemView.FindViewById<ImageButton>(Resource.Id.cell_order_product_favorite_button);
	        _priceTextView = itemView.FindViewById<TextView>(Resource.Id.cell_order_product_price_textview);
	        _productImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id
		        .order_product_customization_description_product_imageview);
	        _productCustomTagTextView =
		        itemView.FindViewById<TextView>(Resource.Id.order_product_customization_description_custom_tag_textview);
	        _productTitleTextView =
		        itemView.FindViewById<TextView>(Resource.Id.order_product_customization_description_title_textview);
	        _productSizeTextView =
		        itemView.FindViewById<TextView>(Resource.Id.order_product_customization_description_size_textview);
	        _productCustomizationTextView =
		        itemView.FindViewById<TextView>(Resource.Id.order_product_customization_description_customization_textview);
        }

        public override void Bind(BindingSet<ProductItemViewModel> bindingSet)
        {
	        base.Bind(bindingSet);
	        // Taps run the item's FavoriteCommand; the icon binding below reflects the resulting
	        // IsFavorite.
	        bindingSet.Bind(_productFavoriteButton).For(v => v.ClickBinding()).To(vm => vm.FavoriteCommand);
	        
			// The icon is chosen from IsFavorite: true gives ic_favorite_filled_24, false gives
			// ic_favorite_empty_24.
			bindingSet.Bind(_productFavoriteButton)
				.For(v => v.GenericOneWayBinding<ImageButton, bool>(
					(imageButton, isFavorite) => imageButton.SetImageResource(
						isFavorite ? Resource.Drawable.ic_favorite_filled_24 : Resource.Drawable.ic_favorite_empty_24)))
				.To(vm => vm.IsFavorite);

			bindingSet.Bind(_priceTextView).For(v => v.TextAndTextChangedBinding())
				.To(vm => vm.ItemPriceString);

			// The image is requested at size5_5x tall by size8_5x wide, both converted to pixels,
			// and IgnoreAspectRatio lets it fill that box rather than keep its own proportions.
			bindingSet.Bind(_productImageView)
				.For(v => v.ImagePathWithParamsBinding(new ImageBindingParams
				{
					DesiredHeightPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.size5_5x),
					DesiredWidthPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.size8_5x),
					IgnoreAspectRatio = true
				}))
				.To(vm => vm.ItemImagePath);
			
			bindingSet.Bind(_productTitleTextView).For(v => v.TextAndTextChangedBinding()).To(vm => vm.Name);

			bindingSet.Bind(_productSizeTextView).For(v => v.TextAndTextChangedBinding()).To(vm => vm.ItemSize);

			bindingSet.Bind(_productCustomizationTextView).For(v => v.TextAndTextChangedBinding()).To(vm => vm.ItemCustomizationDescription);
			
			// The panel holder is bound to the item's own OrderItemOperationsPanelViewModel, not
			// to this row's view model.
			bindingSet.Bind(_orderItemOperationsPanelViewHolder).For(v => v.SetViewModelBinding<OrderItemOperationsPanelViewModel>()).To(vm => vm.OrderItemOperationsPanelViewModel);
			
			// IsReadonly true sets the panel to Gone, so it takes no layout space; false makes it
			// Visible again.
			bindingSet.Bind(_orderItemOperationsPanelViewHolder)
				.For(v => v.GenericOneWayBinding<OrderItemOperationsPanelViewHolder, bool>((panel, hide) => 
					panel.View.Visibility= hide ? ViewStates.Gone : ViewStates.Visible))
				.To(vm => vm.IsReadonly);
			
			// Only visibility is bound for the custom tag; its text is not bound here, so
			// HasCustomTag true shows the view and false collapses it.
			bindingSet.Bind(_productCustomTagTextView).For(v => v.VisibilityBinding())
				.To(vm => vm.HasCustomTag)
				.WithConversion<VisibleGoneValueConverter>();

			// The accessibility descriptor comes from the item's AccessibilityDecorator, so it can
			// change with the favorite state.
			bindingSet.Bind(_productFavoriteButton)
				.For(v => v.SetAccessibilityBinding())
				.To(vm => vm.AccessibilityDecorator.FavoriteAccessibilityDescriptor);
        }

        /// <summary>
        /// The same favorite button is also bound here. The item overload sets its icon and click,
        /// while this one shows or hides it for the whole list through IsFavoriteAvailable.
        /// </summary>
        public override void Bind(BindingSet<OrderProductsViewModel> bindingSet)
        {
	        base.Bind(bindingSet);
	        bindingSet.Bind(_productFavoriteButton)
		        .For(v => v.VisibilityBinding())
		        .To(vm => vm.IsFavoriteAvailable)
		        .WithConversion<VisibleGoneValueConverter>();
        }
    }
}

/*
 * Shows the products of an order under review in a RecyclerView. The adapter only inflates the
 * item layout and creates view holders, keeping the items context it was given for them. Each
 * holder is bound twice: to the OrderReviewViewModel, where the login state controls the favorite
 * button's visibility, and to its own OrderProductItemViewModel for name, price, size,
 * customizations, image, favorite icon and accessibility text. Button clicks bypass bindings and
 * run commands on ItemsContext with the holder's current Item, so the command acts on whichever
 * product the row shows at click time.
 */
using System;
using Android.Views;
using WelneRo.Framework.Views;
using FFImageLoading.Cross;
using WelneRo.ZalnoRel.Droid.Bindings;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderReview;
using ImageButton = Android.Widget.ImageButton;
using TextView = Android.Widget.TextView;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderReview
{
    public class OrderReviewProductsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public OrderReviewProductsRecyclerViewAdapter(RecyclerView recyclerView, object itemsContext) : base(
            recyclerView)
        {
            // The holders' click handlers run commands on their ItemsContext, so this value must
            // expose those commands.
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            // Passing the parent with attachToRoot false gives the row correct layout params while
            // leaving attachment to the RecyclerView.
            var view = inflater.Inflate(Resource.Layout.order_review_product_item_view, parent, false);
            // The view type is not checked; every row uses the same layout and holder type.
            return new OrderReviewProductItemViewHolder(view);
        }
    }

    public class OrderReviewProductItemViewHolder : RecyclerViewBindableItemViewHolder<OrderReviewViewModel, OrderProductItemViewModel>
    {
        private readonly TextView _nameTextView;
        private readonly MvxCachedImageView _productImageView;
        private readonly TextView _priceTextView;
        private readonly TextView _sizeTextView;
        private readonly ImageButton _toggleFavoriteButton;
        private readonly ImageButton _addButton;
        private readonly ImageButton _removeButton;
        private readonly TextView _customizationsTextView;

        public OrderReviewProductItemViewHolder(View itemView) : base(itemView)
        {
            _nameTextView = ItemView.FindViewById<TextView>(Resource.Id.order_review_product_item_name);
            _priceTextView = ItemView.FindViewById<TextView>(Resource.Id.order_review_product_item_price);
            _sizeTextView = ItemView.FindViewById<TextView>(Resource.Id.order_review_product_item_size);
            _customizationsTextView = ItemView.FindViewById<TextView>(Resource.Id.order_review_product_item_customizations_text_view);
            // The styling call returns the image view, which lets it be assigned in the same
            // statement.
            _productImageView = ItemView.FindViewById<MvxCachedImageView>(Resource.Id.order_review_product_item_image_view).SetMvxCachedImageViewStyle();
            _productImageView.FadeAnimationForCachedImages = false;
            _toggleFavoriteButton = ItemView.FindViewById<ImageButton>(Resource.Id.order_review_favorite_product_toggle_button);
            _addButton = ItemView.FindViewById<ImageButton>(Resource.Id.order_review_product_increase_quantity_button);
            _removeButton = ItemView.FindViewById<ImageButton>(Resource.Id.order_review_product_decrease_quantity_button);
            // Handlers are subscribed once per holder; because they read Item when clicked, they
            // still act on the right product after the holder is recycled for another row.
            _toggleFavoriteButton.ClickWeakSubscribe(OnToggleFavoriteClick);
            _addButton.ClickWeakSubscribe(OnAddButtonClick);
            _removeButton.ClickWeakSubscribe(OnRemoveButtonClick);
        }

        private void OnToggleFavoriteClick(object sender, EventArgs e)
        {
            // The current Item is the command parameter, identifying which product to toggle.
            ItemsContext.ToggleFavoriteProductCommand.Execute(Item);
        }

        private void OnAddButtonClick(object sender, EventArgs e)
        {
            ItemsContext.IncreaseProductQuantityCommand.Execute(Item);
        }

        private void OnRemoveButtonClick(object sender, EventArgs e)
        {
            ItemsContext.DecreaseProductQuantityCommand.Execute(Item);
        }

        /// <summary>
        /// This binding set is the parent view model shared by all rows; hiding the favorite button
        /// when not logged in applies to every row.
        /// </summary>
        public override void Bind(BindingSet<OrderReviewViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_toggleFavoriteButton).For(v => v.VisibilityBinding())
                      .To(vm => vm.IsLoggedIn)
                      .WithConversion<VisibleGoneValueConverter>();
        }

        public override void Bind(BindingSet<OrderProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_nameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(_priceTextView).For(v => v.TextBinding()).To(vm => vm.Price);
            bindingSet.Bind(_sizeTextView).For(v => v.TextBinding()).To(vm => vm.Size);
            // The size text and its visibility are bound separately, so it is hidden by
            // IsSizeAvailable even if Size has text.
            bindingSet.Bind(_sizeTextView).For(v => v.VisibilityBinding())
                      .To(vm => vm.IsSizeAvailable)
                      .WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(_customizationsTextView).For(v => v.TextBinding()).To(vm => vm.AllCustomizations);
            bindingSet.Bind(_customizationsTextView).For(v => v.VisibilityBinding())
                      .To(vm => vm.IsCustomized)
                      .WithConversion<VisibleGoneValueConverter>();
            // The favorite button gets its image from the product here but its visibility from the
            // parent view model's binding above.
            bindingSet.Bind(_toggleFavoriteButton).For(v => v.SetFavoriteImageBinding()).To(vm => vm.IsFavorite);

            // Width and height both come from the same dimension, so the request is square; the
            // float is truncated by the cast, so 72.5 px becomes 72.
            bindingSet.Bind(_productImageView).For(v => v.ImagePathWithParamsBinding(
                           new ImageBindingParams
                           {
                               DesiredHeightPixels = (int) ItemView.Resources.NotNull().GetDimension(Resource.Dimension.size_product_image_item),
                               DesiredWidthPixels = (int) ItemView.Resources.NotNull().GetDimension(Resource.Dimension.size_product_image_item),
                               IgnoreAspectRatio = true,
                           }))
                      .To(vm => vm.ImageUrl);
            // The add, remove and favorite buttons take their accessibility descriptions from the
            // product view model, so each row announces its own product.
            bindingSet.Bind(_addButton).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.AddProductDescription);
            bindingSet.Bind(_removeButton).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.RemoveProductDescription);
            bindingSet.Bind(_toggleFavoriteButton).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.FavoriteProductDescription);
        }
    }
}

/*
 * Renders the checkout order's product lines as RecyclerView rows. The adapter inflates one row
 * layout per holder and wraps it in OrderCheckoutProductItemViewHolder. The holder looks up its
 * child views once in its constructor, and its Bind ties them to an OrderProductItemViewModel. The
 * ItemsContext given to the adapter goes with it to the base adapter, and the holder's first type
 * argument is OrderCheckoutViewModel. Size and customization lines show or hide by the item's
 * flags, and each row's separator is always hidden.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FFImageLoading.Cross;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout
{
    public class OrderCheckoutProductItemViewHolder :
        RecyclerViewBindableItemViewHolder<OrderCheckoutViewModel, OrderProductItemViewModel>
    {
        private readonly TextView _nameTextView;
        private readonly MvxCachedImageView _productImageView;
        private readonly TextView _priceTextView;
        private readonly TextView _sizeTextView;
        private readonly TextView _customizationsTextView;

        public OrderCheckoutProductItemViewHolder(View itemView)
            : base(itemView)
        {
            _nameTextView = ItemView.FindViewById<TextView>(Resource.Id.view_order_checkout_product_name_text_view);
            _priceTextView = ItemView.FindViewById<TextView>(Resource.Id.view_order_checkout_product_price_text_view);
            _sizeTextView = ItemView.FindViewById<TextView>(Resource.Id.view_order_checkout_product_size_text_view);
            _customizationsTextView
                = ItemView.FindViewById<TextView>(Resource.Id.view_order_checkout_product_customizations_text_view);
            // The style extension returns the image view, so the field is assigned the view after
            // it is styled.
            _productImageView =
                ItemView.FindViewById<MvxCachedImageView>(
                        Resource.Id.view_order_checkout_product_image_cached_image_view)
                    .SetMvxCachedImageViewStyle();
            // Hidden in the constructor, so no row built by this holder ever shows the separator.
            var separator = ItemView.FindViewById<View>(Resource.Id.view_order_checkout_product_separator_view);
            separator.Visibility = ViewStates.Gone;
        }

        public override void Bind(BindingSet<OrderProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(_nameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            bindingSet
                .Bind(_priceTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Price);

            bindingSet
                .Bind(_sizeTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Size);

            // The size text view carries two bindings: its text from Size and its visibility from
            // IsSizeAvailable through the VisibleGone converter, so false collapses the line
            // instead of leaving an empty gap.
            bindingSet
                .Bind(_sizeTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsSizeAvailable)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(_customizationsTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.AllCustomizations);

            // Same pattern as the size line: AllCustomizations supplies the text and IsCustomized
            // decides whether the line takes space at all.
            bindingSet
                .Bind(_customizationsTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsCustomized)
                .WithConversion<VisibleGoneValueConverter>();

            // GetDimension gives pixels for the current screen density as a float; the cast
            // truncates, so a value of 48.75 becomes 48. It is looked up again on every Bind.
            var cellSize = (int)ItemView.Resources.NotNull().GetDimension(Resource.Dimension.size_32);
            // The same value is used for height and width with aspect ratio ignored, so the image
            // is requested as a square of cellSize pixels.
            bindingSet
                .Bind(_productImageView)
                .For(v => v.ImagePathWithParamsBinding(
                    new ImageBindingParams
                    {
                        DesiredHeightPixels = cellSize,
                        DesiredWidthPixels = cellSize,
                        IgnoreAspectRatio = true
                    }))
                .To(vm => vm.ImageUrl);
        }
    }

    public class OrderCheckoutProductsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public OrderCheckoutProductsRecyclerViewAdapter(
            RecyclerView recyclerView,
            object itemsContext)
            : base(recyclerView)
        {
            ItemsContext = itemsContext;
        }

        /// <summary>
        /// Only one row layout exists here, so viewType is not consulted.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent.Context);
            // Passing parent with false lets the row get its layout params from the RecyclerView
            // without being attached; the RecyclerView attaches it itself.
            var itemView = layoutInflater.Inflate(Resource.Layout.view_order_checkout_product, parent, false);

            return new OrderCheckoutProductItemViewHolder(itemView);
        }
    }
}

/*
 * Renders the price breakdown on the order confirmation screen by inflating a layout into this
 * LinearLayout and binding its parts to an OrderPriceViewModel. Every constructor runs Init, which
 * inflates the children and caches them in properties; Bind later passes those properties to the
 * binding set, so Init must have completed first. Taxes and fees are shown by order-total item
 * views, each wrapped in a view holder that receives its own item from the view model. The fees
 * row reuses its breakdown toggle button as a fixed icon with reworked layout params. The discount
 * and delivery rows take their visibility from the same strings they display.
 */
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Ordering.OrderTotal.Views;
using WelneRo.Framework.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderConfirmation
{
    public class OrderConfirmationPriceView : BindableLinearLayout<OrderPriceViewModel>
    {
        private OrderTotalItemView TaxesOrderTotalItemView { get; set; }
        private OrderTotalItemViewHolder TaxesOrderTotalItemViewHolder { get; set; }
        private OrderTotalItemView FeesOrderTotalItemView { get; set; }
        private OrderTotalItemViewHolder FeesOrderTotalItemViewHolder { get; set; }
        private TextView SubtotalTextView { get; set; }
        private TextView TotalTextView { get; set; }
        private View DiscountContainer { get; set; }
        private TextView DiscountTextView { get; set; }
        private TextView DiscountHeaderTextView { get; set; }
        private TextView TipTextView { get; set; }
        private View TipContainer { get; set; }
        private RelativeLayout DeliveryContainer { get; set; }
        private TextView DeliveryHeaderTextView { get; set; }
        private TextView DeliveryTextView { get; set; }
        /// <summary>
        /// Toggle button taken from inside the fees row and repurposed as an icon; it is only
        /// configured in Init.
        /// </summary>
        private ImageButton _feesIcon;

        #region Constructors

        /// <summary>
        /// All four constructors call Init, so the child views exist whether the view is created
        /// from code or inflated from XML with attributes and styles.
        /// </summary>
        public OrderConfirmationPriceView(Context context) : base(context)
        {
            Init(context);
        }

        public OrderConfirmationPriceView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public OrderConfirmationPriceView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init(context);
        }

        public OrderConfirmationPriceView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init(context);
        }

        #endregion

        private void Init(Context context)
        {
            var inflater = (LayoutInflater) context.GetSystemService(Context.LayoutInflaterService);
            // Passing this as the root attaches the inflated children directly under this view,
            // which is why the FindViewById calls below can find them.
            inflater.Inflate(Resource.Layout.order_confirmation_price_view, this);

            SubtotalTextView = FindViewById<TextView>(Resource.Id.order_confirmation_subtotal_text);
            TotalTextView = FindViewById<TextView>(Resource.Id.order_confirmation_total_text);
            DiscountContainer = FindViewById<View>(Resource.Id.order_confirmation_discount_container);
            DiscountHeaderTextView = FindViewById<TextView>(Resource.Id.order_confirmation_discount_header_text);
            DiscountTextView = FindViewById<TextView>(Resource.Id.order_confirmation_discount_text);
            TipTextView = FindViewById<TextView>(Resource.Id.order_confirmation_tip_text);
            TipContainer = FindViewById<View>(Resource.Id.order_confirmation_tip_container);
            DeliveryContainer = FindViewById<RelativeLayout>(Resource.Id.order_confirmation_delivery_container);
            DeliveryHeaderTextView = FindViewById<TextView>(Resource.Id.order_confirmation_delivery_header_text);
            DeliveryTextView = FindViewById<TextView>(Resource.Id.order_confirmation_delivery_text);
            // The delivery header is set once from a localized string rather than bound; only the
            // amount and visibility of that row come from the view model.
            DeliveryHeaderTextView.Text = Strings.OrderPrice_Delivery_Header_Text;

            TaxesOrderTotalItemView = FindViewById<OrderTotalItemView>(Resource.Id.order_confirmation_due_at_restaurant_container);
            // Bind targets the holder rather than the view, so the holder is what receives the
            // TaxesItem view model.
            TaxesOrderTotalItemViewHolder = new OrderTotalItemViewHolder(TaxesOrderTotalItemView);
            FeesOrderTotalItemView = FindViewById<OrderTotalItemView>(Resource.Id.order_confirmation_delivery_fees_container);
            FeesOrderTotalItemViewHolder = new OrderTotalItemViewHolder(FeesOrderTotalItemView);
            // The lookup is done on the fees row itself, so it returns that row's own button.
            _feesIcon = FeesOrderTotalItemView.FindViewById<ImageButton>(Resource.Id.order_total_item_toggle_breakdown_button);
            _feesIcon.SetImageResource(Resource.Drawable.ic_customize_cup);
            // Since we converted the toggle breakdown button icon to a fees icon, we need to adjust the margins so it no
            // longer takes up the same space the toggle breakdown icon did and looks more natural.
            var iconLayoutParams = (ViewGroup.MarginLayoutParams) _feesIcon.LayoutParameters;
            // Copying the height into the width makes the icon square; if the height is a layout
            // constant such as wrap content, that constant is copied too.
            iconLayoutParams.Width = iconLayoutParams.Height;
            // Only the left and top margins are replaced from dimension resources; the existing
            // right and bottom margins are kept.
            iconLayoutParams.SetMargins(Resources.GetDimensionPixelSize(Resource.Dimension.order_total_item_icon_width_margin), Resources.GetDimensionPixelSize(Resource.Dimension.order_total_item_icon_height_margin), iconLayoutParams.RightMargin, iconLayoutParams.BottomMargin);
            // Assigning the params back makes the view pick up the changed size and margins.
            _feesIcon.LayoutParameters = iconLayoutParams;
        }

        public override void Bind(BindingSet<OrderPriceViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(SubtotalTextView).For(v => v.TextBinding()).To(vm => vm.Subtotal);
            bindingSet.Bind(TaxesOrderTotalItemViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.TaxesItem);
            bindingSet.Bind(FeesOrderTotalItemViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.FeesItem);
            bindingSet.Bind(TotalTextView).For(v => v.TextBinding()).To(vm => vm.Total);
            bindingSet.Bind(DiscountTextView).For(v => v.TextBinding()).To(vm => vm.Discount);
            bindingSet.Bind(DiscountHeaderTextView).For(v => v.TextBinding()).To(vm => vm.DiscountHeaderText);
            bindingSet.Bind(TipTextView).For(v => v.TextBinding()).To(vm => vm.Tip);
            // The container's visibility is derived from the same Discount string that
            // DiscountTextView shows, through StringToGoneValueConverter, so the text and its row
            // change together.
            bindingSet.Bind(DiscountContainer).For(v => v.VisibilityBinding()).To(vm => vm.Discount).WithConversion<StringToGoneValueConverter>();
            // The tip row is controlled by IsTipAllowed, while TipTextView stays bound to Tip
            // regardless of visibility.
            bindingSet.Bind(TipContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsTipAllowed).WithConversion<VisibleGoneValueConverter>();
            // Same pattern as the discount row: the delivery row's visibility comes from the
            // CustomerHandoffCharge string it displays.
            bindingSet.Bind(DeliveryContainer).For(v => v.VisibilityBinding()).To(vm => vm.CustomerHandoffCharge).WithConversion<StringToGoneValueConverter>();
            bindingSet.Bind(DeliveryTextView).For(v => v.TextBinding()).To(vm => vm.CustomerHandoffCharge);
        }
    }
}

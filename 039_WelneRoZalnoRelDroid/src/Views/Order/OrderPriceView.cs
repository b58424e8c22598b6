/*
 * Shows an order's price breakdown (subtotal, taxes, fees, discount, tip, delivery charge and
 * total) by inflating one layout into this linear layout and binding its child views to an
 * OrderPriceViewModel. Every constructor runs Init, which inflates the layout, looks up the child
 * views and restyles the fees icon, so the views exist before Bind wires them to the view model.
 * Taxes and fees rows are handed to OrderTotalItemViewHolder instances that take whole item view
 * models, while the other rows bind text and visibility directly.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Ordering.OrderTotal.Views;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Order.Tip;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order;

namespace WelneRo.ZalnoRel.Droid.Views.Order
{
    public class OrderPriceView : BindableLinearLayout<OrderPriceViewModel>
    {
        private ImageButton _feesIcon;

        public OrderPriceView(Context context) : base(context)
        {
            Init(context);
        }

        public OrderPriceView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public OrderPriceView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init(context);
        }

        public OrderPriceView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init(context);
        }

        /// <summary>
        /// Public so outside code can drive the warning icon; this class only looks it up and binds
        /// nothing to it.
        /// </summary>
        public ImageView SubtotalWarningIcon { get; set; }
        private TextView SubtotalTextView { get; set; }

        private OrderTotalItemView TaxesOrderTotalItemView { get; set; }
        private OrderTotalItemViewHolder TaxesOrderTotalItemViewHolder { get; set; }

        private OrderTotalItemView FeesOrderTotalItemView { get; set; }
        private OrderTotalItemViewHolder FeesOrderTotalItemViewHolder { get; set; }

        private TextView TotalTextView { get; set; }
        private View DiscountContainer { get; set; }
        private TextView DiscountTextView { get; set; }
        private TextView DiscountHeaderTextView { get; set; }
        private TextView TipTextView { get; set; }
        private AddTipView AddTipViewContainer { get; set; }
        private View TipContainer { get; set; }
        private RelativeLayout DeliveryContainer { get; set; }
        private TextView DeliveryHeaderTextView { get; set; }
        private TextView DeliveryTextView { get; set; }
        /// <summary>
        /// Read only inside Bind, so it must be set before binding starts; changing it afterwards
        /// leaves the tip row on whichever binding was chosen.
        /// </summary>
        public bool IsZeroTipsVisible { get; set; }

        private void Init(Context context)
        {
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Passing this as the root attaches the inflated children to this view, which is what
            // lets the FindViewById calls below find them.
            layoutInflater.Inflate(Resource.Layout.order_price_view, this);

            SubtotalWarningIcon = FindViewById<ImageView>(Resource.Id.subtotalWarningIcon);
            SubtotalTextView = FindViewById<TextView>(Resource.Id.textSubtotalValue);
            TotalTextView = FindViewById<TextView>(Resource.Id.textTotalValue);
            DiscountContainer = FindViewById<View>(Resource.Id.containerDiscount);
            DiscountTextView = FindViewById<TextView>(Resource.Id.textDiscountValue);
            DiscountHeaderTextView = FindViewById<TextView>(Resource.Id.textDiscountHeader);
            TipTextView = FindViewById<TextView>(Resource.Id.textTipValue);
            AddTipViewContainer = FindViewById<AddTipView>(Resource.Id.containerAddTip);
            TipContainer = FindViewById<View>(Resource.Id.containerTip);
            DeliveryContainer = FindViewById<RelativeLayout>(Resource.Id.containerDelivery);
            DeliveryHeaderTextView = FindViewById<TextView>(Resource.Id.textDeliveryFee);
            DeliveryTextView = FindViewById<TextView>(Resource.Id.textDeliveryFeeValue);
            // Set once from the string resources rather than bound, so the delivery header never
            // changes with the view model.
            DeliveryHeaderTextView.Text = Strings.OrderPrice_Delivery_Header_Text;

            TaxesOrderTotalItemView = FindViewById<OrderTotalItemView>(Resource.Id.containerTaxes);
            // The holder wraps the item view so the whole taxes row can be bound to a single item
            // view model in Bind.
            TaxesOrderTotalItemViewHolder = new OrderTotalItemViewHolder(TaxesOrderTotalItemView);

            FeesOrderTotalItemView = FindViewById<OrderTotalItemView>(Resource.Id.containerFees);
            FeesOrderTotalItemViewHolder = new OrderTotalItemViewHolder(FeesOrderTotalItemView);

            // Looked up inside the fees item view rather than this layout, because the icon
            // belongs to that row.
            _feesIcon = FeesOrderTotalItemView.FindViewById<ImageButton>(Resource.Id.feesIcon);
            _feesIcon.SetImageResource(Resource.Drawable.RoundWarningIcon);

            var layoutParams = _feesIcon.LayoutParameters as ViewGroup.MarginLayoutParams;
            // Copies the height value into the width so both dimensions use the same layout size.
            layoutParams.Width = layoutParams.Height;
            // Replaces only the left and top margins with dimension resources; the right and
            // bottom margins are kept as they were.
            layoutParams.SetMargins(Resources.GetDimensionPixelSize(Resource.Dimension.ExtraSmallMargin), Resources.GetDimensionPixelSize(Resource.Dimension.SmallMargin), layoutParams.RightMargin, layoutParams.BottomMargin);
            // Assigning the changed parameters back is what makes the icon re-lay itself out with
            // the new size and margins.
            _feesIcon.LayoutParameters = layoutParams;
        }

        public override void Bind(BindingSet<OrderPriceViewModel> bindingSet)
        {
            // Base bindings are set up first, then this view's own bindings are added to the same
            // set.
            base.Bind(bindingSet);

            bindingSet.Bind(SubtotalTextView).For(v => v.TextBinding()).To(vm => vm.Subtotal);

            bindingSet.Bind(TaxesOrderTotalItemViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.TaxesItem);
            bindingSet.Bind(FeesOrderTotalItemViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.FeesItem);

            bindingSet.Bind(TotalTextView).For(v => v.TextBinding()).To(vm => vm.Total);

            bindingSet.Bind(DiscountTextView).For(v => v.TextBinding()).To(vm => vm.Discount);
            bindingSet.Bind(DiscountHeaderTextView).For(v => v.TextBinding()).To(vm => vm.DiscountHeaderText);

            bindingSet.Bind(TipTextView).For(v => v.TextBinding()).To(vm => vm.Tip);

            // The discount row's visibility comes from the same Discount value as its text, passed
            // through the converter, so the row and its text follow one source.
            bindingSet.Bind(DiscountContainer).For(v => v.VisibilityBinding()).To(vm => vm.Discount).WithConversion<StringToGoneValueConverter>();

            // The add-tip picker appears only while the view model allows tips.
            bindingSet.Bind(AddTipViewContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsTipAllowed).WithConversion<VisibleGoneValueConverter>();
            // Example: with IsZeroTipsVisible true, a tip of zero still shows the tip row whenever
            // tipping is allowed; with it false, the row's visibility is derived from the tip text
            // by the zero-tip converter instead.
            if (IsZeroTipsVisible)
            {
                bindingSet.Bind(TipContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsTipAllowed).WithConversion<VisibleGoneValueConverter>();
            }
            else
            {
                bindingSet.Bind(TipContainer).For(v => v.VisibilityBinding()).To(vm => vm.Tip).WithConversion<IsTipsEqualToZeroValueConverter>();
            }
            
            // Visibility and text of the delivery row both come from CustomerHandoffCharge, so
            // they change together.
            bindingSet.Bind(DeliveryContainer).For(v => v.VisibilityBinding()).To(vm => vm.CustomerHandoffCharge).WithConversion<StringToGoneValueConverter>();
            bindingSet.Bind(DeliveryTextView).For(v => v.TextBinding()).To(vm => vm.CustomerHandoffCharge);
        }
    }
}

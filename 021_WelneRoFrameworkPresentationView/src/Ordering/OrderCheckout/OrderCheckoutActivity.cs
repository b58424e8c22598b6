using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.OrderSummary;
using WelneRo.Framework.Views;
using View = Android.Views.View;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout
{
    /// <summary>
    /// Checkout screen hosting OrderCheckoutViewModel; it reports an OrderCheckoutResult back to the
    /// screen that opened it. Shows the order summary and the place-order button.
    /// </summary>
    public class OrderCheckoutActivity : BindableAppCompatActivityBase<OrderCheckoutViewModel>
    {
        private TextView TitleTextView { get; set; }

        private CheckoutOrderSummaryViewHolder CheckoutOrderSummaryViewHolder { get; set; }

        private Button PlaceOrderButton { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_order_checkout);
            TitleTextView = FindViewById<TextView>(Resource.Id.order_checkout_title_textview);
            CheckoutOrderSummaryViewHolder = new CheckoutOrderSummaryViewHolder(FindViewById<View>(Resource.Id.order_checkout_summary_container));
            PlaceOrderButton = FindViewById<Button>(Resource.Id.order_checkout_place_order_button);
        }

        public override void Bind(BindingSet<OrderCheckoutViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(CheckoutOrderSummaryViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.CheckoutOrderSummaryViewModel);
            bindingSet.Bind(PlaceOrderButton).For(v => v.ClickBinding()).To(vm => vm.PlaceOrderCommand);
        }

        public override void OnBackPressed()
        {
            // Back goes through the view model, which decides where checkout returns to.
            ViewModel.NavigateBackCommand?.Execute();
        }
    }
}

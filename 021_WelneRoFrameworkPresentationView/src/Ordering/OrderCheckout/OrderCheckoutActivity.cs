/*
 * Hosts OrderCheckoutViewModel as an activity. OnCreate applies the theme, inflates the layout,
 * wraps each checkout section in a view holder and subscribes to HighlightInvalidFieldInteraction.
 * Bind then gives each holder its section view model and ties the title, the place-order button,
 * the indicator and screenshot blocking to the view model. When the view model asks to highlight
 * an invalid field, the matching section is found by Key and scrolled into view. Up, Home and the
 * back key all lead to NavigateBackCommand.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderContactInfo;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.OrderSummary;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.PaymentMethods;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using ActivityIndicatorView = WelneRo.Framework.Views.ActivityIndicatorView;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout
{
    /// <summary>
    /// Checkout screen hosting OrderCheckoutViewModel; it reports an OrderCheckoutResult back to the
    /// screen that opened it.
    /// </summary>
    [Theme(Desired = "Order")]
    [Activity(WindowSoftInputMode = SoftInput.AdjustResize)]
    public class OrderCheckoutActivity : BindableAppCompatActivityBase<OrderCheckoutViewModel>
    {
        /// <summary>
        /// Sections that HighlightInvalidFieldInteraction can scroll to, matched by Key.
        /// </summary>
        private List<IValidatableViewHolder> ValidatableViewHolders { get; } = new List<IValidatableViewHolder>();

        private TextView TitleTextView { get; set; }

        private NestedScrollView ContentScrollView { get; set; }

        private OrderDetailsViewHolder OrderDetailsViewHolder { get; set; }

        private CheckoutOrderSummaryViewHolder CheckoutOrderSummaryViewHolder { get; set; }

        private View ContactInfoView { get; set; }

        private OrderContactInfoViewHolder OrderContactInfoViewHolder { get; set; }

        private CheckoutPaymentMethodsViewHolder CheckoutPaymentMethodsViewHolder { get; set; }

        private Button PlaceOrderButton { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme is set before SetContentView so the inflated layout uses it.
            if (ThemeManager.TryGetTheme(this, out var theme))
            {
                SetTheme(theme);
            }

            SetContentView(Resource.Layout.activity_order_checkout);
            this.AdjustToolbar(Resource.Id.order_checkout_toolbar);

            TitleTextView = FindViewById<TextView>(Resource.Id.order_checkout_title_textview);
            ContentScrollView = FindViewById<NestedScrollView>(Resource.Id.order_checkout_content_scrollview);

            OrderDetailsViewHolder = new OrderDetailsViewHolder(FindViewById(Resource.Id.order_checkout_details));

            CheckoutOrderSummaryViewHolder = new CheckoutOrderSummaryViewHolder(FindViewById(Resource.Id.order_checkout_summary_view));

            // The contact info view is kept in its own property as well as in its holder, because
            // Bind toggles its visibility.
            ContactInfoView = FindViewById(Resource.Id.order_checkout_contact_info_view);
            OrderContactInfoViewHolder = new OrderContactInfoViewHolder(ContactInfoView);

            CheckoutPaymentMethodsViewHolder = new CheckoutPaymentMethodsViewHolder(FindViewById(Resource.Id.order_checkout_payment_methods_view));

            PlaceOrderButton = FindViewById<Button>(Resource.Id.order_checkout_place_order_button);
            // The place-order label is set from Strings here rather than bound, so it does not
            // change with the view model.
            PlaceOrderButton.Text = Strings.Checkout_PlaceOrder_Button;

            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.order_checkout_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);

            // Validate checks the contact info first, then the payment methods.
            ValidatableViewHolders.Add(OrderContactInfoViewHolder);
            ValidatableViewHolders.Add(CheckoutPaymentMethodsViewHolder);

            // The handler subscribes only after both sections have been added to the list it
            // searches.
            ViewModel.HighlightInvalidFieldInteraction.RequestedWeakSubscribe(HighlightInvalidFieldInteraction_Requested);
        }

        /// <summary>
        /// Scrolls to the section whose Key equals the request; other keys are ignored.
        /// </summary>
        private void HighlightInvalidFieldInteraction_Requested(object sender, InteractionRequestedEventArgs<string> e)
        {
            // FirstOrDefault takes the first holder whose Key matches, so with equal keys the
            // earlier-added one wins; no match gives null through ?. and the scroll is skipped.
            // For example, a request equal to the payment methods holder's Key first tests the
            // contact info holder, which fails, and then scrolls to the payment view.
            var view = ValidatableViewHolders.FirstOrDefault(fieldView => fieldView.Key == e.Request)?.View;

            if (view != null)
            {
                ContentScrollView.ScrollToVisible(view);
            }
        }

        public override void Bind(BindingSet<OrderCheckoutViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // PreventTakingScreenshot is bound to the window itself, so the flag covers the whole
            // checkout screen.
            bindingSet.Bind(Window).For(v => v.PreventTakingScreenshotBinding()).To(vm => vm.PreventTakingScreenshot);

            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.NavigateBackCommand);

            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);

            bindingSet.Bind(OrderDetailsViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.OrderDetailsViewModel);

            bindingSet.Bind(CheckoutOrderSummaryViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.CheckoutOrderSummaryViewModel);

            // Only guests enter contact info; the section is gone for signed-in users.
            bindingSet.Bind(OrderContactInfoViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.OrderContactInfoViewModel);
            // The section is made gone rather than invisible, so when hidden it leaves no empty
            // space in the scroll content.
            bindingSet.Bind(ContactInfoView).For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(CheckoutPaymentMethodsViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.CheckoutPaymentMethodsViewModel);

            bindingSet.Bind(PlaceOrderButton).For(v => v.ClickBinding()).To(vm => vm.PlaceOrderCommand);
        }

        public override bool OnSupportNavigateUp()
        {
            // Up is handled here and returns true to report it consumed; the null-conditional call
            // means a missing command does nothing.
            ViewModel.NavigateBackCommand?.Execute();
            return true;
        }

        public override void OnBackPressed()
        {
            // base.OnBackPressed is not called, so the back key never closes the activity
            // directly; leaving depends on NavigateBackCommand.
            ViewModel.NavigateBackCommand?.Execute();
        }
    }
}

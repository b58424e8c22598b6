/*
 * Connects the legacy payment section to one LegacyPaymentMethodsViewModel. The section holds a
 * list of saved cards, an add-card button, a Google Pay button, an inline error message, an
 * activity indicator and a change payment label. The constructor finds every view, wraps the
 * composite views in their own view holders and attaches the list adapter. Bind then links each
 * piece to the view model. Visibility depends on two flags. IsGooglePay controls the wallet
 * button. IsNotGoogleOrApplePay switches between the card list with its add button and the change
 * payment label.
 */
using FlexiMvvm.Bindings;
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;
using AndroidX.RecyclerView.Widget;
using WelneRo.Framework.Presentation.Views.NavigationInfoItem;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using Plugin.CurrentActivity;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods {
    public class LegacyPaymentMethodsViewHolder : ViewHolderBase<View, LegacyPaymentMethodsViewModel> {
        /// <summary>
        /// The raw buttons are kept alongside their holders because Bind sets icon and visibility
        /// on the buttons themselves, while the holders bind the button view models.
        /// </summary>
        private NavigationButton? _newPaymentNavigationButton;
        private NavigationButton? _googlePayNavigationButton;

        public LegacyPaymentMethodsViewHolder ( View view ) : base (view) {
            PaymentMethodsRecyclerView = View.FindViewById<RecyclerView>(Resource.Id.payment_methods_cards_recyclerView_legacy);
            PaymentMethodsAdapter = new LegacyPaymentMethodsRecyclerAdapter(ViewModel, PaymentMethodsRecyclerView);
            PaymentMethodsRecyclerView.SetAdapter(PaymentMethodsAdapter);
            // The layout manager's context is the activity tracked by the CurrentActivity plugin.
            // A LinearLayoutManager built from only a context lays items out vertically.
            PaymentMethodsRecyclerView.SetLayoutManager(new LinearLayoutManager(CrossCurrentActivity.Current.Activity));
            _newPaymentNavigationButton = View.FindViewById<NavigationButton>(Resource.Id.payment_methods_action_new_card_navigationbutton_legacy);
            NewPaymentMethodViewHolder = new NavigationButtonViewHolder(_newPaymentNavigationButton);
            _googlePayNavigationButton = View.FindViewById<NavigationButton>(Resource.Id.payment_methods_action_googlepay_navigationbutton_legacy);
            GooglePayMethodViewHolder = new NavigationButtonViewHolder(_googlePayNavigationButton);
    
            // Starts gone so the wallet button does not flash before the IsGooglePay binding
            // applies its value.
            GooglePayMethodViewHolder.View.Visibility = ViewStates.Gone;
            
            var inlineMessagePayment = View.FindViewById<InlineMessageView>(Resource.Id.payment_methods_error_inlineMessageView_legacy);
            InlineMessageViewHolder = new InlineMessageViewHolder(inlineMessagePayment);

            var payment_methods_activity_indicator_view = view.FindViewById<ActivityIndicatorView>(Resource.Id.payment_methods_activity_indicator_view_legacy);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(payment_methods_activity_indicator_view);

            ChangePaymentTextView = View.FindViewById<TextView>(Resource.Id.change_payment_method_textview_legacy);
        }

        private LegacyPaymentMethodsRecyclerAdapter PaymentMethodsAdapter { get; }

        private RecyclerView PaymentMethodsRecyclerView { get; }
        
        private TextView ChangePaymentTextView { get; }

        private NavigationButtonViewHolder NewPaymentMethodViewHolder { get; }

        private NavigationButtonViewHolder GooglePayMethodViewHolder { get; }

        public InlineMessageViewHolder InlineMessageViewHolder { get; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; }

        public override void Bind ( BindingSet<LegacyPaymentMethodsViewModel> bindingSet ) {
            base.Bind (bindingSet);
            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            // The grouped collection feeds the adapter. The item click binding at the next step
            // passes taps on a card to SelectCreditCardCommand.
            bindingSet.Bind(PaymentMethodsAdapter)
                .For(v => v.GroupedItemsBinding())
                .To(vm => vm.PaymentMethods);

            bindingSet.Bind(PaymentMethodsAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectCreditCardCommand );

            bindingSet.Bind(NewPaymentMethodViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.NewCardNavigationItemViewModel);

            bindingSet.Bind(InlineMessageViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ErrorInlineMessageViewModel);

            // ic_alert_24 is passed as the converter parameter, so a non-empty ErrorMessage puts
            // the alert icon on the add-card button. The same error also appears in the inline
            // message.
            bindingSet.Bind(_newPaymentNavigationButton)
                .For(v => v.SetRightCustomIconBinding())
                .To(vm => vm.ErrorMessage)
                .WithConversion<NonEmptyStringToImageValueConverter>(Resource.Drawable.ic_alert_24);
            
            // This binding replaces the Gone state set in the constructor. Because the converter
            // uses Gone rather than invisible, a hidden wallet button frees its space.
            bindingSet.Bind(_googlePayNavigationButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGooglePay)
                .WithConversion<VisibleGoneValueConverter>();

            // The cards list, the add card button and the change payment label share
            // IsNotGoogleOrApplePay; the label uses the inverted converter, so it shows exactly
            // when the other two are gone.
            bindingSet.Bind(PaymentMethodsRecyclerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsNotGoogleOrApplePay)
                .WithConversion<VisibleGoneValueConverter>();
            
            // The add-card button's visibility is bound separately from its icon binding above,
            // and both bindings target the same view.
            bindingSet.Bind(_newPaymentNavigationButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsNotGoogleOrApplePay)
                .WithConversion<VisibleGoneValueConverter>();
            
            bindingSet.Bind(ChangePaymentTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsNotGoogleOrApplePay)
                .WithConversion<InvertedVisibleGoneValueConverter>();

            // The label is visible only when IsNotGoogleOrApplePay is false, so this command can
            // only be reached in that state.
            bindingSet.Bind(ChangePaymentTextView)
                .For(v => v.ClickBinding())
                .To(vm => vm.ChangePaymentMethodCommand);
        }
    }
}

/*
 * Drives the payment methods section of a screen. The constructor finds the child views and builds
 * one view holder or adapter for each part, and Bind then connects each part to a property or
 * command of PaymentMethodsViewModel. Credit cards and gift cards appear in two separate
 * RecyclerViews. Each list has its own PaymentMethodsRecyclerAdapter, its own grouped item source
 * and its own selection command. The remaining parts are two buttons for adding a credit card or a
 * gift card, a collapsible gift card container, an inline error message and an activity indicator.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Views;

using Plugin.CurrentActivity;
using WelneRo.Framework.Presentation.Views.NavigationInfoItem;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{    
    public class PaymentMethodsViewHolder : ViewHolderBase<View, PaymentMethodsViewModel>
    {
        /// <summary>
        /// The container for the whole gift card part, kept as a field because Bind toggles its
        /// visibility.
        /// </summary>
        View _giftCardsView;
        NavigationButton _newGiftCardNavigationButton;
        /// <summary>
        /// Kept as a field, besides being wrapped by NewPaymentCardViewHolder, because Bind sets
        /// its right icon directly.
        /// </summary>
        NavigationButton _newCreditCardNavigationButton;

        public PaymentMethodsViewHolder(View view) : base(view)
        {
            CreditCardPaymentRecyclerView = View.FindViewById<RecyclerView>(Resource.Id.payment_methods_cards_recyclerView);
            // Each adapter receives ViewModel as its items context, read at construction time.
            // Each layout manager takes the activity that is current at construction as its
            // context, so this holder needs a current activity when it is created.
            CreditCardPaymentMethodsAdapter = new PaymentMethodsRecyclerAdapter(ViewModel, CreditCardPaymentRecyclerView);
            CreditCardPaymentRecyclerView.SetAdapter(CreditCardPaymentMethodsAdapter);
            CreditCardPaymentRecyclerView.SetLayoutManager(new LinearLayoutManager(CrossCurrentActivity.Current.Activity));

            _newCreditCardNavigationButton = View.FindViewById<NavigationButton>(Resource.Id.payment_methods_action_new_card_navigation_button);
            NewPaymentCardViewHolder = new NavigationButtonViewHolder(_newCreditCardNavigationButton);

            _giftCardsView = View.FindViewById<View>(Resource.Id.payment_methods_gift_cards_view);
            GiftCardPaymentMethodsRecyclerView = View.FindViewById<RecyclerView>(Resource.Id.gift_card_payment_methods_cards_recyclerView);
            // A second instance of the same adapter class. It also recognises credit card rows, so
            // what this list shows depends only on the bound GiftCardsPaymentMethods source.
            GiftCardPaymentMethodsAdapter = new PaymentMethodsRecyclerAdapter(ViewModel, GiftCardPaymentMethodsRecyclerView);
            GiftCardPaymentMethodsRecyclerView.SetAdapter(GiftCardPaymentMethodsAdapter);
            GiftCardPaymentMethodsRecyclerView.SetLayoutManager(new LinearLayoutManager(CrossCurrentActivity.Current.Activity));

            _newGiftCardNavigationButton = View.FindViewById<NavigationButton>(Resource.Id.payment_methods_action_new_gift_card_navigation_button);
            NewGiftCardViewHolder = new NavigationButtonViewHolder(_newGiftCardNavigationButton);

            InlineMessageView inlineMessageView = View.FindViewById<InlineMessageView>(Resource.Id.payment_methods_error_inlineMessageView);
            InlineMessageViewHolder = new InlineMessageViewHolder(inlineMessageView);

            ActivityIndicatorView activityIndicatorView = view.FindViewById<ActivityIndicatorView>(Resource.Id.payment_methods_activity_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
        }

        PaymentMethodsRecyclerAdapter CreditCardPaymentMethodsAdapter { get; }
        RecyclerView CreditCardPaymentRecyclerView { get; }
        NavigationButtonViewHolder NewPaymentCardViewHolder { get; }

        PaymentMethodsRecyclerAdapter GiftCardPaymentMethodsAdapter { get; }
        RecyclerView GiftCardPaymentMethodsRecyclerView { get; }
        NavigationButtonViewHolder NewGiftCardViewHolder { get; }

        public InlineMessageViewHolder InlineMessageViewHolder { get; }

        ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; }

        public override void Bind(BindingSet<PaymentMethodsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each nested holder receives a child view model taken from a property of
            // PaymentMethodsViewModel.
            bindingSet.Bind(ActivityIndicatorViewHolder, ItemReferenceType.ViewHolder)
                      .For(v => v.SetViewModelBinding<ActivityIndicatorViewModel>())
                      .To(vm => vm.ActivityIndicatorViewModel);

            // The grouped items binding gives the adapter groups and their items. The adapter's
            // type lookups then pick the holders, for example a header for a PaymentMethodGroup
            // and CreditCardPaymentMethodItemViewHolder for each card row.
            bindingSet.Bind(CreditCardPaymentMethodsAdapter, ItemReferenceType.ViewHolder)
                      .For(v => v.GroupedItemsBinding())
                      .To(vm => vm.CreditCardsPaymentMethods);

            // Tapping a credit card row runs SelectCreditCardCommand; taps in the gift card list
            // go to SelectGiftCardCommand instead.
            bindingSet.Bind(CreditCardPaymentMethodsAdapter, ItemReferenceType.ViewHolder)
                      .For(v => v.ItemClickedBinding())
                      .To(vm => vm.SelectCreditCardCommand);

            bindingSet.Bind(NewPaymentCardViewHolder, ItemReferenceType.ViewHolder)
                      .For(v => v.SetViewModelBinding<NavigationInfoItemViewModel>())
                      .To(vm => vm.NewCreditCardNavigationItemViewModel);

            // When IsGiftCardsSectionVisible is false, the gift card container collapses with
            // Gone, so the section leaves no gap.
            bindingSet.Bind(_giftCardsView, ItemReferenceType.ViewHolder)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.IsGiftCardsSectionVisible).WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(GiftCardPaymentMethodsAdapter, ItemReferenceType.ViewHolder)
                      .For(v => v.GroupedItemsBinding())
                      .To(vm => vm.GiftCardsPaymentMethods);

            bindingSet.Bind(GiftCardPaymentMethodsAdapter, ItemReferenceType.ViewHolder)
                      .For(v => v.ItemClickedBinding())
                      .To(vm => vm.SelectGiftCardCommand);

            bindingSet.Bind(NewGiftCardViewHolder, ItemReferenceType.ViewHolder)
                      .For(v => v.SetViewModelBinding<NavigationInfoItemViewModel>())
                      .To(vm => vm.NewGiftCardNavigationItemViewModel);

            bindingSet.Bind(InlineMessageViewHolder, ItemReferenceType.ViewHolder)
                      .For(v => v.SetViewModelBinding<InlineMessageViewModel>())
                      .To(vm => vm.ErrorInlineMessageViewModel);

            // Shows an alert icon on the new credit card button while ErrorMessage is not empty.
            // The converter turns a non-empty string into the ic_alert_24 drawable that is passed
            // as its parameter.
            bindingSet.Bind(_newCreditCardNavigationButton, ItemReferenceType.ViewHolder)
                      .For(v => v.SetRightCustomIconBinding())
                      .To(vm => vm.ErrorMessage)
                      .WithConversion<NonEmptyStringToImageValueConverter>(Resource.Drawable.ic_alert_24);
        }
    }
}

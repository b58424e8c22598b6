/*
 * Drives the order checkout screen. OnCreate applies the theme, inflates the layout, and finds and
 * presets each section's views; Bind then wires those views to OrderCheckoutViewModel properties
 * and commands. The view model asks for dialogs through three interaction requests, which OnCreate
 * subscribes to and OnDestroy releases. The promo code and user action handlers keep their open
 * dialog in fields that block a second copy, and each dialog's dismiss callback clears those
 * fields. Inline messages for personal info, payments and pickup time arrive through bindings onto
 * the public Show/Hide methods, which may also scroll the message into view. Every resume
 * refreshes the order, and back navigation is handed to the view model.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Widget;
using AndroidX.RecyclerView.Widget;
using WelneRo.Framework.Ordering;
using WelneRo.Framework;
using WelneRo.Framework.Theme;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.Loyalty;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.PromoCode;
using WelneRo.ZalnoRel.Droid.Views.PaymentMethods;
using WelneRo.ZalnoRel.Droid.Views.RewardsAndOffers;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Containers;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Droid.Infrastructure.Dialogs;
using WelneRo.ZalnoRel.Droid.Views.Order.Tip;
using WelneRo.ZalnoRel.Presentation.Shared;
using WelneRo.ZalnoRel.Presentation.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.Loyalty;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using Debug = System.Diagnostics.Debug;
using Uri = Android.Net.Uri;
using WelneRo.ZalnoRel.Droid.Bindings;
using static WelneRo.ZalnoRel.Droid.Resource;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout
{
    [Theme(Desired = "OrderCheckout")]
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OrderCheckoutActivity : BindableAppCompatActivityBase<OrderCheckoutViewModel>
    {
        /// <summary>
        /// Theme style passed to SetTheme in OnCreate; it keeps its default value unless
        /// ThemeManager finds a theme for this activity.
        /// </summary>
        private int _themeResourceId;

        private NestedScrollView _mainScrollView;

        private LoadingLayoutView _loadingView;

        /// <summary>
        /// Non-null only while the promo code sheet exists, so PromoCodeInfoRequestHandler uses it
        /// as the guard against opening a second sheet; PromoCodeDialogOnDismiss resets it.
        /// </summary>
        private PromoCodeDialogContent _promoCodeDialogContentView;

        /// <summary>
        /// Sheet that hosts the promo code content; set when the sheet opens and cleared when it is
        /// dismissed, so ApplyPromoCode_Click checks it after its await to learn whether the sheet
        /// is still there.
        /// </summary>
        private BottomOverlayDialog _promoCodeBottomSheetDialog;

        private NavigationButton _orderTypeNavigationButton;

        private NavigationButton _deliveryToNavigationButton;

        private NavigationButton _locationNavigationButton;

        private NavigationButton _timeNavigationButton;

        private View _timeInlineMessageView;

        private TextView _timeInlineMessageTextView;

        private ImageView _timeInlineMessageImageView;

        private RelativeLayout _timeRelativeLayout;

        private ExtendedNavigationButton _orderCheckoutPersonalInformationNavigationButton;

        private RecyclerView _orderProductsRecyclerView;

        private OrderCheckoutProductsRecyclerViewAdapter _orderProductsRecyclerViewAdapter;

        private OrderPriceView _orderPriceView;

        private PromoCodeButton _addPromoCodeNavigationButton;

        private View _personalInfoInlineMessageView;

        private TextView _personalInfoInlineMessageTextView;

        private ImageView _personalInfoInlineMessageImageView;

        private RelativeLayout _personalInformationHeaderRelativeLayout;

        private View _paymentsInlineMessageView;

        private TextView _paymentsInlineMessageTextView;

        private ImageView _paymentsInlineMessageImageView;

        private PaymentMethodsView _paymentMethodsView;

        private Button _placeOrderButton;

        private OrderSpecialInstructionsView _specialInstructionsView;

        /// <summary>
        /// Dismiss subscription of the current promo code sheet; it is disposed in
        /// PromoCodeDialogOnDismiss and again in OnDestroy, and the null-conditional makes both
        /// calls harmless when it is missing.
        /// </summary>
        private IDisposable _promoCodeDismissDialogSubscription;

        private RewardsAndOffersView _rewardsAndOffersView;

        /// <summary>
        /// Handles for the three view model interaction subscriptions made in OnCreate; OnDestroy
        /// disposes them so the view model stops calling back into a finished activity.
        /// </summary>
        private IDisposable _promoCodeShowDialogSubscription;

        /// <summary>
        /// Click subscription on the promo sheet's Apply button, renewed each time a new sheet is
        /// built.
        /// </summary>
        private IDisposable _applyClickSubscription;

        private IDisposable _requestUserActionsSubscription;

        private IDisposable _requestPromocodeRewardsOffersReplacementSubscription;

        private GuestUserPromoView _guestPromoView;

        /// <summary>
        /// Request data for the open user action sheet, holding the texts and the OptionsCommand
        /// that receives the user's choice; it is cleared together with the content and the dialog
        /// in YesNoDialogViewDismiss.
        /// </summary>
        private RequestUserActionInteraction _requestUserActionDialogParameters;

        /// <summary>
        /// Non-null while a user action sheet is showing, which is how
        /// UserActionInteractionRequested ignores a request that arrives while one is already open.
        /// </summary>
        private RequestUserActionDialogContent _requestUserActionBottomSheetContent;

        private BottomOverlayDialog _requestUserActionDialog;

        private AddTipView _addTipView;

        /// <summary>
        /// Dialog for the latest promocode-versus-reward replacement request; each new request
        /// replaces it, and its close or dismiss events call Dismiss on whatever dialog this field
        /// holds at that moment.
        /// </summary>
        private PromocodeToRewardOrOfferReplacementBottomDialog _requestPromocodeReplacementDialog;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // TryGetTheme resolves the theme for this activity from its Theme attribute; on
            // failure the field stays unchanged.
            if (ThemeManager.TryGetTheme(this, out var themeResourceId))
            {
                _themeResourceId = themeResourceId;
            }

            // The theme is applied before SetContentView so the inflated views take its style
            // attributes.
            SetTheme(_themeResourceId);

            SetContentView(Layout.OrderCheckoutActivity);

            // In production the Secure window flag stops screenshots and screen recording of
            // checkout data and blanks the screen in the recent apps list; other environments
            // leave capture allowed.
            if (ViewModel.IsProduction())
            {
                Window?.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
            }

            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Id.toolbar);
            SetSupportActionBar(toolbar);

            // The toolbar becomes the support action bar with a back arrow and no title; the
            // arrow's taps reach OnSupportNavigateUp.
            Android.Graphics.Drawables.Drawable actionBarBackIcon = ContextCompat.GetDrawable(this, Drawable.AbcAsBackIcon);
            SupportActionBar!.SetHomeAsUpIndicator(actionBarBackIcon);
            SupportActionBar.SetHomeActionContentDescription(Strings.Accessibility_Back_Text);
            SupportActionBar.SetDisplayShowTitleEnabled(false);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            var loadingView = FindViewById<FrameLayout>(Id.loadingView);
            // The raw FrameLayout is wrapped so Bind can drive the loading overlay from
            // ActivityIndicatorViewModel.IsLoading.
            _loadingView = new LoadingLayoutView(loadingView);

            _mainScrollView = FindViewById<NestedScrollView>(Id.mainScrollView);

            // The order type, delivery, location and time rows are display rows drawn in their
            // inactive state, each with a top divider; Bind supplies their text and some headers.
            _orderTypeNavigationButton = FindViewById<NavigationButton>(Id.orderTypeNavigationButton);
            _orderTypeNavigationButton.Header = Strings.Delivery_LocationBar_Order_Type;
            _orderTypeNavigationButton.SetActiveState(false);
            _orderTypeNavigationButton.IsTopDividerVisible = true;

            _deliveryToNavigationButton = FindViewById<NavigationButton>(Id.deliveryToNavigationButton);
            _deliveryToNavigationButton.Header = Strings.Delivery_LocationBar_Delivery_To;
            _deliveryToNavigationButton.SetActiveState(false);
            _deliveryToNavigationButton.IsTopDividerVisible = true;

            _locationNavigationButton = FindViewById<NavigationButton>(Id.locationNavigationButton);
            _locationNavigationButton.Header = Strings.OrderLocation_PickingUp_Title;
            _locationNavigationButton.SetActiveState(false);
            _locationNavigationButton.IsTopDividerVisible = true;

            _timeNavigationButton = FindViewById<NavigationButton>(Id.timeNavigationButton);
            _timeNavigationButton.SetActiveState(false);
            _timeNavigationButton.IsTopDividerVisible = true;

            // Unlike the rows above, this row is set active because tapping it runs
            // FillUpPersonalInfoCommand; its header and text here are the same placeholder until
            // Bind's converters replace them from PersonalInfo.
            _orderCheckoutPersonalInformationNavigationButton =
                FindViewById<ExtendedNavigationButton>(Id.orderCheckoutPersonalInformationNavigationButton);
           _orderCheckoutPersonalInformationNavigationButton.Header =
                   Strings.OrderPersonalInfo_NavigationButtonHeader_Title;
           _orderCheckoutPersonalInformationNavigationButton.Text =
               Strings.OrderPersonalInfo_NavigationButtonHeader_Title;
           _orderCheckoutPersonalInformationNavigationButton.SetActiveState(true);

            _orderProductsRecyclerView = FindViewById<RecyclerView>(Id.orderProductsRecyclerView);
            // Nested scrolling is turned off so the product list scrolls with the outer
            // NestedScrollView and does not scroll inside itself; the adapter gets the view model
            // so item views can reach it.
            _orderProductsRecyclerView.NestedScrollingEnabled = false;
            _orderProductsRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            _orderProductsRecyclerViewAdapter =
                new OrderCheckoutProductsRecyclerViewAdapter(_orderProductsRecyclerView, ViewModel);
            _orderProductsRecyclerView.SetAdapter(_orderProductsRecyclerViewAdapter);

            _orderPriceView = FindViewById<OrderPriceView>(Id.orderPriceView);

            // The tip section is looked up inside the price view, not the activity layout, and
            // Bind gives it TipViewModel separately from the price view's own OrderPrice.
            _addTipView = _orderPriceView.FindViewById<AddTipView>(Id.addTipSectionView);
            // Asks the price view to show the tip line even when the tip is zero.
            _orderPriceView.IsZeroTipsVisible = true;
            _addPromoCodeNavigationButton = FindViewById<PromoCodeButton>(Id.addPromoCodeNavigationButton);

            _personalInfoInlineMessageView = FindViewById<View>(Id.personalInformationInlineMessageView);
            _personalInfoInlineMessageTextView = FindViewById<TextView>(Id.personalInformationInlineMessageTextView);
            _personalInfoInlineMessageImageView =
                FindViewById<ImageView>(Id.personalInformationInlineMessageImageView);
            _personalInformationHeaderRelativeLayout =
                FindViewById<RelativeLayout>(Id.personalInformationHeaderRelativeLayout);

            // The pickup time warning always uses the error background, the error icon and the
            // not-enough-time text, so ShowHidePickupTimeInlineMessage only has to toggle
            // visibility.
            _timeInlineMessageView = FindViewById<View>(Id.timeInlineMessageView);
            _timeInlineMessageView.SetBackgroundResource(Drawable.AppErrorBackground);
            _timeInlineMessageTextView = FindViewById<TextView>(Id.timeInlineMessageTextView);
            _timeInlineMessageTextView.Text = Strings.PickupTime_NoEnoughTime;
            _timeInlineMessageImageView = FindViewById<ImageView>(Id.timeInlineMessageImageView);
            _timeInlineMessageImageView.SetImageResource(Drawable.AppIcErrorCircle);
            _timeRelativeLayout = FindViewById<RelativeLayout>(Id.timeRelativeLayout);

            _paymentsInlineMessageView = FindViewById<View>(Id.paymentsInlineMessageView);
            _paymentsInlineMessageTextView = FindViewById<TextView>(Id.paymentsInlineMessageTextView);
            _paymentsInlineMessageImageView = FindViewById<ImageView>(Id.paymentsInlineMessageImageView);

            _paymentMethodsView = FindViewById<PaymentMethodsView>(Id.paymentMethodsView);
            // Both add-card rows lose their static dividers; Bind turns the top divider back on
            // for a row when no cards of its kind are available. Each row's header and
            // unsupported-scheme subtitle are set once here.
            _paymentMethodsView.AddCreditCardNavigationButton.IsTopDividerVisible = false;
            _paymentMethodsView.AddCreditCardNavigationButton.IsBottomDividerVisible = false;
            _paymentMethodsView.AddGiftCardNavigationButton.IsTopDividerVisible = false;
            _paymentMethodsView.AddCreditCardNavigationButton.Subtitle =
                Strings.OrderCheckout_AddCreditCard_Unsupported_Text;
            _paymentMethodsView.AddGiftCardNavigationButton.Subtitle =
                Strings.OrderCheckout_AddGiftCard_Unsupported_Text;
            _paymentMethodsView.AddCreditCardNavigationButton.Header = Strings.PaymentMethods_CreditDebitCards_Header;
            _paymentMethodsView.AddGiftCardNavigationButton.Header = Strings.PaymentMethods_GiftCards_Header;

            _rewardsAndOffersView = FindViewById<RewardsAndOffersView>(Id.rewardsAndOffersView);

            _placeOrderButton = FindViewById<Button>(Id.placeOrderButton);
            _specialInstructionsView = FindViewById<OrderSpecialInstructionsView>(Id.specialInstructionsView);
            _specialInstructionsView.EditTextView.Hint = Strings.Special_Delivery_Instructions_Placeholder_Text;
            // Weak subscriptions keep the view model from holding this activity alive; the
            // returned handles are disposed in OnDestroy.
            _promoCodeShowDialogSubscription = ViewModel.AddPromoCodeInteraction.RequestedWeakSubscribe(PromoCodeInfoRequestHandler);
            _requestUserActionsSubscription = ViewModel.RequestUserActionInteraction.RequestedWeakSubscribe(UserActionInteractionRequested);
            _requestPromocodeRewardsOffersReplacementSubscription = ViewModel.PromocodeRewardsAndOffersReplacementDialogInteraction.RequestedWeakSubscribe(PromocodeRewardsOffersReplacementRequested);

            _guestPromoView = FindViewById<GuestUserPromoView>(Id.guestPromoView);
        }

        public override void Bind(FlexiMvvm.Bindings.BindingSet<OrderCheckoutViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The loading overlay follows the activity indicator's IsLoading flag.
            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            bindingSet.Bind(_guestPromoView).For(v => v.ViewModelBinding())
                .To(vm => vm.LoyaltyGuestViewModel);
            // The guest promo block shows only for guest users; VisibleGoneValueConverter maps
            // false to Gone so the block also gives up its space.
            bindingSet.Bind(_guestPromoView).For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(_rewardsAndOffersView).For(v => v.ViewModelBinding()).To(vm => vm.RewardsAndOffersViewModel);

            bindingSet.Bind(_orderTypeNavigationButton).For(v => v.TextBinding()).To(vm => vm.OrderTypeValue);
           // The converter parameter makes the delivery address row visible only when HandoffMode
           // equals Dispatch; for any other mode it is hidden.
           bindingSet.Bind(_deliveryToNavigationButton).For(v => v.VisibilityBinding()).To(vm => vm.HandoffMode)
                .WithConversion<OrderTypeToVisibilityValueConverter>(HandoffMode.Dispatch);
            bindingSet.Bind(_deliveryToNavigationButton).For(v => v.TextBinding()).To(vm => vm.UserAddress);
            bindingSet.Bind(_locationNavigationButton).For(v => v.NavigationButtonHeaderTextBinding()).To(vm => vm.RestaurantTitle);
            bindingSet.Bind(_locationNavigationButton).For(v => v.TextBinding()).To(vm => vm.RestaurantLocationName);
            bindingSet.Bind(_locationNavigationButton).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.RestaurantLocationName);
            bindingSet.Bind(_timeNavigationButton).For(v => v.NavigationButtonHeaderTextBinding()).To(vm => vm.DispatchTimeTitle);
            bindingSet.Bind(_timeNavigationButton).For(v => v.TextBinding()).To(vm => vm.OrderCompletedTime);
            bindingSet.Bind(_timeNavigationButton).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.OrderCompletedTime);
            // The three Binding calls on the activity itself route the view model values into
            // ShowHidePickupTimeInlineMessage, ShowPaymentsInlineMessage and
            // ShowPersonalInfoInlineMessage.
            bindingSet.Bind(this).For(v => v.ShowPickupTimeInlineMessageBinding()).To(vm => vm.IsWarning);
            bindingSet.Bind(this).For(v => v.ShowPaymentsInlineMessageBinding()).To(vm => vm.PaymentsMessage);

            // IsBillingSchemeSupported is inverted into the disable state, so the add-gift-card
            // row is disabled exactly when gift cards are not supported; the credit card row below
            // follows the same rule.
            _ = bindingSet.Bind(_paymentMethodsView.AddGiftCardNavigationButton)
                .For(v => v.SetDisableStateBinding())
                .To(vm => vm.GiftCardsContainerViewModel.IsBillingSchemeSupported)
                .WithConversion<InvertValueConverter>();

            _ = bindingSet.Bind(_paymentMethodsView.AddCreditCardNavigationButton)
                .For(v => v.SetDisableStateBinding())
                .To(vm => vm.CreditCardsContainerViewModel.IsBillingSchemeSupported)
                .WithConversion<InvertValueConverter>();

            // A false IsCreditCardsAvailable inverts to true, so the top divider shows only when
            // the credit card list above the row is empty.
            _ = bindingSet.Bind(_paymentMethodsView.AddCreditCardNavigationButton)
                .For(v => v.IsTopDividerVisibleBinding())
                .To(vm => vm.CreditCardsContainerViewModel.IsCreditCardsAvailable)
                .WithConversion<InvertValueConverter>();

            _ = bindingSet.Bind(_paymentMethodsView.AddCreditCardNavigationButton)
                .For(v => v.TextBinding())
                .To(vm => vm.CreditCardsContainerViewModel.AddCardName);

            // Each card list adapter takes its items from its container view model, and a tap on
            // an item runs the matching select command with that item.
            _ = bindingSet.Bind(_paymentMethodsView.CreditCardsRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.CreditCardsContainerViewModel.CreditCards);

            _ = bindingSet.Bind(_paymentMethodsView.CreditCardsRecyclerViewAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectCreditCardCommand);

            _ = bindingSet.Bind(_paymentMethodsView.AddCreditCardNavigationButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.AddCreditCardCommand);

            // Same rule as for credit cards: the gift card row's top divider shows only when no
            // gift cards are listed.
            _ = bindingSet.Bind(_paymentMethodsView.AddGiftCardNavigationButton)
               .For(v => v.IsTopDividerVisibleBinding())
               .To(vm => vm.GiftCardsContainerViewModel.IsGiftCardsAvailable)
               .WithConversion<InvertValueConverter>();

            _ = bindingSet.Bind(_paymentMethodsView.AddGiftCardNavigationButton)
                .For(v => v.TextBinding())
                .To(vm => vm.GiftCardsContainerViewModel.AddCardName);

            _ = bindingSet.Bind(_paymentMethodsView.GiftCardsRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.GiftCardsContainerViewModel.GiftCards);

            _ = bindingSet.Bind(_paymentMethodsView.GiftCardsRecyclerViewAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectGiftCardCommand);

            _ = bindingSet
                .Bind(_paymentMethodsView.AddGiftCardNavigationButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.AddGiftCardCommand);

            bindingSet.Bind(_orderProductsRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.ProductItems);

            bindingSet.Bind(_orderPriceView)
                .For(v => v.ViewModelBinding())
                .To(vm => vm.OrderPrice);
            bindingSet.Bind(_addTipView).For(v => v.ViewModelBinding()).To(vm => vm.TipViewModel);

            // The submit button's label comes from the view model, and a tap runs
            // SubmitOrderCommand.
            bindingSet.Bind(_placeOrderButton).For(v => v.TextBinding()).To(vm => vm.SubmitOrderButtonText);
            bindingSet.Bind(_placeOrderButton).For(v => v.ClickBinding(true)).To(vm => vm.SubmitOrderCommand);

            // The whole instructions block is hidden when no instructions apply; the delivery and
            // special sub-sections each have their own flag, so one can show without the other.
            bindingSet.Bind(_specialInstructionsView).For(v => v.VisibilityBinding()).To(vm => vm.IsAnyInstructionsAvailable)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(_specialInstructionsView.DeliveryInstructionsContainerLayout).For(v => v.VisibilityBinding()).To(vm => vm.IsDeliveryInstructionsAvailable)
                .WithConversion<VisibleGoneValueConverter>();
            // Two-way text bindings push each edit back into SpecialInstructions and
            // SpecialDeliveryInstructions as the user types.
            bindingSet.Bind(_specialInstructionsView.MessageTextView).For(v => v.TextAndTextChangedBinding()).To(vm => vm.SpecialInstructions);

            bindingSet.Bind(_specialInstructionsView.SpecialInstructionsContainerLayout).For(v => v.VisibilityBinding()).To(vm => vm.IsSpecialInstructionsAvailable)
                .WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(_specialInstructionsView.EditTextView).For(v => v.TextAndTextChangedBinding()).To(vm => vm.SpecialDeliveryInstructions);

            // Tapping the promo code row runs ProcessPromoCodeCommand, which can lead to
            // AddPromoCodeInteraction and so to PromoCodeInfoRequestHandler.
            _ = bindingSet.Bind(_addPromoCodeNavigationButton)
                .For(v => v.PromoCodeClickBinding())
                .To(vm => vm.ProcessPromoCodeCommand);

            bindingSet.Bind(_addPromoCodeNavigationButton)
                .For(v => v.PromoCodeBinding())
                .To(vm => vm.PromoCode);

            bindingSet.Bind(this).For(v => v.ShowPersonalInfoInlineMessageBinding())
                .To(vm => vm.PersonalInfoMessage);

            _ = bindingSet.Bind(_orderCheckoutPersonalInformationNavigationButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.FillUpPersonalInfoCommand);

             // Header and text are both produced from the same PersonalInfo object by
             // guest-specific converters.
             bindingSet.Bind(_orderCheckoutPersonalInformationNavigationButton)
                 .For(v => v.HeaderBinding())
                 .To(vm => vm.PersonalInfo).WithConversion<GuestPersonalInfoHeaderValueConverter>();
            bindingSet.Bind(_orderCheckoutPersonalInformationNavigationButton)
                .For(v => v.TextBinding())
                .To(vm => vm.PersonalInfo).WithConversion<GuestPersonalInfoTextValueConverter>();
        }

        /// <summary>
        /// Returning true marks the toolbar arrow as handled; the view model's back command decides
        /// where to go.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.NavigateBackCommand?.Execute();
            return true;
        }

        /// <summary>
        /// base is not called, so the system back key does not finish the activity by itself; only
        /// NavigateBackCommand navigates, and nothing happens when it is null.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBackCommand?.Execute();
        }

        /// <summary>
        /// Opens the promo code bottom sheet once: while _promoCodeDialogContentView is set, more
        /// requests are ignored. Tapping close dismisses the sheet, and the dismiss callback resets
        /// the fields so the next request can open a new one.
        /// </summary>
        private void PromoCodeInfoRequestHandler(object? sender, EventArgs e)
        {
            if (_promoCodeDialogContentView != null)
            {
                return;
            }

            // The Apply click handle is kept so the dismiss callback can release it together with
            // the sheet.
            _promoCodeDialogContentView = new PromoCodeDialogContent(this);
            _applyClickSubscription = _promoCodeDialogContentView.ApplyButton.Button.ClickWeakSubscribe(ApplyPromoCode_Click);

            _promoCodeBottomSheetDialog = new BottomOverlayDialog(this);
            _promoCodeBottomSheetDialog.SetContentView(_promoCodeDialogContentView);

            _promoCodeDismissDialogSubscription =
                _promoCodeBottomSheetDialog.DismissEventWeakSubscribe(PromoCodeDialogOnDismiss);
            _promoCodeBottomSheetDialog.CloseWeakSubscribe(OnPromoCodeBottomSheetDialog);
            _promoCodeBottomSheetDialog.Show();
        }

        private void OnPromoCodeBottomSheetDialog(object? sender, EventArgs e)
        {
            _promoCodeBottomSheetDialog.Dismiss();
        }

        /// <summary>
        /// Clearing both fields reopens the guard in PromoCodeInfoRequestHandler and tells a
        /// pending ApplyPromoCode_Click that the sheet has gone.
        /// </summary>
        private void PromoCodeDialogOnDismiss(object? sender, EventArgs e)
        {
            _promoCodeBottomSheetDialog = null;
            _promoCodeDialogContentView = null;

            _applyClickSubscription?.Dispose();
            _promoCodeDismissDialogSubscription?.Dispose();
        }

        /// <summary>
        /// Shows the sheet's spinner while the view model checks the code. On success it clears the
        /// field error and closes the sheet; on failure it shows the returned error. The null
        /// checks after the await cover the sheet being dismissed while the check ran, in which
        /// case the result is dropped.
        /// </summary>
        private async void ApplyPromoCode_Click(object? sender, EventArgs e)
        {
            try
            {
                _promoCodeDialogContentView.IsLoading = true;

                var promoCodeValidationResult = await ViewModel.ApplyPromoCodeAsync(_promoCodeDialogContentView.PromoCodeEditText.Text);

                if (_promoCodeBottomSheetDialog != null)
                {
                    if (promoCodeValidationResult.IsSuccess)
                    {
                        _promoCodeDialogContentView.PromoCodeTextInputLayout.Error = string.Empty;
                        _promoCodeBottomSheetDialog.Dismiss();
                        return;
                    }

                    _promoCodeDialogContentView.SetError(promoCodeValidationResult.Error);
                }
            }
            finally
            {
                // The content may already be null if the dismiss callback ran during the await, so
                // the spinner is reset only when it still exists.
                if (_promoCodeDialogContentView != null)
                {
                    _promoCodeDialogContentView.IsLoading = false;
                }
            }
        }

        /// <summary>
        /// Shows a two-choice bottom sheet built from the request's title, description and option
        /// texts, unless one is already open. Accept sends FirstOption and Decline sends
        /// SecondOption to the request's OptionsCommand; closing the sheet also counts as
        /// SecondOption. Each path then dismisses the sheet, and YesNoDialogViewDismiss clears the
        /// state.
        /// </summary>
        private void UserActionInteractionRequested(object? sender, FlexiMvvm.ViewModels.InteractionRequestedEventArgs<RequestUserActionInteraction>? request)
        {
            if (_requestUserActionBottomSheetContent != null)
            {
                return;
            }

            // request is dereferenced with the null-forgiving operator, so a null request would
            // throw here.
            _requestUserActionDialogParameters = request!.Request;
            _requestUserActionBottomSheetContent = new RequestUserActionDialogContent(this);
            _requestUserActionBottomSheetContent.Title.Text = _requestUserActionDialogParameters.Title;
            _requestUserActionBottomSheetContent.Description.Text = _requestUserActionDialogParameters.Description;
            _requestUserActionBottomSheetContent.AcceptButton.Text = _requestUserActionDialogParameters.FirstOptionText;
            _requestUserActionBottomSheetContent.DeclineButton.Text = _requestUserActionDialogParameters.SecondOptionText;

            _requestUserActionBottomSheetContent.AcceptButton.ClickWeakSubscribe(OnAcceptHandler);
            _requestUserActionBottomSheetContent.DeclineButton.ClickWeakSubscribe(OnDeclineHandler);

            _requestUserActionDialog = new BottomOverlayDialog(this);
            _requestUserActionDialog.SetContentView(_requestUserActionBottomSheetContent);
            _requestUserActionDialog.CloseWeakSubscribe(OnDeclineHandler);
            _requestUserActionDialog.DismissEventWeakSubscribe(YesNoDialogViewDismiss);
            _requestUserActionDialog.Show();
        }

        /// <summary>
        /// Builds the replacement dialog from the request, giving the second option text before the
        /// first to the dialog's constructor, and waits for ShowAsync to report the user's choice,
        /// which is passed unchanged to the request's ResultCommand. Close and dismiss both just
        /// dismiss the dialog; the value sent to ResultCommand is whatever ShowAsync returns.
        /// </summary>
        private async void PromocodeRewardsOffersReplacementRequested(object? sender, FlexiMvvm.ViewModels.InteractionRequestedEventArgs<WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.CheckoutReplacementDialogInteraction.RequestCheckoutReplacementDialogInteraction>? e)
        {
            _requestPromocodeReplacementDialog = new PromocodeToRewardOrOfferReplacementBottomDialog(
                this,
                e.Request.Title,
                e.Request.Description,
                e.Request.SecondOptionText,
                e.Request.FirstOptionText
            );
            _requestPromocodeReplacementDialog.CloseWeakSubscribe(OnDeclinePromocodeRewardOfferReplacementHandler);
            _requestPromocodeReplacementDialog.DismissEventWeakSubscribe(OnDeclinePromocodeRewardOfferReplacementHandler);

            var dialogInteractionResult = await _requestPromocodeReplacementDialog.ShowAsync();
            e.Request.ResultCommand.Execute(dialogInteractionResult);
        }

        private void OnDeclinePromocodeRewardOfferReplacementHandler(object? sender, EventArgs e)
        {
            _requestPromocodeReplacementDialog.Dismiss();
        }

        /// <summary>
        /// The choice is sent to the view model before the sheet is dismissed, because the dismiss
        /// callback sets _requestUserActionDialogParameters to null.
        /// </summary>
        private void OnAcceptHandler(object? sender, EventArgs e)
        {
            _requestUserActionDialogParameters.OptionsCommand.Execute(RequestUserActionInteraction.Option.FirstOption);
            _requestUserActionDialog.Dismiss();
        }

        private void OnDeclineHandler(object? sender, EventArgs e)
        {
            _requestUserActionDialogParameters.OptionsCommand.Execute(RequestUserActionInteraction.Option.SecondOption);
            _requestUserActionDialog.Dismiss();
        }

        /// <summary>
        /// Resets all three user action fields, which reopens the guard in
        /// UserActionInteractionRequested for the next request.
        /// </summary>
        private void YesNoDialogViewDismiss(object? sender, EventArgs e)
        {
            _requestUserActionDialogParameters = null;
            _requestUserActionBottomSheetContent = null;
            _requestUserActionDialog = null;
        }

        /// <summary>
        /// A null message hides the section. Info uses the message background and hides the icon;
        /// Error uses the error background and shows the error-circle icon. Any other type keeps
        /// the background and icon it had, with only the text changed. The message is then scrolled
        /// into view if it is off screen.
        /// </summary>
        public void ShowPersonalInfoInlineMessage(InlineMessageViewModel inlineMessage)
        {
            if (inlineMessage == null)
            {
                HidePersonalInfoMessage();
                return;
            }

            _personalInfoInlineMessageView.Visibility = ViewStates.Visible;
            _personalInfoInlineMessageTextView.Text = inlineMessage.Message;

            switch (inlineMessage.MessageType)
            {
                case InlineMessageType.Info:
                    _personalInfoInlineMessageView.SetBackgroundResource(Drawable.AppErrorMessageBackground);
                    _personalInfoInlineMessageView.Visibility = ViewStates.Visible;
                    _personalInfoInlineMessageImageView.Visibility = ViewStates.Gone;
                    break;
                case InlineMessageType.Error:
                    _personalInfoInlineMessageView.SetBackgroundResource(Drawable.AppErrorBackground);
                    _personalInfoInlineMessageView.Visibility = ViewStates.Visible;
                    _personalInfoInlineMessageImageView.SetImageResource(Drawable.AppIcErrorCircle);
                    _personalInfoInlineMessageImageView.Visibility = ViewStates.Visible;
                    break;
            }

            ScrollToVisible(_personalInfoInlineMessageView);
        }

        public void HidePersonalInfoMessage()
        {
            _personalInfoInlineMessageView.Visibility = ViewStates.Gone;
            _personalInfoInlineMessageImageView.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Works like ShowPersonalInfoInlineMessage for the payments section and also announces the
        /// message to accessibility services: Info reads the plain text, Error wraps it in the
        /// localized error format, and any other type announces an empty string.
        /// </summary>
        public void ShowPaymentsInlineMessage(InlineMessageViewModel inlineMessage)
        {
            if (inlineMessage == null)
            {
                HidePaymentsMessage();
                return;
            }

            _paymentsInlineMessageView.Visibility = ViewStates.Visible;
            var message = inlineMessage.Message;
            _paymentsInlineMessageTextView.Text = message;

            string accessibilityMessageText = string.Empty;

            switch (inlineMessage.MessageType)
            {
                case InlineMessageType.Info:
                    _paymentsInlineMessageView.SetBackgroundResource(Drawable.AppErrorMessageBackground);
                    _paymentsInlineMessageView.Visibility = ViewStates.Visible;
                    _paymentsInlineMessageImageView.Visibility = ViewStates.Gone;
                    accessibilityMessageText = message;
                    break;
                case InlineMessageType.Error:
                    _paymentsInlineMessageView.SetBackgroundResource(Drawable.AppErrorBackground);
                    _paymentsInlineMessageView.Visibility = ViewStates.Visible;
                    _paymentsInlineMessageImageView.SetImageResource(Drawable.AppIcErrorCircle);
                    _paymentsInlineMessageImageView.Visibility = ViewStates.Visible;
                    accessibilityMessageText = string.Format(Strings.Accessibility_ValidatableTextFieldView_Error_Format_Text, message);
                    break;
            }

            _paymentsInlineMessageTextView.AnnounceForAccessibility(accessibilityMessageText);
            ScrollToVisible(_paymentsInlineMessageView);
        }

        public void HidePaymentsMessage()
        {
            _paymentsInlineMessageView.Visibility = ViewStates.Gone;
            _paymentsInlineMessageImageView.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Bound to IsWarning: true shows the preset not-enough-time warning with its icon, false
        /// hides both.
        /// </summary>
        public void ShowHidePickupTimeInlineMessage(bool isActive)
        {
            _timeInlineMessageView.Visibility = isActive ? ViewStates.Visible : ViewStates.Gone;
            _timeInlineMessageImageView.Visibility = isActive ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Scrolls the main scroll view only when the view has no visible part on screen.
        /// GetLocalVisibleRect overwrites the rectangle and returns whether any of the view shows.
        /// The target is 300 pixels above the view's top, so a message whose Top is 1200 scrolls to
        /// 900. The scroll view is used only while its native peer is alive.
        /// </summary>
        private void ScrollToVisible(View view)
        {
            if (_mainScrollView.IsAlive())
            {
                var scrollBounds = new Rect();
                _mainScrollView.GetHitRect(scrollBounds);
                var isVisible = view.GetLocalVisibleRect(scrollBounds);

                if (!isVisible)
                {
                    // view.Top is relative to the view's direct parent, so the target is exact
                    // only when that parent is the scroll view's content.
                    _mainScrollView.SmoothScrollTo(0, view.Top - 300);
                }
            }
        }

        /// <summary>
        /// Runs on every resume, including the first one after OnCreate and each return from a
        /// screen opened by checkout, so the order shown stays current.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            ViewModel?.RefreshOrderCommand.Execute();
        }

        /// <summary>
        /// Disposes every subscription handle that may still be live, including the promo sheet's
        /// handles in case the sheet was open, then cancels any navigation the view model had
        /// scheduled, which would otherwise start after the screen is gone.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            _promoCodeShowDialogSubscription?.Dispose();
            _requestUserActionsSubscription?.Dispose();
            _requestPromocodeRewardsOffersReplacementSubscription?.Dispose();
            _applyClickSubscription?.Dispose();
            _promoCodeDismissDialogSubscription?.Dispose();

            ViewModel?.CancelAutomaticNavigation();
        }
    }
}

/*
 * Shows the payment methods for the current order and tracks which one is selected. There are
 * credit cards (saved ones and one entered in this session), optional Google Pay or Apple Pay
 * entries, and gift cards, each grouped for list display. Init subscribes to order changes. Each
 * distinct order id makes OrderIdChanged load billing accounts through the payment method
 * interactor, split them into saved credit and gift cards, and prepend a wallet entry when the
 * platform and flag allow it. Every refresh then rebuilds the grouped collections from the single
 * shared BillingAccountsInfo instance. The selection commands and HandleResult (results from
 * add-card screens) change that same instance, then refresh and invoke the change callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.FreedomPay;
using WelneRo.Framework.Core.Services.FreedomPay.Command;
using WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.CreditCard;
using WelneRo.Framework.Presentation.Views.GiftCard;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Presentation.Views.PaymentMethods;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class PaymentMethodsViewModel : ViewModel
    {
        /// <summary>
        /// Group keys given to PaymentMethodGroup. Credit cards use 1 for the saved group and 2 for
        /// the new group. The gift card list has one group in its own collection and reuses key 1.
        /// </summary>
        private const int SavesPaymentMethodGroupKey = 1;
        private const int NewPaymentMethodGroupKey = 2;
        private const int GiftCardsPaymentMethodGroupKey = 1;

        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IPaymentMethodInteractor _paymentMethodInteractor;
        private readonly IOrderRepository _orderRepository;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IUserService _userService;
        /// <summary>
        /// Gate for the first OrderChanged subscription in Init. CombineLatest pairs each order
        /// with the latest flag value, and orders pass only while it is true. BehaviorSubject hands
        /// its current value, false at first, to each new subscriber.
        /// </summary>
        private readonly BehaviorSubject<bool> _viewModelInitialized = new BehaviorSubject<bool>(false);
        /// <summary>
        /// Rebuilt by HandleOrderChanged, with the order location's id as StoreId.
        /// </summary>
        private GetPaymentMethodsRequest _getPaymentMethodsRequest;

        public PaymentMethodsViewModel(
            ISchedulerProvider schedulerProvider,
            IPaymentMethodInteractor paymentMethodInteractor,
            IOrderRepository orderRepository,
            IApplicationContextService applicationContextService,
            IUserService userService,
            string savedCardGroupName,
            string newCardGroupName,
            string addNewCardButtonTitle,
            string replaceNewCardButtonTitle,
            string applePayButtonTitle,
            bool isGiftCardSectionVisible,
            string addNewGiftCardButtonTitle,
            string giftCardsSectionName,
            Action onPaymentMethodChanged)
        {
            // Card entry starts visible. Only selecting a wallet entry turns it off, and
            // ChangePaymentMethod turns it back on.
            IsNotGoogleOrApplePay = true;

            _paymentMethodInteractor = paymentMethodInteractor;
            _orderRepository = orderRepository;
            _applicationContextService = applicationContextService;
            SavedCardGroupName = savedCardGroupName;
            NewCardGroupName = newCardGroupName;
            AddNewCardButtonTitle = addNewCardButtonTitle;
            ReplaceNewCardButtonTitle = replaceNewCardButtonTitle;
            _schedulerProvider = schedulerProvider;
            _userService = userService;
            // Field initializers run before the constructor body, so the default state already
            // exists here. It is assigned to the field, not the property, so no change
            // notification is raised and the activity indicator's IsLoading is not set at this
            // point.
            _billingAccountsInfo = _billingAccountsInfoDefaultState;
            IsGiftCardsSectionVisible = isGiftCardSectionVisible;
            GiftCardsSectionName = giftCardsSectionName;
            _onPaymentMethodChanged = onPaymentMethodChanged;
            NewCreditCardNavigationItemViewModel = new NewCardNavigationItemViewModel(addNewCardButtonTitle, CreateNewCreditCardAsync);
            NewGiftCardNavigationItemViewModel = new NewCardNavigationItemViewModel(addNewGiftCardButtonTitle, CreateNewGiftCardAsync);
            // Builds groups from the default state, so the view has at least the new-card group
            // before any order is loaded.
            RefreshCardsGroups();
        }

        /// <summary>
        /// This one instance is reused whenever an update method receives null. It is also the
        /// instance that OrderIdChanged first fills in, because _billingAccountsInfo points to it
        /// after construction.
        /// </summary>
        private readonly BillingAccountsInfo _billingAccountsInfoDefaultState = new BillingAccountsInfo { IsBusy = true };

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Each inner collection pairs a PaymentMethodGroup header with its items.
        /// RefreshCreditCards and RefreshGiftCards replace the whole outer contents on every
        /// refresh.
        /// </summary>
        public ObservableCollection<ObservableCollection<PaymentMethodGroup, CreditCardPaymentMethodItemViewModel>> CreditCardsPaymentMethods { get; } = new ObservableCollection<ObservableCollection<PaymentMethodGroup, CreditCardPaymentMethodItemViewModel>>();
        public ObservableCollection<ObservableCollection<PaymentMethodGroup, GiftCardPaymentMethodItemViewModel>> GiftCardsPaymentMethods { get; } = new ObservableCollection<ObservableCollection<PaymentMethodGroup, GiftCardPaymentMethodItemViewModel>>();

        public string SavedCardGroupName { get; }

        public string NewCardGroupName { get; }

        public string AddNewCardButtonTitle { get; }

        public string ReplaceNewCardButtonTitle { get; }

        /// <summary>
        /// Re-notified only through the BillingAccountsInfo setter, not when the NewCards list is
        /// changed in place.
        /// </summary>
        public bool IsHasNewCard => _billingAccountsInfo.NewCards.Any();

        private bool _isNotGoogleOrApplePay;
        public bool IsNotGoogleOrApplePay
        {
            get { return _isNotGoogleOrApplePay; }
            private set
            {
                if (_isNotGoogleOrApplePay == value)
                {
                    return;
                }
                _isNotGoogleOrApplePay = value;
                RaisePropertyChanged(nameof(IsNotGoogleOrApplePay));
            }
        }


        private bool _isGooglePay;
        /// <summary>
        /// Set only by CheckAppleAndGoogle. OrderIdChanged and CheckAppleAndGoogle read it to
        /// decide whether the "GOOGLE PAY" entry belongs in the saved cards.
        /// </summary>
        public bool IsGooglePay
        {
            get { return _isGooglePay; }
            private set
            {
                if (_isGooglePay == value)
                {
                    return;
                }
                _isGooglePay = value;
                RaisePropertyChanged(nameof(IsGooglePay));
            }
        }

        private bool _isApplePay;
        /// <summary>
        /// Set only by CheckAppleAndGoogle. It gates the "APPLE PAY" entry on iOS in the same way.
        /// </summary>
        public bool IsApplePay
        {
            get { return _isApplePay; }
            private set
            {
                if (_isApplePay == value)
                {
                    return;
                }
                _isApplePay = value;
                RaisePropertyChanged(nameof(IsApplePay));
            }
        }


        private bool _hideContactInfo;
        /// <summary>
        /// Set to false for guests and to true for signed-in users after the guest check. Selecting
        /// a wallet entry also sets it to true.
        /// </summary>
        public bool HideContactInfo
        {
            get { return _hideContactInfo; }
            private set
            {
                if (_hideContactInfo == value)
                {
                    return;
                }
                _hideContactInfo = value;
                RaisePropertyChanged(nameof(HideContactInfo));
            }
        }

        /// <summary>
        /// Derived from ErrorInlineMessageViewModel, so a null message reads as an empty string.
        /// For example, setting "  " stores null. A later set to an empty string then matches the
        /// getter's empty string and returns early.
        /// </summary>
        public string ErrorMessage
        {
            get => ErrorInlineMessageViewModel?.Message ?? string.Empty;
            set
            {
                if (string.Equals(ErrorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Empty or whitespace text removes the inline message instead of showing an empty
                // error.
                ErrorInlineMessageViewModel = string.IsNullOrWhiteSpace(value) ? null : new InlineMessageViewModel(value, InlineMessageType.Error);
                RaisePropertyChanged(nameof(ErrorMessage));
            }
        }



        public Command ReplaceCardCommand => CommandProvider.Get(ReplaceCardMethod);

        public Command<PaymentMethodItemViewModel> SelectCreditCardCommand => CommandProvider.Get<PaymentMethodItemViewModel>(SelectCreditCard);

        public Command<GiftCardPaymentMethodItemViewModel> SelectGiftCardCommand => CommandProvider.Get<GiftCardPaymentMethodItemViewModel>(SelectGiftCard);

        public bool IsGiftCardsSectionVisible { get; }
        public string GiftCardsSectionName { get; }
        public NewCardNavigationItemViewModel NewGiftCardNavigationItemViewModel { get; }
        public NewCardNavigationItemViewModel NewCreditCardNavigationItemViewModel { get; }

        private readonly Action _onPaymentMethodChanged;
        private BillingAccountsInfo _billingAccountsInfo;

        InlineMessageViewModel _errorInlineMessageViewModel;
        /// <summary>
        /// Raises ErrorMessage as well, because that property is computed from this one.
        /// </summary>
        public InlineMessageViewModel ErrorInlineMessageViewModel
        {
            get => _errorInlineMessageViewModel;
            private set
            {
                if (Equals(_errorInlineMessageViewModel, value))
                {
                    return;
                }

                _errorInlineMessageViewModel = value;
                RaisePropertyChanged(nameof(ErrorMessage));
                RaisePropertyChanged(nameof(ErrorInlineMessageViewModel));
            }
        }
        string _placeOrderText;

        public string PlaceOrderText
        {
            get => _placeOrderText;
            private set
            {
                if (string.Equals(_placeOrderText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _placeOrderText = value;
                RaisePropertyChanged(nameof(PlaceOrderText));
            }
        }

        private string _orderId;
        public string OrderId
        {
            get => _orderId;
            private set
            {
                if (string.Equals(_orderId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderId = value;
                RaisePropertyChanged(nameof(OrderId));
            }
        }


        private bool _isGuest;
        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value)
                {
                    return;
                }
                _isGuest = value;
                RaisePropertyChanged(nameof(IsGuest));
            }
        }

        /// <summary>
        /// The Equals check returns early when given the instance already held. OrderIdChanged,
        /// CheckAppleAndGoogle and the add-card methods all pass the held instance through
        /// UpdateBillingAccountsInfo, so for them none of these notifications fire and IsLoading is
        /// not recomputed. Only a different instance, such as the default state after a null,
        /// reaches the indicator update.
        /// </summary>
        public BillingAccountsInfo BillingAccountsInfo
        {
            get { return _billingAccountsInfo; }
            set
            {
                if (Equals(_billingAccountsInfo, value))
                {
                    return;
                }

                _billingAccountsInfo = value;
                RaisePropertyChanged(nameof(IsHasNewCard));
                RaisePropertyChanged(nameof(SelectedCreditCard));
                RaisePropertyChanged(nameof(SelectedGiftCard));
                RaisePropertyChanged(nameof(BillingAccountsInfo));
                // The indicator follows IsBusy, which is true in the default state.
                ActivityIndicatorViewModel.IsLoading = _billingAccountsInfo.IsBusy;
            }
        }

        /// <summary>
        /// Saved cards are searched before new ones, and the first Selected item wins. If nothing
        /// is selected, the result is null. For example, with saved [A] and new [B] where only B is
        /// Selected, the result is B.
        /// </summary>
        public CreditCardPaymentMethodItemViewModel SelectedCreditCard => _billingAccountsInfo.SavedCards.Concat(_billingAccountsInfo.NewCards).FirstOrDefault(x => x.CreditCardItemState == PaymentMethodItemState.Selected);

        /// <summary>
        /// Gift cards are searched the same way: saved first, then new, and null when none is
        /// Selected.
        /// </summary>
        public GiftCardPaymentMethodItemViewModel SelectedGiftCard => _billingAccountsInfo.SavedGiftCards.Concat(_billingAccountsInfo.NewGiftCards).FirstOrDefault(x => x.CreditCardItemState == PaymentMethodItemState.Selected);

        /// <summary>
        /// Every subscription subscribes on the task pool and observes on the dispatcher, so the
        /// handlers set bound properties on the UI thread. Each one is added to
        /// lifecycleDisposable, so disposing that collection ends all three.
        /// </summary>
        public void Init(IObservable<Order> orderingStateObservable, ICollection<IDisposable> lifecycleDisposable)
        {
            // A null order maps to a null id. DistinctUntilChanged means billing accounts reload
            // only when the id differs from the previous one, and a null id is passed on like any
            // other.
            orderingStateObservable
            .Select(o => o?.Id)
            .DistinctUntilChanged()
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(OrderIdChanged)
                .TrackBy(lifecycleDisposable);

            // Orders pass only while _viewModelInitialized is true. DistinctUntilChanged then
            // drops repeats of the same order value.
            _orderRepository.OrderChanged
               .CombineLatest(_viewModelInitialized, (x, y) => new { Value = x, InitializedFlag = y })
               .Where(data => data.InitializedFlag)
               .Select(data => data.Value)
               .DistinctUntilChanged()
               .SubscribeOn(_schedulerProvider.TaskPool)
               .ObserveOn(_schedulerProvider.Dispatcher)
               .Subscribe(HandleOrderChanged)
               .TrackBy(lifecycleDisposable);

            // Ungated subscription, so every OrderChanged value reaches HandleOrderChanged. While
            // the gate is open, the gated subscription above handles it as well.
            _orderRepository.OrderChanged
                .Replay(1)
                .RefCount()
            .SubscribeOn(_schedulerProvider.TaskPool)
            .ObserveOn(_schedulerProvider.Dispatcher)
            .Subscribe(HandleOrderChanged)
            .TrackBy(lifecycleDisposable);
        }

        /// <summary>
        /// Runs as async void from the order-id subscription, so its exceptions do not reach Init.
        /// Saved lists are rebuilt from the loaded items, wallet entries are inserted, the groups
        /// are refreshed, and only then is guest status awaited.
        /// </summary>
        private async void OrderIdChanged(string orderId)
        {
            var request = new WelneRo.Framework.Core.Services.OloPayment.Command.GetPaymentMethodsRequest
            {
                OrderId = orderId
            };

            var paymentMethodItems = await _paymentMethodInteractor.LoadBillingAccountsInfoAsync(request);

            // Fresh saved lists replace the old ones, which also drops any wallet entry inserted
            // earlier. NewCards and NewGiftCards are left as they are, so cards entered in this
            // session survive a change of order id.
            _billingAccountsInfo.SavedCards = new List<CreditCardPaymentMethodItemViewModel>();
            _billingAccountsInfo.SavedGiftCards = new List<GiftCardPaymentMethodItemViewModel>();

            // A null result from the interactor leaves both saved lists empty.
            if (paymentMethodItems != null)
            {
                // Items that are neither credit card nor gift card view models are ignored.
                var savedCards = paymentMethodItems.Where(p => p is CreditCardPaymentMethodItemViewModel)
                    .Select(p => p as CreditCardPaymentMethodItemViewModel)
                    .ToList();
                _billingAccountsInfo.SavedCards.AddRange(savedCards);
                var savedGiftCards = paymentMethodItems.Where(p => p is GiftCardPaymentMethodItemViewModel)
                    .Select(p => p as GiftCardPaymentMethodItemViewModel)
                    .ToList();
                _billingAccountsInfo.SavedGiftCards.AddRange(savedGiftCards);
            }

            
            // Falls back to null when the key is missing, and null matches neither platform below.
            // The comparisons are exact and case-sensitive: "Android" and "IOS".
            var runTimePlatform = _applicationContextService.GetValue("RuntimePlatform", (string)null);

            if (runTimePlatform == "Android")
            {
                if (IsGooglePay == true)
                {
                    var googlePayCardItemView = new CreditCardPaymentMethodItemViewModel(
                    new BillingAccountModel(
                        0,
                        BillingAccountType.Convert("gpay"),
                        null,
                        "GOOGLE PAY",
                        null,
                        null,
                        null,
                        false,
                        false
                        )
                     );
                    // Inserting at index 0 puts the wallet entry first in the saved group. Its
                    // "GOOGLE PAY" card number is what CheckAppleAndGoogle later matches to find
                    // it again.
                    _billingAccountsInfo.SavedCards.Insert(0, googlePayCardItemView);
                }
            }

            if (runTimePlatform == "IOS")
            {
                if (IsApplePay == true)
                {
                    var applePayCardItemView = new CreditCardPaymentMethodItemViewModel(
                     new BillingAccountModel(
                     0,
                     BillingAccountType.Convert("applepay"),
                     null,
                     "APPLE PAY",
                     null,
                     null,
                     null,
                     false,
                     false
                     )
                     );
                    _billingAccountsInfo.SavedCards.Insert(0, applePayCardItemView);
                }
            }

            // Cleared on the held instance. Because the setter sees the same instance, the
            // indicator is not updated by the next line.
            _billingAccountsInfo.IsBusy = false;

            UpdateBillingAccountsInfo(_billingAccountsInfo);

            // Checked after the lists are refreshed, so the cards appear before the guest lookup
            // completes.
            var isGuest = await _userService.IsGuestAsync();

            if (isGuest == true)
            {
                HideContactInfo = false;
            }
            else
            {
                if (isGuest == false)
                {
                    HideContactInfo = true;
                }
            }
        }

        /// <summary>
        /// A null order gives a null StoreId and a null OrderId.
        /// </summary>
        private async void HandleOrderChanged(Order order)
        {
            _getPaymentMethodsRequest = new GetPaymentMethodsRequest
            {
                StoreId = order?.Location?.LocationInfo.LocationId.ToString()
            };
            OrderId = order?.Id;
        }

        private void UpdateFreedomPayBillingAccountsInfo(BillingAccountsInfo billingAccountsInfo)
        {
            if (null == billingAccountsInfo)
            {
                BillingAccountsInfo = _billingAccountsInfoDefaultState;
                return;
            }
            BillingAccountsInfo = billingAccountsInfo;
            NewCreditCardNavigationItemViewModel.UpdateTitle(IsHasNewCard ? AddNewCardButtonTitle : AddNewCardButtonTitle);
            ErrorMessage = string.Empty;
            RefreshCardsGroups();
        }

        /// <summary>
        /// A null argument restores the shared busy default and returns without rebuilding the
        /// groups. Otherwise the new-card title is reset, any error is cleared, and both group
        /// collections are rebuilt from the held info.
        /// </summary>
        private void UpdateBillingAccountsInfo(BillingAccountsInfo billingAccountsInfo)
        {
            if (null == billingAccountsInfo)
            {
                BillingAccountsInfo = _billingAccountsInfoDefaultState;
                return;
            }
            BillingAccountsInfo = billingAccountsInfo;
            NewCreditCardNavigationItemViewModel.UpdateTitle(IsHasNewCard ? AddNewCardButtonTitle : AddNewCardButtonTitle);
            ErrorMessage = string.Empty;
            RefreshCardsGroups();
        }

        private void RefreshCardsGroups()
        {
            RefreshCreditCards();
            RefreshGiftCards();
        }

        /// <summary>
        /// The saved group is added only when it has items. The new-card group is always added,
        /// even when empty. For example, 2 saved and 0 new cards give [Saved(2), New(0)], and 0
        /// saved cards give only [New(0)].
        /// </summary>
        private void RefreshCreditCards()
        {
            var creditCardsPaymentMethods = new List<ObservableCollection<PaymentMethodGroup, CreditCardPaymentMethodItemViewModel>>();

            if (_billingAccountsInfo.SavedCards.Any())
            {
                var savedCardsTitle = new ObservableCollection<PaymentMethodGroup, CreditCardPaymentMethodItemViewModel>
                    (new PaymentMethodGroup(SavesPaymentMethodGroupKey, SavedCardGroupName), _billingAccountsInfo.SavedCards);
                creditCardsPaymentMethods.Add(savedCardsTitle);
            }

            var newCardsTitle = new ObservableCollection<PaymentMethodGroup, CreditCardPaymentMethodItemViewModel>
            (new PaymentMethodGroup(NewPaymentMethodGroupKey, NewCardGroupName), _billingAccountsInfo.NewCards);
            creditCardsPaymentMethods.Add(newCardsTitle);

            CreditCardsPaymentMethods.ReplaceWith(creditCardsPaymentMethods);
        }

        /// <summary>
        /// Saved then new gift cards are flattened into one group and reversed, so the newest added
        /// card is listed first. For example, saved [A, B] and new [C] display as [C, B, A]. The
        /// single group is present even when empty.
        /// </summary>
        private void RefreshGiftCards()
        {
            var giftCardsBalances = new List<GiftCardPaymentMethodItemViewModel>();

            if (_billingAccountsInfo.SavedGiftCards.Any())
            {
                giftCardsBalances.AddRange(_billingAccountsInfo.SavedGiftCards);
            }

            if (_billingAccountsInfo.NewGiftCards.Any())
            {
                giftCardsBalances.AddRange(_billingAccountsInfo.NewGiftCards);
            }

            giftCardsBalances.Reverse();
            var giftCardsTitle = new ObservableCollection<PaymentMethodGroup, GiftCardPaymentMethodItemViewModel>
                (new PaymentMethodGroup(GiftCardsPaymentMethodGroupKey, GiftCardsSectionName), giftCardsBalances);
            var giftCardsPaymentMethods = new List<ObservableCollection<PaymentMethodGroup, GiftCardPaymentMethodItemViewModel>>
            {
                giftCardsTitle
            };

            GiftCardsPaymentMethods.ReplaceWith(giftCardsPaymentMethods);
        }

        /// <summary>
        /// Brings the wallet entries in the saved cards into line with the given flags. An entry is
        /// added at the top only if it is missing, the platform matches and its flag is true. It is
        /// removed if present and either condition fails. For example, on iOS a call with isapple
        /// true adds "APPLE PAY", and a later call with false removes it.
        /// </summary>
        public void CheckAppleAndGoogle(bool isapple, bool isgoogle)
        {
            this.IsApplePay = isapple;
            this.IsGooglePay = isgoogle;
            // When SavedCards is null, the flags are still stored but no entry is added, removed
            // or refreshed.
            if (_billingAccountsInfo.SavedCards != null)
            {
                var runTimePlatform = _applicationContextService.GetValue("RuntimePlatform", (string)null);

                var googleCard = _billingAccountsInfo.SavedCards.FirstOrDefault(x => x.CardNumber == "GOOGLE PAY");
                var appleCard = _billingAccountsInfo.SavedCards.FirstOrDefault(x => x.CardNumber == "APPLE PAY");

                if (googleCard == null)
                {
                    if (runTimePlatform == "Android")
                    {
                        if (IsGooglePay == true)
                        {
                            var googlePayCardItemView = new CreditCardPaymentMethodItemViewModel(
                            new BillingAccountModel(
                                0,
                                BillingAccountType.Convert("gpay"),
                                null,
                                "GOOGLE PAY",
                                null,
                                null,
                                null,
                                false,
                                false
                                )
                            );
                            _billingAccountsInfo.SavedCards.Insert(0, googlePayCardItemView);
                        }
                    }
                }
                else
                {
                    if (runTimePlatform != "Android" || IsGooglePay != true)
                    {
                        _billingAccountsInfo.SavedCards.Remove(googleCard);
                    }
                }

                if (appleCard == null)
                {
                    if (runTimePlatform == "IOS")
                    {
                        if (IsApplePay == true)
                        {
                            var applePayCardItemView = new CreditCardPaymentMethodItemViewModel(
                             new BillingAccountModel(
                             0,
                             BillingAccountType.Convert("applepay"),
                             null,
                             "APPLE PAY",
                             null,
                             null,
                             null,
                             false,
                             false
                             )
                             );
                            _billingAccountsInfo.SavedCards.Insert(0, applePayCardItemView);
                        }
                    }
                }
                else
                {
                    if (runTimePlatform != "IOS" || IsApplePay != true)
                    {
                        _billingAccountsInfo.SavedCards.Remove(appleCard);
                    }
                }

                // The held instance is passed back in, so the setter returns early and only the
                // title, the error and the group rebuild take effect.
                UpdateBillingAccountsInfo(this.BillingAccountsInfo);

            }
        }

        /// <summary>
        /// Brings back card entry, sets HideContactInfo from guest status, and invokes the change
        /// callback last, so listeners see the updated flags.
        /// </summary>
        private async Task ChangePaymentMethod()
        {
            IsNotGoogleOrApplePay = true;
            var isGuest = await _userService.IsGuestAsync();

            if (isGuest == true)
            {
                HideContactInfo = false;
            }
            else
            {
                if (isGuest == false)
                {
                    HideContactInfo = true;
                }
            }

            _onPaymentMethodChanged?.Invoke();
        }

        private async void ReplaceCardMethod()
        {
            await _paymentMethodInteractor.AddOrReplaceCreditCardAsync(BillingAccountsInfo, false);
        }

        /// <summary>
        /// Tapping the card that is already selected deselects it and returns without invoking the
        /// change callback. Otherwise every saved and new credit card is reset to Default before
        /// the tapped one is marked Selected, so at most one credit card is selected. Gift card
        /// selections are not touched.
        /// </summary>
        private async void SelectCreditCard(PaymentMethodItemViewModel paymentMethod)
        {
            if (paymentMethod.CreditCardItemState == PaymentMethodItemState.Selected)
            {
                paymentMethod.CreditCardItemState = PaymentMethodItemState.Default;
                return;
            }

            foreach (var oldSavedCardItem in _billingAccountsInfo.SavedCards)
            {
                oldSavedCardItem.CreditCardItemState = PaymentMethodItemState.Default;
            }

            foreach (var newSavedCardItem in _billingAccountsInfo.NewCards)
            {
                newSavedCardItem.CreditCardItemState = PaymentMethodItemState.Default;
            }

            if (paymentMethod != null)
            {
                paymentMethod.CreditCardItemState = PaymentMethodItemState.Selected;

                // If Googlepay or ApplePay is selected, show the required UI
                if (paymentMethod.FreedomPayPaymentType == BillingAccountType.GPay)
                {
                    // Wallet selections return without calling ChangePaymentMethod, so
                    // _onPaymentMethodChanged is not invoked for them.
                    await CreateGooglePayAsync();
                    return;
                }
                else if (paymentMethod.FreedomPayPaymentType == BillingAccountType.ApplePay)
                {
                    await CreateApplePayAsync();
                    return;
                }
                else
                {
                    // Otherwise show the default card element
                    await ChangePaymentMethod();
                    return;
                }
            }
        }

        /// <summary>
        /// Unlike credit cards, deselecting a gift card still calls ChangePaymentMethod, so the
        /// callback fires both on select and on deselect. Only gift card states are reset, so one
        /// credit card and one gift card can be selected at the same time.
        /// </summary>
        private async void SelectGiftCard(GiftCardPaymentMethodItemViewModel paymentMethod)
        {
            if (paymentMethod.CreditCardItemState == PaymentMethodItemState.Selected)
            {
                paymentMethod.CreditCardItemState = PaymentMethodItemState.Default;
                await ChangePaymentMethod();
                return;
            }

            foreach (var oldSavedCardItem in _billingAccountsInfo.SavedGiftCards)
            {
                oldSavedCardItem.CreditCardItemState = PaymentMethodItemState.Default;
            }

            foreach (var newSavedCardItem in _billingAccountsInfo.NewGiftCards)
            {
                newSavedCardItem.CreditCardItemState = PaymentMethodItemState.Default;
            }

            paymentMethod.CreditCardItemState = PaymentMethodItemState.Selected;
            await ChangePaymentMethod();
        }

        /// <summary>
        /// Handed to the new-credit-card navigation item. It passes true where ReplaceCardMethod
        /// passes false. The card entered comes back through HandleResult.
        /// </summary>
        private async Task CreateNewCreditCardAsync()
        {
            await _paymentMethodInteractor.AddOrReplaceCreditCardAsync(BillingAccountsInfo, true);
        }

        /// <summary>
        /// The entered gift card comes back through HandleResult as an AddGiftCardResult.
        /// </summary>
        private async Task CreateNewGiftCardAsync()
        {
            await _paymentMethodInteractor.AddGiftCardAsync();
        }

        /// <summary>
        /// Hides card entry and contact info while a wallet entry is selected.
        /// </summary>
        private async Task CreateGooglePayAsync()
        {
            IsNotGoogleOrApplePay = false;
            HideContactInfo = true;
        }

        private async Task CreateApplePayAsync()
        {
            IsNotGoogleOrApplePay = false;
            HideContactInfo = true;
        }

        /// <summary>
        /// Both navigation items receive every result, whatever its code. Only Ok results for an
        /// added credit card or an added gift card change the lists, and any other result type is
        /// ignored.
        /// </summary>
        public virtual void HandleResult(ResultCode resultCode, Result result)
        {
            NewGiftCardNavigationItemViewModel.HandleResult(resultCode, result);
            NewCreditCardNavigationItemViewModel.HandleResult(resultCode, result);

            if (resultCode != ResultCode.Ok)
            {
                return;
            }

            switch (result)
            {
                case AddCreditCardResult addCreditCardResult:
                    AddOrReplaceNewCreditCard(addCreditCardResult);
                    return;
                case AddGiftCardResult addGiftCardResult:
                    AddNewGiftCard(addGiftCardResult);
                    return;
            }
        }

        /// <summary>
        /// The new card replaces NewCards outright, so at most one new credit card exists. For
        /// example, with new [X], adding Y leaves new [Y]. The saved list is copied, and each
        /// card's BillingAccountInfo is pointed at the shared info before refreshing, restoring
        /// card entry and selecting the new card.
        /// </summary>
        protected async Task AddOrReplaceNewCreditCard(AddCreditCardResult addCreditCardResult)
        {
            var cardInfo = new CardInfo(addCreditCardResult.FullName, addCreditCardResult.CardNumber, addCreditCardResult.SecurityCode,
                addCreditCardResult.ExpirationDate, addCreditCardResult.ZipCode, addCreditCardResult.ShouldSaveCard);
            var savedCards = _billingAccountsInfo.SavedCards ?? new List<CreditCardPaymentMethodItemViewModel>(0);

            var newCreditCard = new CreditCardPaymentMethodItemViewModel(cardInfo, _paymentMethodInteractor);
            var newCards = cardInfo == null
                ? new List<CreditCardPaymentMethodItemViewModel>(0)
                : new List<CreditCardPaymentMethodItemViewModel> { newCreditCard };

            _billingAccountsInfo.SavedCards = new List<CreditCardPaymentMethodItemViewModel>(savedCards);
            _billingAccountsInfo.SavedCards.ForEach(x => x.BillingAccountInfo = _billingAccountsInfo);

            _billingAccountsInfo.NewCards = new List<CreditCardPaymentMethodItemViewModel>(newCards);
            _billingAccountsInfo.NewCards.ForEach(x => x.BillingAccountInfo = _billingAccountsInfo);

            UpdateBillingAccountsInfo(_billingAccountsInfo);

            await ChangePaymentMethod();
            // Clears the other credit card selections and marks the new card Selected. For a
            // non-wallet card it runs ChangePaymentMethod again.
            SelectCreditCard(newCreditCard);

            // Tracked only while this analytics flag is enabled.
            if (AppAnalytics.Instance.NapkynChangesEnabled)
            {
                AppAnalytics.Instance.TrackAddPaymentMethod("credit_card");
            }
        }

        /// <summary>
        /// Unlike credit cards, new gift cards accumulate. For example, new [G1] becomes [G1, G2],
        /// and RefreshGiftCards shows it as [G2, G1, then the saved cards in reverse]. The card is
        /// added to the existing list when there is one, and a copy then replaces it.
        /// </summary>
        protected async Task AddNewGiftCard(AddGiftCardResult giftCardResult)
        {
            var savedGiftCardsBalances = _billingAccountsInfo.SavedGiftCards ?? new List<GiftCardPaymentMethodItemViewModel>(0);
            _billingAccountsInfo.SavedGiftCards = new List<GiftCardPaymentMethodItemViewModel>(savedGiftCardsBalances);
            _billingAccountsInfo.SavedGiftCards.ForEach(x => x.BillingAccountInfo = _billingAccountsInfo);
            var giftCardInfo = new GiftCardInfo(giftCardResult.CardNumber, giftCardResult.PinCode, giftCardResult.ShouldSaveCard, giftCardResult.Balance);
            var newGiftCard = new GiftCardPaymentMethodItemViewModel(giftCardInfo) { BillingAccountInfo = _billingAccountsInfo };
            var temporaryNewGiftCardBalances = _billingAccountsInfo.NewGiftCards ?? new List<GiftCardPaymentMethodItemViewModel>();

            temporaryNewGiftCardBalances.Add(newGiftCard);
            _billingAccountsInfo.NewGiftCards = new List<GiftCardPaymentMethodItemViewModel>(temporaryNewGiftCardBalances);
            _billingAccountsInfo.NewGiftCards.ForEach(x => x.BillingAccountInfo = _billingAccountsInfo);

            UpdateBillingAccountsInfo(_billingAccountsInfo);
            await ChangePaymentMethod();

            // Resets the other gift cards and marks the new one Selected, which calls
            // ChangePaymentMethod again.
            SelectGiftCard(newGiftCard);

            if (AppAnalytics.Instance.NapkynChangesEnabled)
            {
                AppAnalytics.Instance.TrackAddPaymentMethod("gift_card", giftCardResult.Balance);
            }
        }
    }
}

/*
 * Drives the payment method section of an order screen: it watches the current order's id, loads
 * billing accounts for that id through the payment interactor, and exposes saved and newly entered
 * cards as grouped collections for a list. BillingAccountsInfo is the shared state, and both a
 * finished load and an entered card take effect through UpdateBillingAccountsInfo. That method
 * updates the add/replace button title, clears the error, rebuilds the groups and stops the
 * loading indicator. Init must be called with the order stream before anything loads, and until
 * then the busy placeholder state is shown. HandleResult accepts the outcome of card entry and
 * installs the entered card as the single selected new card, while the wallet methods only toggle
 * visibility flags.
 */
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.FreedomPay;
using WelneRo.Framework.Core.Services.FreedomPay.Command;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.OloPayment.Command;
using WelneRo.Framework.Core.Services.OloPayment.Models;
using WelneRo.Framework.Presentation.Views.CreditCard;
using WelneRo.Framework.Presentation.Views.PaymentMethods;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class LegacyPaymentMethodsViewModel : ViewModel
    {
        /// <summary>
        /// The saved group uses key 1 and the new-card group uses key 2. Their display order comes
        /// from the order in which RefreshCardsGroups adds them.
        /// </summary>
        private const int SavesPaymentMethodGroupKey = 1;
        private const int NewPaymentMethodGroupKey = 2;
        
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IPaymentMethodInteractor _paymentMethodInteractor;
        private readonly IOrderRepository _orderRepository;
        private WelneRo.Framework.Core.Services.FreedomPay.Command.GetPaymentMethodsRequest _getPaymentMethodsRequest;

        

        /// <summary>
        /// Shared placeholder, shown from construction until a load finishes and whenever
        /// UpdateBillingAccountsInfo receives null. Because IsBusy is true, installing it through
        /// the setter turns the activity indicator on.
        /// </summary>
        private readonly BillingAccountsInfo _billingAccountsInfoDefaultState = new BillingAccountsInfo()
        {
            IsBusy = true
        };

        private BillingAccountsInfo _billingAccountsInfo;
        /// <summary>
        /// Gates the second OrderChanged subscription in Init: combined values pass only while this
        /// holds true, and it starts out false.
        /// </summary>
        private readonly BehaviorSubject<bool> _viewModelInitialized = new BehaviorSubject<bool>(false);

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();
        public ObservableCollection<ObservableCollection<PaymentMethodGroup, CreditCardPaymentMethodItemViewModel>> PaymentMethods { get; } = new ObservableCollection<ObservableCollection<PaymentMethodGroup, CreditCardPaymentMethodItemViewModel>>();
        

        public LegacyPaymentMethodsViewModel(
            ISchedulerProvider schedulerProvider, 
            IPaymentMethodInteractor paymentMethodInteractor,
            IOrderRepository orderRepository,
            string savedCardGroupName,
            string newCardGroupName,
            string addNewCardButtonTitle,
            string replaceNewCardButtonTitle,
            string applePayButtonTitle,
            string googlePayButtonTitle
            )
        {
            // The backing field defaults to false, so this assignment raises a change
            // notification. HideContactInfo is already false, so the next line raises nothing.
            this.IsNotGoogleOrApplePay = true;
            this.HideContactInfo = false;
            _paymentMethodInteractor = paymentMethodInteractor;
            _orderRepository = orderRepository;
            this.SavedCardGroupName = savedCardGroupName;
            this.NewCardGroupName = newCardGroupName;
            this.AddNewCardButtonTitle = addNewCardButtonTitle;
            this.ReplaceNewCardButtonTitle = replaceNewCardButtonTitle;
            _schedulerProvider = schedulerProvider;
            BillingAccountsInfo = this._billingAccountsInfoDefaultState;
            NewCardNavigationItemViewModel = new NewCardNavigationItemViewModel(addNewCardButtonTitle, CreateNewCreditCardAsync);
            this.NewGooglePayNavigationItemViewModel = new NewCardNavigationItemViewModel(googlePayButtonTitle, CreateGooglePayAsync);
            this.NewApplePayCardNavigationItemViewModel = new NewCardNavigationItemViewModel(applePayButtonTitle, CreateApplePayAsync);

            // Builds groups from the placeholder state so PaymentMethods already holds the
            // new-card group before any data arrives.
            RefreshCardsGroups();
        }

        public string SavedCardGroupName { get;  }
        public string NewCardGroupName { get; }

        public string AddNewCardButtonTitle { get; }
        public string ReplaceNewCardButtonTitle { get; }

        public bool IsHasNewCard => this.NewCards.Any();

        private bool _isNotGoogleOrApplePay;
        public bool IsNotGoogleOrApplePay
        {
            get => this._isNotGoogleOrApplePay;
            private set
            { 
                if (this._isNotGoogleOrApplePay == value)
                    return;

            this._isNotGoogleOrApplePay = value;
            RaisePropertyChanged(nameof(IsNotGoogleOrApplePay));
            }
        }
        private bool _isGooglePay;
        public bool IsGooglePay
        {
            get => this._isGooglePay;
            private set
            {
                
                    if (this._isGooglePay == value)
                        return;

                this._isGooglePay = value;
                RaisePropertyChanged(nameof(IsGooglePay));
            }
        }
        private bool _isApplePay;
        public bool IsApplePay
        {
            get => this._isApplePay;
            private set
            {
                if (this._isApplePay == value)
                    return;
                this._isApplePay = value;
                RaisePropertyChanged(nameof(IsApplePay));
            }
        }
        private bool _hideContactInfo;
        public bool HideContactInfo
        {
            get => this._hideContactInfo;
            private set
            {
                if (this._hideContactInfo == value)
                    return;

                this._hideContactInfo = value;
                RaisePropertyChanged(nameof(HideContactInfo));
            }
        }


        public string ErrorMessage
        {
            // A missing inline message reads as an empty string, never null.
            get => this.ErrorInlineMessageViewModel?.Message ?? string.Empty;
            set
            {
                // Compared against the getter, so setting null or empty while no message is shown
                // does nothing.
                if (string.Equals(this.ErrorMessage, value))
                    return;

                // Blank or whitespace text removes the inline message entirely, and any other text
                // replaces it with a new error message.
                this.ErrorInlineMessageViewModel = string.IsNullOrWhiteSpace(value) 
                    ? null 
                    : new InlineMessageViewModel(message: value, 
                        messageType: InlineMessageType.Error);
                
                RaisePropertyChanged(nameof(ErrorMessage));
            }
        }

        public Command ChangePaymentMethodCommand => CommandProvider.Get(ChangePaymentMethod);
        public Command ReplaceCardCommand => CommandProvider.Get(ReplaceCardMethod);
        public Command<PaymentMethodItemViewModel> SelectCreditCardCommand => CommandProvider.Get<PaymentMethodItemViewModel>(SelectCreditCard);

        public NewCardNavigationItemViewModel NewCardNavigationItemViewModel { get; }
        public NewCardNavigationItemViewModel NewGooglePayNavigationItemViewModel { get; }
        public NewCardNavigationItemViewModel NewApplePayCardNavigationItemViewModel { get; }
        
        private InlineMessageViewModel? _errorInlineMessageViewModel;
        public InlineMessageViewModel? ErrorInlineMessageViewModel
        {
            get => _errorInlineMessageViewModel;
            private set
            {
                if (Equals(this._errorInlineMessageViewModel, value))
                    return;

                _errorInlineMessageViewModel = value;
                // ErrorMessage is derived from this value, so both names are announced.
                RaisePropertyChanged(nameof(ErrorMessage));
                RaisePropertyChanged(nameof(ErrorInlineMessageViewModel));
            }
        }

        private string? placeOrderText;
        public string? PlaceOrderText
        {
            get => placeOrderText;
            private set
            {
                if (string.Equals(placeOrderText, value))
                    return;

                placeOrderText = value;
                RaisePropertyChanged(nameof(PlaceOrderText));
            }
        }

        private string? orderId;
        public string? OrderId
        {
            get => orderId;
            private set
            {
                if (string.Equals(orderId, value))
                    return;

                orderId = value;
                RaisePropertyChanged(nameof(OrderId));
            }
        }
        public BillingAccountsInfo BillingAccountsInfo
        {
            get => _billingAccountsInfo;
            private set
            {
                // The static Equals returns true for the same instance, so passing back the
                // current object skips every notification below, including the indicator update.
                if (Equals(_billingAccountsInfo, value))
                    return;

                _billingAccountsInfo = value;

                // SavedCards, NewCards, SelectedPaymentMethod and IsHasNewCard all read through
                // this object, so each is announced when it is swapped.
                RaisePropertyChanged(nameof(SavedCards));
                RaisePropertyChanged(nameof(SelectedPaymentMethod));
                RaisePropertyChanged(nameof(NewCards));
                RaisePropertyChanged(nameof(IsHasNewCard));

                RaisePropertyChanged(nameof(BillingAccountsInfo));
                ActivityIndicatorViewModel.IsLoading = _billingAccountsInfo.IsBusy;
            }
        }

        public IReadOnlyCollection<CreditCardPaymentMethodItemViewModel> SavedCards => this.BillingAccountsInfo.SavedCards;
        public IReadOnlyCollection<CreditCardPaymentMethodItemViewModel> NewCards => this.BillingAccountsInfo.NewCards;

        /// <summary>
        /// A selected new card wins over a selected saved card. The result is null when neither
        /// list has an item marked Selected.
        /// </summary>
        public CreditCardPaymentMethodItemViewModel? SelectedPaymentMethod => 
            this.NewCards.FirstOrDefault(x => x.CreditCardItemState == PaymentMethodItemState.Selected) 
            ?? this.SavedCards.FirstOrDefault(x => x.CreditCardItemState == PaymentMethodItemState.Selected);

        public void Init(IObservable<Order> orderingStateObservable, ICollection<IDisposable> lifecycleDisposable)
        {
            // Only a change of id triggers a reload, so repeated updates of the same order do not
            // reload. A null order maps to a null id and still loads once.
            orderingStateObservable.Select(o => o?.Id)
                .DistinctUntilChanged()
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(OrderIdChanged)
                .TrackBy(lifecycleDisposable);
            
            // CombineLatest emits only after both sources have produced a value, then re-emits on
            // either one. The Where passes values only while the flag is true, and
            // DistinctUntilChanged drops repeats by Order's equality.
            _orderRepository.OrderChanged
                .CombineLatest(_viewModelInitialized, (x, y) => new
                {
                    Value = x,
                    InitializedFlag = y,
                })
                .Where(data => data.InitializedFlag)
                .Select(data => data.Value)
                .DistinctUntilChanged()
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(HandleOrderChanged)
                .TrackBy(lifecycleDisposable);

            // Replay(1) with RefCount shares one upstream subscription and replays the latest
            // order to late subscribers. Here it keeps OrderId in step with every repository
            // change.
            _orderRepository.OrderChanged
                .Replay(1)
                .RefCount()
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(HandleOrderChanged)
                .TrackBy(lifecycleDisposable);
        }

        /// <summary>
        /// Runs on the dispatcher for each distinct order id. It refills the lists on the current
        /// BillingAccountsInfo instance instead of creating a new one. Because it is async void, an
        /// exception from the load is not passed back to the Rx subscription.
        /// </summary>
        private async void OrderIdChanged(string? orderId)
        {
            var request = new WelneRo.Framework.Core.Services.OloPayment.Command.GetPaymentMethodsRequest()
            {
                OrderId = orderId
            };

            var billingAccountInfos = await _paymentMethodInteractor.LoadBillingAccountsInfoAsync(request, default);
            // Both lists are replaced before the result is checked, so a null result leaves empty
            // saved card and gift card lists.
            BillingAccountsInfo.SavedCards = new List<CreditCardPaymentMethodItemViewModel>();
            BillingAccountsInfo.SavedGiftCards = new List<GiftCardPaymentMethodItemViewModel>();

            if (billingAccountInfos != null)
            {
                // The load returns mixed item types, which are split by runtime type; items of any
                // other type are dropped. Example: two credit cards and one gift card give 2 saved
                // cards and 1 saved gift card.
                var savedCards = billingAccountInfos
                .Where(p => p is CreditCardPaymentMethodItemViewModel)
                .Select(p => p as CreditCardPaymentMethodItemViewModel)
                .ToList();
                BillingAccountsInfo.SavedCards.AddRange(savedCards);

                var savedGiftCards = billingAccountInfos
                    .Where(p => p is GiftCardPaymentMethodItemViewModel)
                    .Select(p => p as GiftCardPaymentMethodItemViewModel)
                    .ToList();
                BillingAccountsInfo.SavedGiftCards.AddRange(savedGiftCards);
            }
            // Cleared before the update so the state handed on is no longer busy. NewCards is left
            // as it was.
            BillingAccountsInfo.IsBusy = false;
            // The same instance is passed, so the setter skips its notifications. The title,
            // error, group rebuild and indicator steps in UpdateBillingAccountsInfo still run.
            UpdateBillingAccountsInfo(BillingAccountsInfo);
        }

        /// <summary>
        /// Only records the order id. Reloading payment methods is handled by the id subscription
        /// in Init.
        /// </summary>
        private async void HandleOrderChanged(Order? order)
        {
            this.OrderId = order?.Id;
        }
        


        private void UpdateBillingAccountsInfo(BillingAccountsInfo? billingAccountsInfo)
        {
            if (billingAccountsInfo == null)
            {
                // Null falls back to the busy placeholder and returns early, so the title, error
                // and groups keep their previous values.
                BillingAccountsInfo = this._billingAccountsInfoDefaultState;
                return;
            }

            BillingAccountsInfo = billingAccountsInfo;
            
            // The button shows the replace title once a new card exists and the add title
            // otherwise.
            NewCardNavigationItemViewModel.UpdateTitle(IsHasNewCard ? ReplaceNewCardButtonTitle : AddNewCardButtonTitle);
            
            ErrorMessage = string.Empty;

            RefreshCardsGroups();

            // Set directly as well as in the setter, because the setter does nothing when it
            // receives the instance it already holds.
            ActivityIndicatorViewModel.IsLoading = false;
        }
        

        /// <summary>
        /// The saved group is added only when there are saved cards; the new-card group is always
        /// added, even when empty. Example: three saved cards and no new card give two groups, the
        /// second empty, while no saved cards give only the new-card group.
        /// </summary>
        private void RefreshCardsGroups()
        {
            var groups = new List<ObservableCollection<PaymentMethodGroup, CreditCardPaymentMethodItemViewModel>>();

            if (this.SavedCards.Any())
            {
                var savedGroup = new ObservableCollection<PaymentMethodGroup, CreditCardPaymentMethodItemViewModel>
                (
                    new PaymentMethodGroup(
                        SavesPaymentMethodGroupKey,
                        this.SavedCardGroupName),
                    this.SavedCards
                );
                groups.Add(savedGroup);
            }

            var newGroup = new ObservableCollection<PaymentMethodGroup,CreditCardPaymentMethodItemViewModel>
            (
                new PaymentMethodGroup(
                    NewPaymentMethodGroupKey,
                    this.NewCardGroupName),
                this.NewCards
            );
            groups.Add(newGroup);

            // Swaps the whole group list for the freshly built one.
            this.PaymentMethods.ReplaceWith(groups);
        }
        /// <summary>
        /// Stores the wallet flags as given, without touching IsNotGoogleOrApplePay or
        /// HideContactInfo.
        /// </summary>
        public void CheckAppleAndGoogle(bool isapple,bool isgoogle)
        {

            this.IsApplePay = isapple;
            this.IsGooglePay = isgoogle;


        }
        /// <summary>
        /// Reverses what CreateGooglePayAsync and CreateApplePayAsync set, showing the card choice
        /// and contact info again.
        /// </summary>
        private void ChangePaymentMethod()
        {

            this.IsNotGoogleOrApplePay = true;
            this.HideContactInfo = false;
        }
        
        /// <summary>
        /// Starts the interactor flow with false. CreateNewCreditCardAsync differs only by passing
        /// true.
        /// </summary>
        private async void ReplaceCardMethod()
        {
            await _paymentMethodInteractor.AddOrReplaceCreditCardAsync(this.BillingAccountsInfo, false);
        }
        /// <summary>
        /// A new-card item reopens card entry instead of being selected. Anything else, including
        /// null, first resets every saved and new card to Default, so at most one card ends up
        /// Selected; null leaves none selected.
        /// </summary>
        private async void SelectCreditCard(PaymentMethodItemViewModel? creditCard)
        {
            if (creditCard != null && creditCard.IsNewCard)
            {
                await _paymentMethodInteractor.AddOrReplaceCreditCardAsync(this.BillingAccountsInfo, false);
            }
            else
            {
                foreach (var savedCard in SavedCards)
                {
                    savedCard.CreditCardItemState = PaymentMethodItemState.Default;
                }

                foreach (var newCard in NewCards)
                {
                    newCard.CreditCardItemState = PaymentMethodItemState.Default;
                }

                if (creditCard != null)
                {
                    creditCard.CreditCardItemState = PaymentMethodItemState.Selected;
                }
            }
        }
        private async Task CreateNewCreditCardAsync()
        {
            await _paymentMethodInteractor.AddOrReplaceCreditCardAsync(this.BillingAccountsInfo, true);
        }
        /// <summary>
        /// Google Pay and Apple Pay set identical flags, so which wallet was chosen is not stored
        /// here.
        /// </summary>
        private async Task CreateGooglePayAsync()
        {
            this.IsNotGoogleOrApplePay = false;
            this.HideContactInfo = true;
        }
        private async Task CreateApplePayAsync()
        {
            this.IsNotGoogleOrApplePay = false;
            this.HideContactInfo = true;
        }
        /// <summary>
        /// Only an Ok result carrying AddCreditCardResult installs a card. The navigation item
        /// receives every result, whatever its code.
        /// </summary>
        public virtual void HandleResult(ResultCode resultCode, Result? result)
        {
            if (resultCode == ResultCode.Ok)
            {
                if (result is AddCreditCardResult r)
                {
                    var creditCard = new CardInfo(
                        r.FullName,
                        r.CardNumber,
                        r.SecurityCode,
                        r.ExpirationDate,
                        r.ZipCode,
                        r.ShouldSaveCard);

                    AddOrReplaceNewCreditCard(creditCard);
                }
            }
            NewCardNavigationItemViewModel.HandleResult(resultCode, result);
        }

        /// <summary>
        /// Each call deselects all saved cards and replaces the new-card list with at most one
        /// card, marked Selected, so any earlier new card is dropped. Null clears the new-card
        /// list. The fresh BillingAccountsInfo is built with only SavedCards and NewCards set.
        /// </summary>
        protected void AddOrReplaceNewCreditCard(CardInfo? cardInfo)
        {
            // The empty fallback keeps the loop and the ToList copy below working when no saved
            // list exists.
            var savedCards = this.SavedCards ?? new List<CreditCardPaymentMethodItemViewModel>(0);
            foreach (var creditCard in savedCards)
            {
                creditCard.CreditCardItemState = PaymentMethodItemState.Default;
            }
            var newCards = cardInfo == null
                ? new List<CreditCardPaymentMethodItemViewModel>(0)
                : new List<CreditCardPaymentMethodItemViewModel>
                {
                    new CreditCardPaymentMethodItemViewModel(cardInfo,_paymentMethodInteractor)
                    {
                        CreditCardItemState = PaymentMethodItemState.Selected
                    }
                };

            var billingAccountsInfo = new BillingAccountsInfo
            {
                SavedCards = savedCards.ToList(),
                NewCards = newCards
            };

            UpdateBillingAccountsInfo(billingAccountsInfo);
        }
    }
}

/*
 * Backs a payment options screen that lists the signed-in user's saved credit cards and gift
 * cards, lets the user pick a default of each, and in edit mode delete removable ones.
 * InitializeAsync reads the session, derives the user id and calls RefreshBillingAccountsAsync,
 * which loads accounts through LoadBillingAccountsAsync and refills two keyed caches. Those caches
 * are bound to the public collections, and their change sets raise the availability and emptiness
 * notifications. Card taps go through the select commands, which either delete after confirmation
 * and reload, or mark the card locally and then persist the default after a short debounce.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using DynamicData;
using DynamicData.Binding;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using WelneRo.ZalnoRel.Application.Services.Payment;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Application.Session;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.PaymentMethods;
using FlexiMvvm.Operations;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Account.PaymentOptions
{
    public class PaymentOptionsViewModel : LifecycleViewModel, IViewModelWithLoadingStatus
    {
        /// <summary>
        /// Session lookup keys; the values stored under them are sent, together with the user id,
        /// to each payment service call made here.
        /// </summary>
        private const string PaymentProviderKey = "ExternalProviderName";
        private const string PaymentProviderTokenKey = "ExternalAccessToken";

        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ISessionContainer _sessionContainer;
        private readonly IPaymentService _paymentService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly ILogger _logger;
        private readonly IUserService _userService;
        /// <summary>
        /// Keyed by billing account id, so adding two items with the same id keeps a single entry.
        /// The cache is the source of truth and _creditCards is only its bound view.
        /// </summary>
        private readonly SourceCache<CreditCardItemViewModel, long> _creditCardsCache = new SourceCache<CreditCardItemViewModel, long>(t => t.BillingAccount.Id);
        private readonly SourceCache<GiftCardItemViewModel, long> _giftCardsCache = new SourceCache<GiftCardItemViewModel, long>(t => t.BillingAccount.Id);
        /// <summary>
        /// Filled by Bind in the constructor and exposed through CreditCards and GiftCards; direct
        /// edits here would not reach the caches and would be replaced on the next change set.
        /// </summary>
        private readonly ObservableCollectionExtended<CreditCardItemViewModel> _creditCards = new ObservableCollectionExtended<CreditCardItemViewModel>();
        private readonly ObservableCollectionExtended<GiftCardItemViewModel> _giftCards = new ObservableCollectionExtended<GiftCardItemViewModel>();

        /// <summary>
        /// Holds both cache subscriptions created in the constructor.
        /// </summary>
        private readonly CompositeDisposable _compositeDisposable = new CompositeDisposable();

        /// <summary>
        /// Set in InitializeAsync; an empty string when the session or its user info is missing.
        /// </summary>
        private string _userId;
        /// <summary>
        /// Each holds the token source of the pending default-card update for one card kind; a
        /// newer selection cancels the stored source before replacing it.
        /// </summary>
        private CancellationTokenSource _creditCardSelectionCancellationTokenSource;
        private CancellationTokenSource _giftCardSelectionCancellationTokenSource;
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        private bool _isDataInitialized;
        private bool _isEditMode;
        private ISessionInfo _sessionInfo;

        public PaymentOptionsViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            ISessionContainer sessionContainer,
            IPaymentService paymentService,
            IUserInteractionService userInteractionService,
            ILoggerFactory loggerFactory,
            IUserService userService)
        {
            _operationFactory = operationFactory;
            _sessionContainer = sessionContainer;
            _navigationService = navigationService;
            _paymentService = paymentService;
            _userInteractionService = userInteractionService;
            _logger = loggerFactory.CreateLogger<PaymentOptionsViewModel>();
            _userService = userService;

            // We don't use lambda expressions here because JIT does not works on iOS.
            var creditCardsRegistration = _creditCardsCache
                .Connect()
                .Bind(_creditCards)
                .Subscribe(OnCreditCardCollectionChanged);

            // Subscribe with a method group picks the IChangeSet overload of the handler, so it
            // runs after each cache edit has already passed through Bind into the collection.
            var giftCardsRegistration = _giftCardsCache
                .Connect()
                .Bind(_giftCards)
                .Subscribe(OnGiftCardCollectionChanged);

            _compositeDisposable.Add(creditCardsRegistration);
            _compositeDisposable.Add(giftCardsRegistration);
        }

        #region Commands

        public Command ToggleEditModeCommand => CommandProvider.Get(ToggleEditMode);

        /// <summary>
        /// A tap on a card either selects it or, in edit mode, deletes it; see
        /// SelectCreditCardAsync.
        /// </summary>
        public Command<CreditCardItemViewModel> SelectCreditCardCommand => CommandProvider.GetForAsync<CreditCardItemViewModel>(SelectCreditCardAsync);

        public Command<GiftCardItemViewModel> SelectGiftCardCommand => CommandProvider.GetForAsync<GiftCardItemViewModel>(SelectGiftCardAsync);

        public Command BackCommand => CommandProvider.Get(NavigateBack);

        #endregion Commands

        #region Properties

        /// <summary>
        /// Stays false until a load finishes, so a blank list is not reported as empty while
        /// loading. Example: with 0 credit cards and 0 gift cards it is false during the load and
        /// true once IsDataInitialized is set.
        /// </summary>
        public bool IsEmpty =>
        IsDataInitialized && (CreditCards == null ||
                              !CreditCards.Any()) && (GiftCards == null || !GiftCards.Any());

        private bool IsDataInitialized
        {
            get => _isDataInitialized;
            set
            {
                if (_isDataInitialized == value)
                {
                    return;
                }

                _isDataInitialized = value;
                // IsEmpty is derived from this flag, so its notification has to be raised too.
                RaisePropertyChanged(nameof(IsEmpty));
                RaisePropertyChanged(nameof(IsDataInitialized));
            }
        }
        public bool IsEditMode
        {
            get => _isEditMode;
            private set
            {
                if (_isEditMode == value)
                {
                    return;
                }

                _isEditMode = value;
                // Also notifies the command property, so bindings tied to the toggle command
                // re-read it when the mode flips.
                RaisePropertyChanged(nameof(ToggleEditModeCommand));
                RaisePropertyChanged(nameof(IsEditMode));
            }
        }

        /// <summary>
        /// Cached from the session container in InitializeAsync and read by every provider
        /// credential lookup.
        /// </summary>
        private ISessionInfo SessionInfo
        {
            get => _sessionInfo;
            set
            {
                if (Equals(_sessionInfo, value))
                {
                    return;
                }

                _sessionInfo = value;
                RaisePropertyChanged(nameof(SessionInfo));
            }
        }

        public ObservableCollection<CreditCardItemViewModel> CreditCards => _creditCards;

        public ObservableCollection<GiftCardItemViewModel> GiftCards => _giftCards;

        public bool IsCreditCardsAvailable => CreditCards != null && CreditCards.Any();

        public bool IsGiftCardsAvailable => GiftCards != null && GiftCards.Any();

        #endregion Properties

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            SessionInfo = await _sessionContainer.GetSessionInfoAsync();
            // The numeric id is turned into text for the service calls; a missing session or user
            // yields an empty id, which is still passed on.
            _userId = SessionInfo?.UserInfo?.Id.ToString() ?? string.Empty;

            await RefreshBillingAccountsAsync();
        }

        private async Task RefreshBillingAccountsAsync()
        {
            // Clearing the flag first keeps IsEmpty false for the whole reload, including reloads
            // after a delete.
            ResetDataInitializationState();

            // Runs the load with a loading notification; the OnFinish step sets IsDataInitialized
            // once the operation ends.
            await _operationFactory.Create(this)
                                   .WithLoadingNotification()
                                   .WithExpressionAsync(async _ => await LoadBillingAccountsAsync())
                                   .OnSuccess(result =>
                                   {
                                       // A null result means the load was cancelled; the current
                                       // lists are kept as they are.
                                       if (result == null) return;

                                       var creditCards = result.CreditCards;
                                       var giftCards = result.GiftCards;
                                       var defaultCreditCard = result.DefaultCreditCard;
                                       var defaultGiftCard = result.DefaultGiftCard;

                                       // Clear and AddOrUpdate inside one Edit produce a single
                                       // change set, so the bound collection and notifications
                                       // update once per reload and cards that no longer exist
                                       // drop out.
                                       _creditCardsCache.Edit(innerCache =>
                                       {
                                           innerCache.Clear();
                                           innerCache.AddOrUpdate(creditCards);
                                       });

                                       // Marking happens after the edit, so the clearing loop in
                                       // SelectCreditCardLocally covers the newly added items; the
                                       // default is the card whose IsDefault flag was set.
                                       if (defaultCreditCard != null)
                                       {
                                           SelectCreditCardLocally(defaultCreditCard);
                                       }

                                       _giftCardsCache.Edit(innerCache =>
                                       {
                                           innerCache.Clear();
                                           innerCache.AddOrUpdate(giftCards);
                                       });

                                       if (defaultGiftCard != null)
                                       {
                                           SelectGiftCardLocally(defaultGiftCard);
                                       }
                                   })
                                   .OnError<DomainException>(e =>
                                   {
                                       // Domain failures are logged at debug level and any other
                                       // exception at error level; both handlers mark the error as
                                       // not handled.
                                       _logger.LogDebug(e.Exception, $"Cannot fetch saved billing accounts for user {_userId}.");

                                       e.Handled = false;
                                   })
                                   .OnError<Exception>(e => // Unhandled/Unexpected exceptions.
                                   {
                                       _logger.LogError(e.Exception, $"Cannot fetch saved billing accounts for user {_userId}.");

                                       e.Handled = false;
                                   })
                                   .OnFinish(() => IsDataInitialized = true)
                                   .ExecuteAsync();
        }

        /// <summary>
        /// Reads provider credentials, fetches all billing accounts once, splits them by payment
        /// type into item view models and picks the defaults. Example: accounts A (credit card,
        /// default), B (gift card, id 7) and C (gift card, id 9) with a stored default gift card id
        /// of 9 give credit cards [A], gift cards [B, C], default credit card A and default gift
        /// card C. An id matching no gift card gives a null default, so no gift card is selected.
        /// </summary>
        private async Task<BillingAccountsInfo> LoadBillingAccountsAsync()
        {
            try
            {
                var paymentProvider = await SessionInfo?.GetInformationByKeyAsync(PaymentProviderKey);
                var paymentProviderToken = await SessionInfo?.GetInformationByKeyAsync(PaymentProviderTokenKey);

                var billingAccounts = await _paymentService.GetBillingAccountsAsync(_userId, paymentProvider, paymentProviderToken);

                var creditCards = billingAccounts.Where(item => item.PaymentType.Equals(BillingAccountType.CreditCard))
                                                 .Select(item => new CreditCardItemViewModel(item)).ToList();

                var defaultCreditCard = creditCards.FirstOrDefault(item => item.IsDefault);

                // One source shared by every gift card built in this load; its token goes to each
                // item together with a balance loader that captures that card's id, the user id
                // and the provider credentials.
                var giftCardRefreshBalanceCancellationTokenSource = new CancellationTokenSource();

                var giftCards = billingAccounts
                                .Where(item => item.PaymentType.Equals(BillingAccountType.GiftCard))
                                .Select(item => new GiftCardItemViewModel(item,
                                                                          cancellationToken => _paymentService.RetrieveGiftCardBalanceByUserAsync(item.Id, _userId, paymentProvider, paymentProviderToken),
                                                                          giftCardRefreshBalanceCancellationTokenSource.Token))
                                .ToList();
                // The gift card default comes from the user service, unlike the credit card
                // default, which is read from the accounts themselves.
                var defaultGiftCardId = await _userService.TryFetchDefaultGiftCardAsync();
                var defaultGiftCard = giftCards.FirstOrDefault(item => item.BillingAccount.Id == defaultGiftCardId);

                return new BillingAccountsInfo(creditCards, giftCards, defaultCreditCard, defaultGiftCard);
            }
            catch (OperationCanceledException)
            {
                // Cancellation becomes a null result, which the success handler ignores.
                return null;
            }
        }

        private void ToggleEditMode()
        {
            IsEditMode = !IsEditMode;
        }

        /// <summary>
        /// Clears the flag on every listed card and sets it on the given one, so at most one credit
        /// card is marked; nothing is sent to the server here.
        /// </summary>
        private void SelectCreditCardLocally(CreditCardItemViewModel creditCard)
        {
            foreach (var item in CreditCards)
            {
                item.IsSelected = false;
            }

            creditCard.IsSelected = true;
        }

        private void SelectGiftCardLocally(GiftCardItemViewModel giftCard)
        {
            foreach (var item in GiftCards)
            {
                item.IsSelected = false;
            }

            giftCard.IsSelected = true;
        }

        private async Task SelectCreditCardAsync(CreditCardItemViewModel creditCard)
        {
            // In edit mode a removable card is deleted instead of selected; a card that is not
            // removable falls through to selection even in edit mode.
            if (IsEditMode && creditCard.IsRemovable)
            {
                await DeleteCreditCardAsync(creditCard);
            }
            else
            {
                // Tapping the card that is already selected does nothing. Otherwise the mark is
                // shown at once and the server update follows.
                if (!creditCard.IsSelected)
                {
                    SelectCreditCardLocally(creditCard);
                    await UpdateDefaultCreditCardAsync(creditCard.BillingAccount.Id);
                }
            }
        }

        private async Task SelectGiftCardAsync(GiftCardItemViewModel giftCard)
        {
            if (IsEditMode && giftCard.IsRemovable)
            {
                await DeleteGiftCardAsync(giftCard);
            }
            else
            {
                if (!giftCard.IsSelected)
                {
                    SelectGiftCardLocally(giftCard);
                    await UpdateDefaultGiftCardAsync(giftCard.BillingAccount.Id);
                }
            }
        }

        /// <summary>
        /// Debounces default-card changes: each call cancels the previous pending call and waits
        /// 500 ms before sending. Example: tapping card 1 and then card 2 200 ms later cancels the
        /// first call's delay, so only card 2 reaches ChangeDefaultBillingAccountAsync.
        /// </summary>
        private async Task UpdateDefaultCreditCardAsync(long billingAccountId)
        {
            var tokenSource = new CancellationTokenSource();

            // Cancel and swap
            var originalTokenSource = Interlocked.Exchange(ref _creditCardSelectionCancellationTokenSource, tokenSource);
            // The previous source is only cancelled here; the call that created it disposes it in
            // its own OnFinish.
            originalTokenSource?.Cancel();

            await _operationFactory.Create(this)
                                   .WithExpressionAsync(token => Task.Run(async () =>
                                   {
                                       await Task.Delay(500, token);
                                       // Catches a cancellation that arrives just as the delay
                                       // completes, before the credentials are read and the
                                       // service is called.
                                       token.ThrowIfCancellationRequested();

                                       var paymentProvider = await SessionInfo?.GetInformationByKeyAsync(PaymentProviderKey);
                                       var paymentProviderToken = await SessionInfo?.GetInformationByKeyAsync(PaymentProviderTokenKey);

                                       await _paymentService.ChangeDefaultBillingAccountAsync(billingAccountId, _userId, paymentProvider, paymentProviderToken);
                                   }, token))
                                   .OnError<Exception>(e => // Unhandled/Unexpected exceptions.
                                   {
                                       _logger.LogError(e.Exception, $"Cannot update default credit card {billingAccountId} for user {_userId}.");

                                       e.Handled = false;
                                   })
                                   .OnFinish(() =>
                                   {
                                       // Clears the field only if it still holds this call's
                                       // source, so a newer call's source stays in place; then
                                       // disposes this call's source.
                                       Interlocked.CompareExchange(ref _creditCardSelectionCancellationTokenSource, null, tokenSource);

                                       tokenSource?.Dispose();
                                   })
                                   .ExecuteAsync(tokenSource.Token);
        }

        /// <summary>
        /// Same debounce as UpdateDefaultCreditCardAsync, but the new default is stored through the
        /// user service, which LoadBillingAccountsAsync reads back on the next load.
        /// </summary>
        private async Task UpdateDefaultGiftCardAsync(long billingAccountId)
        {
            var tokenSource = new CancellationTokenSource();

            // Cancel and swap
            var originalTokenSource = Interlocked.Exchange(ref _giftCardSelectionCancellationTokenSource, tokenSource);
            originalTokenSource?.Cancel();

            await _operationFactory.Create(this)
                                   .WithExpressionAsync(token => Task.Run(async () =>
                                   {
                                       await Task.Delay(500, token);
                                       token.ThrowIfCancellationRequested();

                                       await _userService.UpdateDefaultGiftCardAsync(billingAccountId);
                                   }, token))
                                   .OnError<Exception>(e =>
                                   {
                                       // Unhandled/Unexpected exceptions.
                                       _logger.LogDebug(e.Exception, $"Cannot update default gift card {billingAccountId} for user {_userId}.");

                                       e.Handled = false;
                                   })
                                   .OnFinish(() =>
                                   {
                                       Interlocked.CompareExchange(ref _giftCardSelectionCancellationTokenSource, null, tokenSource);

                                       tokenSource?.Dispose();
                                   })
                                   .ExecuteAsync(tokenSource.Token);
        }

        /// <summary>
        /// Asks for confirmation with the card number in the message; declining does nothing. After
        /// a successful delete the whole list is reloaded instead of removing the item from the
        /// cache, so the defaults are picked again from fresh data.
        /// </summary>
        private async Task DeleteCreditCardAsync(CreditCardItemViewModel creditCard)
        {
            var confirmDelete = await _userInteractionService.ShowConfirmBottomOverlayAsync(Strings.PaymentOptions_Delete_Confirmation_Title,
                                                                                            string.Format(Strings.PaymentOptions_Delete_Confirmation_Message, creditCard.CardNumber),
                                                                                            Strings.PaymentOptions_Delete_Confirmation_Accept_Button);
            if (confirmDelete)
            {
                // Credentials are read before the operation starts and captured by the delete
                // call.
                var paymentProvider = await SessionInfo?.GetInformationByKeyAsync(PaymentProviderKey);
                var paymentProviderToken = await SessionInfo?.GetInformationByKeyAsync(PaymentProviderTokenKey);

                await _operationFactory.Create(this)
                                       .WithLoadingNotification()
                                       .WithExpressionAsync(_ => _paymentService.DeleteBillingAccountAsync(creditCard.BillingAccount.Id, _userId, paymentProvider, paymentProviderToken))
                                       .OnSuccessAsync(_ => RefreshBillingAccountsAsync())
                                       .OnError<Exception>(e => // Unhandled/Unexpected exceptions.
                                       {
                                           _logger.LogDebug(e.Exception, $"Cannot delete credit card {creditCard.BillingAccount.Id} for user {_userId}.");

                                           e.Handled = false;
                                       })
                                       .ExecuteAsync();
            }
        }

        /// <summary>
        /// Same flow as DeleteCreditCardAsync; gift cards are also removed through the payment
        /// service's billing account deletion.
        /// </summary>
        private async Task DeleteGiftCardAsync(GiftCardItemViewModel giftCard)
        {
            var confirmDelete = await _userInteractionService.ShowConfirmBottomOverlayAsync(Strings.PaymentOptions_Delete_Confirmation_Title,
                                                                                            string.Format(Strings.PaymentOptions_Delete_Confirmation_Message, giftCard.CardNumber),
                                                                                            Strings.PaymentOptions_Delete_Confirmation_Accept_Button);
            if (confirmDelete)
            {
                var paymentProvider = await SessionInfo?.GetInformationByKeyAsync(PaymentProviderKey);
                var paymentProviderToken = await SessionInfo?.GetInformationByKeyAsync(PaymentProviderTokenKey);

                await _operationFactory.Create(this)
                                       .WithLoadingNotification()
                                       .WithExpressionAsync(_ => _paymentService.DeleteBillingAccountAsync(giftCard.BillingAccount.Id, _userId, paymentProvider, paymentProviderToken))
                                       .OnSuccessAsync(_ => RefreshBillingAccountsAsync())
                                       .OnError<Exception>(e => // Unhandled/Unexpected exceptions.
                                       {
                                           _logger.LogDebug(e.Exception, $"Cannot delete gift card {giftCard.BillingAccount.Id} for user {_userId}.");

                                           e.Handled = false;
                                       })
                                       .ExecuteAsync();
            }
        }

        /// <summary>
        /// RefreshBillingAccountsAsync calls this at the start of each load; it is public, so a
        /// caller can make IsEmpty report false before a reload.
        /// </summary>
        public void ResetDataInitializationState()
        {
            IsDataInitialized = false;
        }

        private void NavigateBack()
        {
            _navigationService.NavigateBack(this);
        }

        /// <summary>
        /// Raises the same notifications as the change-set handler for credit cards below.
        /// </summary>
        private void OnCreditCardCollectionChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsCreditCardsAvailable));
            RaisePropertyChanged(nameof(IsEmpty));
        }

        /// <summary>
        /// Raises the same notifications as the change-set handler for gift cards below.
        /// </summary>
        private void OnGiftCardCollectionChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsGiftCardsAvailable));
            RaisePropertyChanged(nameof(IsEmpty));
        }

        /// <summary>
        /// Runs for each change set from the gift card cache, after Bind has updated GiftCards;
        /// IsEmpty depends on both collections, so both handlers raise it.
        /// </summary>
        private void OnGiftCardCollectionChanged(IChangeSet<GiftCardItemViewModel, long> obj)
        {
            RaisePropertyChanged(nameof(IsGiftCardsAvailable));
            RaisePropertyChanged(nameof(IsEmpty));
        }

        /// <summary>
        /// Counterpart for the credit card cache, run after Bind has updated CreditCards.
        /// </summary>
        private void OnCreditCardCollectionChanged(IChangeSet<CreditCardItemViewModel, long> obj)
        {
            RaisePropertyChanged(nameof(IsCreditCardsAvailable));
            RaisePropertyChanged(nameof(IsEmpty));
        }

    }
}

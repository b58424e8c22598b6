/*
 * Loads the user's billing accounts and shows them as one list: credit cards under one header,
 * then gift cards under a second header when the gift-card toggle is on. Loading, marking a
 * default card and deleting an account each run through the operation factory with a loading
 * notification, and their success callbacks update the list. IsRemoveMode, IsPaymentMethodsAbsent
 * and IsViewModelInitialized are shared state. The empty state shows only when the list is empty
 * and loading has finished. Tapping an item either deletes it in remove mode, or marks it as the
 * default card.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.OloPayment.Models;
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Presentation.Views.EmptyState;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using WelneRo.Framework.Operations;
using FlexiMvvm.Operations;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    /// <summary>
    /// Represents the <see cref="PaymentDetailsView"/> ViewModel.
    /// </summary>
    public partial class PaymentDetailsViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        private readonly IPaymentDetailsInteractor _paymentDetailsInteractor;
        private readonly IPaymentsNavigationService _paymentNavigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IFeatureTogglesService _featureTogglesService;

        /// <summary>
        /// Backs IsRemoveMode; ToggleRemoveMode pushes this flag down to every item.
        /// </summary>
        private bool _isRemoveMode;
        /// <summary>
        /// Stays false until the first load finishes, so the empty state cannot flash before data
        /// arrives.
        /// </summary>
        private bool _isViewModelInitialized;

        public PaymentDetailsViewModel(IPaymentDetailsInteractor paymentDetailsInteractor, IPaymentsNavigationService paymentNavigationService, IOperationFactory operationFactory, IFeatureTogglesService featureTogglesService)
        {
            _paymentDetailsInteractor = paymentDetailsInteractor;
            _paymentNavigationService = paymentNavigationService;
            _operationFactory = operationFactory;
            _featureTogglesService = featureTogglesService;
        }

        /// <summary>
        /// Gets or sets a value indicating whether there are no payment methods.
        /// </summary>
        /// <value>Value indicating whether there are no payment methods.</value>
        public bool IsPaymentMethodsAbsent
        {
            get => _isPaymentMethodsAbsent;
            private set
            {
                if (_isPaymentMethodsAbsent == value)
                {
                    return;
                }

                _isPaymentMethodsAbsent = value;
                // IsEmptyState is derived from this flag, so its change is raised too.
                RaisePropertyChanged(nameof(IsEmptyState));
                RaisePropertyChanged(nameof(IsPaymentMethodsAbsent));
            }
        }

        /// <summary>
        /// Starts true, so if nothing sets it to false, the empty state appears as soon as
        /// IsViewModelInitialized turns true.
        /// </summary>
        private bool _isPaymentMethodsAbsent = true;

        /// <summary>
        /// Gets or sets the EmptyState ViewModel.
        /// </summary>
        /// <value>Value indicating EmptyState ViewModel.</value>
        public EmptyState.EmptyStateViewModel EmptyStateViewModel { get; }
            = EmptyState.EmptyStateFactory.CreateCustom(EmptyState.EmptyStateImage.Card, Strings.PaymentDetails_EmptyState_Header, Strings.PaymentDetails_EmptyState_Description);

        /// <summary>
        /// Gets a value indicating whether EmptyState is visible.
        /// </summary>
        /// <value>Value indicating whether EmptyState is visible.</value>
        public bool IsEmptyState => IsViewModelInitialized && IsPaymentMethodsAbsent;

        /// <summary>
        /// Gets a value indicating whether remove mode is enabled for payment methods.
        /// </summary>
        /// <value>Value indicating whether remove mode is enabled for payment methods.</value>
        public bool IsRemoveMode
        {
            get => _isRemoveMode;
            private set
            {
                if (_isRemoveMode == value)
                {
                    return;
                }

                _isRemoveMode = value;
                RaisePropertyChanged(nameof(ToggleRemoveModeCommand));
                RaisePropertyChanged(nameof(IsRemoveMode));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the view model is initialized.
        /// </summary>
        protected bool IsViewModelInitialized
        {
            get => _isViewModelInitialized;
            set
            {
                if (_isViewModelInitialized == value)
                {
                    return;
                }

                _isViewModelInitialized = value;
                // Raised for the same reason as in IsPaymentMethodsAbsent: IsEmptyState depends on
                // this flag.
                RaisePropertyChanged(nameof(IsEmptyState));
                RaisePropertyChanged(nameof(IsViewModelInitialized));
            }
        }

        /// <summary>
        /// Gets the PaymentMethods items.
        /// </summary>
        public ObservableCollection<IViewModel> PaymentMethodsItems { get; } = new ObservableCollection<IViewModel>();

        /// <summary>
        /// Gets the ActivityIndicator ViewModel.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Gets the SelectPaymentMethod command.
        /// </summary>
        public Command<PaymentMethodItemViewModel> SelectPaymentMethodCommand => CommandProvider.GetForAsync<PaymentMethodItemViewModel>(SelectPaymentMethodAsync);

        /// <summary>
        /// Gets the NavigateBack command.
        /// </summary>
        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        /// <summary>
        /// Gets the ToggleRemoveMode command.
        /// </summary>
        public Command ToggleRemoveModeCommand => CommandProvider.Get(() => ToggleRemoveMode(!IsRemoveMode));

        /// <inheritdoc/>
        public override async Task InitializeAsync(bool recreated)
        {
            // The base initialization runs first; the load below then feeds
            // OnBillingAccountsChanged.
            await base.InitializeAsync(recreated);

            // OnFinish sets IsViewModelInitialized after the operation, which is what allows
            // IsEmptyState to become true.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken =>
                    _paymentDetailsInteractor.GetPaymentMethodsAsync(cancellationToken))
                .OnSuccess(OnBillingAccountsChanged)
                .OnFinish(() => IsViewModelInitialized = true)
                .ExecuteAsync();
        }

        private void OnBillingAccountsChanged(BillingAccounts? billingAccounts)
        {
            // With null or no accounts, the method returns here and PaymentMethodsItems is left as
            // it was.
            IsPaymentMethodsAbsent = billingAccounts == null || !billingAccounts.Items.Any();
            if (IsPaymentMethodsAbsent)
            {
                return;
            }

            var items = new List<IViewModel>();

            // Example: accounts [card A, gift B, card C] with the toggle on give [card header, A,
            // C, gift header, B]. Credit cards always come first, which
            // OnHandleRemovePaymentMethod relies on when it picks a header with FirstOrDefault or
            // LastOrDefault.
            var creditCardPaymentMethodItemViewModels = billingAccounts?.Items
                .Where(item => item.PaymentType == BillingAccountType.CreditCard)
                .Select(billingAccount => new CreditCardPaymentMethodItemViewModel(billingAccount))
                .ToList();

            if (creditCardPaymentMethodItemViewModels is { Count: > 0 })
            {
                items.Add(new PaymentMethodHeaderItemViewModel
                {
                    Title = Strings.PaymentDetails_Header
                });

                items.AddRange(creditCardPaymentMethodItemViewModels);
            }

            // The toggle is read on each call. When it is off, gift-card accounts are dropped
            // without a header.
            if (_featureTogglesService.IsGiftCardsPaymentEnabled())
            {
                var giftCardPaymentMethodItemViewModels = billingAccounts?.Items
                    .Where(item => item.PaymentType == BillingAccountType.GiftCard)
                    .Select(billingAccount => CreateGiftCardPaymentMethodItemViewModel(billingAccount))
                    .ToList();

                if (giftCardPaymentMethodItemViewModels is { Count: > 0 })
                {
                    items.Add(new PaymentMethodHeaderItemViewModel
                    {
                        Title = Strings.GiftCards_Header
                    });

                    items.AddRange(giftCardPaymentMethodItemViewModels);
                }
            }

            // If every account is of another type, the list ends up empty and
            // IsPaymentMethodsAbsent is set to true.
            PaymentMethodsItems.ReplaceWith(items);
            IsPaymentMethodsAbsent = items.Count == 0;
        }

        private void NavigateBack()
        {
            // Passes this view model so the navigation service knows which screen to leave.
            _paymentNavigationService.NavigateBack(this);
        }

        /// <summary>
        /// The balance lookup is wrapped in a delegate bound to this account's Id. The delegate
        /// calls the interactor only when the item invokes it.
        /// </summary>
        private GiftCardPaymentMethodItemViewModel CreateGiftCardPaymentMethodItemViewModel(BillingAccountModel billingAccount)
        {
            return new GiftCardPaymentMethodItemViewModel(
                billingAccount,
                async token =>
                    await _paymentDetailsInteractor.RetrieveGiftCardBalanceByUserAsync(billingAccount.Id,
                        CancellationToken.None));
        }

        /// <summary>
        /// Checks run in order. In remove mode, a removable item is deleted. Otherwise a gift card
        /// does nothing, and a credit card that is not already default is marked default. So in
        /// remove mode, tapping a non-removable credit card still tries to make it default.
        /// </summary>
        private async Task SelectPaymentMethodAsync(PaymentMethodItemViewModel paymentMethodItemViewModel)
        {
            if (IsRemoveMode && paymentMethodItemViewModel.IsRemovable)
            {
                await RemovePaymentMethodAsync(paymentMethodItemViewModel);
                return;
            }

            if (paymentMethodItemViewModel is GiftCardPaymentMethodItemViewModel)
            {
                return;
            }

            if (!paymentMethodItemViewModel.IsDefault)
            {
                await MarkIsDefaultPaymentMethodAsync(paymentMethodItemViewModel);
            }
        }

        private async Task MarkIsDefaultPaymentMethodAsync(PaymentMethodItemViewModel paymentMethodItemViewModel)
        {
            // The request identifies the account by its Id and card number.
            var parameters = new ApplyDefaultPaymentMethodParameters(paymentMethodItemViewModel.BillingAccount.Id, paymentMethodItemViewModel.CardNumber);
            // Runs with LifecycleCancellationToken, so the call is tied to this view model's
            // lifecycle. The success callback gets the service's bool result along with the tapped
            // item.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken =>
                    _paymentDetailsInteractor.ApplyDefaultPaymentMethodAsync(parameters, cancellationToken))
                .OnSuccess(result => OnHandleMarkIsDefaultPaymentMethod(result, paymentMethodItemViewModel))
                .ExecuteAsync(LifecycleCancellationToken);
        }

        private async Task RemovePaymentMethodAsync(PaymentMethodItemViewModel paymentMethodItemViewModel)
        {
            // Returns without deleting when remove mode is off.
            if (!IsRemoveMode)
            {
                return;
            }

            var parameters = new DeletePaymentMethodParameters(paymentMethodItemViewModel.BillingAccount.Id, paymentMethodItemViewModel.CardNumber);
            // The item is taken out of the list only in the success callback, and only if the
            // service returns true.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken =>
                    _paymentDetailsInteractor.DeletePaymentMethodAsync(parameters, cancellationToken))
                .OnSuccess(result => OnHandleRemovePaymentMethod(result, paymentMethodItemViewModel))
                .ExecuteAsync(LifecycleCancellationToken);
        }

        private void OnHandleMarkIsDefaultPaymentMethod(bool isSuccessfulApplied, PaymentMethodItemViewModel defaultPaymentMethodItemViewModel)
        {
            // A false result leaves every item's default flag and state unchanged.
            if (!isSuccessfulApplied)
            {
                return;
            }

            // Header items are skipped. Afterwards exactly the tapped item is default with state
            // Selected, and every other item is non-default with state Default.
            foreach (var paymentMethodViewModel in PaymentMethodsItems)
            {
                if (paymentMethodViewModel is not PaymentMethodItemViewModel itemViewModel)
                {
                    continue;
                }

                if (itemViewModel == defaultPaymentMethodItemViewModel)
                {
                    itemViewModel.IsDefault = true;
                    itemViewModel.CreditCardItemState = PaymentMethodItemState.Selected;
                }
                else
                {
                    itemViewModel.IsDefault = false;
                    itemViewModel.CreditCardItemState = PaymentMethodItemState.Default;
                }
            }
        }

        private void OnHandleRemovePaymentMethod(bool isSuccessfulRemoved, PaymentMethodItemViewModel removedPaymentMethodItemViewModel)
        {
            if (!isSuccessfulRemoved)
            {
                return;
            }

            // Removes the item and, if that empties its section, the section's header as well.
            switch (removedPaymentMethodItemViewModel)
            {
                case CreditCardPaymentMethodItemViewModel:
                {
                    PaymentMethodsItems.Remove(removedPaymentMethodItemViewModel);
                    if (!PaymentMethodsItems.OfType<CreditCardPaymentMethodItemViewModel>().Any())
                    {
                        // Example: [card header, A, gift header, B] minus A gives [card header,
                        // gift header, B]. No credit cards remain, so the first header (the card
                        // header) is removed.
                        var creditCardHeader = PaymentMethodsItems.OfType<PaymentMethodHeaderItemViewModel>()
                            .FirstOrDefault();

                        if (creditCardHeader != null)
                        {
                            PaymentMethodsItems.Remove(creditCardHeader);
                        }
                    }

                    break;
                }

                case GiftCardPaymentMethodItemViewModel:
                {
                    PaymentMethodsItems.Remove(removedPaymentMethodItemViewModel);
                    if (!PaymentMethodsItems.OfType<GiftCardPaymentMethodItemViewModel>().Any())
                    {
                        // Example: [card header, A, gift header, B] minus B gives [card header, A,
                        // gift header]. The last header is the gift header, so it is removed.
                        var creditCardHeader = PaymentMethodsItems.OfType<PaymentMethodHeaderItemViewModel>()
                            .LastOrDefault();

                        if (creditCardHeader != null)
                        {
                            PaymentMethodsItems.Remove(creditCardHeader);
                        }
                    }

                    break;
                }
            }

            // Each successful deletion leaves remove mode, resetting every item's state.
            ToggleRemoveMode(false);

            // Headers are removed whenever their section empties, so a count of zero means no
            // accounts remain, and the empty state then shows.
            if (PaymentMethodsItems.Count == 0)
            {
                IsPaymentMethodsAbsent = true;
            }
        }

        /// <summary>
        /// Each item gets state Remove while remove mode is on. When it is off, a default item gets
        /// Selected and any other item gets Default. Header items are not touched.
        /// </summary>
        private void ToggleRemoveMode(bool isRemoveMode)
        {
            IsRemoveMode = isRemoveMode;
            foreach (var viewModel in PaymentMethodsItems)
            {
                if (viewModel is PaymentMethodItemViewModel itemViewModel)
                {
                    itemViewModel.IsRemoveMode = IsRemoveMode;
                    itemViewModel.CreditCardItemState = isRemoveMode ? PaymentMethodItemState.Remove : itemViewModel.IsDefault
                        ? PaymentMethodItemState.Selected
                        : PaymentMethodItemState.Default;
                }
            }
        }
    }
}

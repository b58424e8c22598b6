/*
 * Supplies the payment-method screen with data and navigation. It loads saved billing accounts
 * through the Olo command and turns them into row view models. It fetches a digital-pay token
 * through the FreedomPay command, and opens the add-card, add-gift-card and low-balance screens.
 * Initialize must run first, because every navigation call passes the stored lifecycle view model,
 * which is null until then. Load failures and cancellations are logged or swallowed and come back
 * as a null list or an empty token rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.OloPayment.Command;
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Presentation.Views.Payments.PaymentDetails;
using Microsoft.Extensions.Logging;
using FreedomPay = WelneRo.Framework.Core.Services.FreedomPay;
using OloPayment = WelneRo.Framework.Core.Services.OloPayment;
namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class PaymentMethodInteractor : IPaymentMethodInteractor
    {
        private readonly IPaymentDetailsInteractor _paymentDetailsInteractor;
        private readonly IFeatureTogglesService _featureTogglesService;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly ILogger _logger;
        private readonly OloPayment.Command.IGetPaymentMethodsCommand _getPaymentMethodsCommand;
        private readonly FreedomPay.IGetPaymentMethodsCommand _freedompaygetPaymentMethodsCommand;

        /// <summary>
        /// Assigned only by Initialize and handed to each navigation call; null until Initialize
        /// has run.
        /// </summary>
        private ILifecycleViewModelWithResultHandler _lifecycleViewModel;

        public PaymentMethodInteractor(IPaymentDetailsInteractor paymentDetailsInteractor,
            IFeatureTogglesService featureTogglesService,
            IOrderingNavigationService orderingNavigationService,
            IUserInteractionService userInteractionService,
            ILoggerFactory loggerFactory,
            OloPayment.Command.IGetPaymentMethodsCommand command,
            FreedomPay.IGetPaymentMethodsCommand getPaymentMethodsCommand)
        {
            _paymentDetailsInteractor = paymentDetailsInteractor;
            _featureTogglesService = featureTogglesService;
            _orderingNavigationService = orderingNavigationService;
            _userInteractionService = userInteractionService;
            // The logger's category is this class, so its errors are grouped under
            // PaymentMethodInteractor.
            _logger = loggerFactory.CreateLogger<PaymentMethodInteractor>();
            _freedompaygetPaymentMethodsCommand = getPaymentMethodsCommand;
            _getPaymentMethodsCommand = command;
        }

        public void Initialize(ILifecycleViewModelWithResultHandler lifecycleViewModel)
        {
            _lifecycleViewModel = lifecycleViewModel;
        }
#nullable enable
        /// <summary>
        /// Does nothing when no billing info is given. If the info already holds a newly added card
        /// and isNewCard is false, the customer must confirm first, and a declined flyout leaves
        /// everything as it is. With isNewCard true, or with no new cards, it navigates straight to
        /// the add-card screen.
        /// </summary>
        public virtual async Task AddOrReplaceCreditCardAsync(BillingAccountsInfo? currentInfo, bool isNewCard = false)
        {
            if (currentInfo == null)
            {
                return;
            }

            // Ask for confirmation before replacing a card the customer has already added

            if (currentInfo.NewCards.Any() && !isNewCard)
            {
                var result = await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Resources.Strings.ReplaceCreditCardConfirmation_Title_Text,
                    Resources.Strings.ReplaceCreditCardConfirmation_Description_Text,
                    Resources.Strings.ConfirmationDialog_Continue_Button,
                    Resources.Strings.ConfirmationDialog_Cancel_Button);

                // Navigation happens only on a true result from the confirmation flyout.
                if (result)
                {
                    _orderingNavigationService.NavigateToAddCreditCard(_lifecycleViewModel);
                }
            }
            else
            {
                _orderingNavigationService.NavigateToAddCreditCard(_lifecycleViewModel);
            }
        }

        /// <summary>
        /// Builds the list with credit cards first, in the order the command returned them, and
        /// then gift cards when the gift-card toggle is on; any other payment type is dropped.
        /// Example: items [gift, card A, card B] give [A, B] with the toggle off and [A, B, gift]
        /// with it on. A failure or cancellation returns null, so callers must tell null apart from
        /// an empty list, which means no saved accounts.
        /// </summary>
        public virtual async Task<List<PaymentMethodItemViewModel>?> LoadBillingAccountsInfoAsync(
            OloPayment.Command.GetPaymentMethodsRequest paymentMethodsRequest,
            CancellationToken cancellationToken = default)
        {
            try
            {
                var billingAccounts = await _getPaymentMethodsCommand.InvokeAsync(paymentMethodsRequest, default);

                var paymentMethods = new List<PaymentMethodItemViewModel>();

                var creditCards = billingAccounts
                                  .Items
                                  .Where(item => item.PaymentType.Equals(OloPayment.PaymentMethod.BillingAccountType.CreditCard))
                                  .Select(item => new CreditCardPaymentMethodItemViewModel(item))
                                  .ToList();

                paymentMethods.AddRange(creditCards);

                if (_featureTogglesService.IsGiftCardsPaymentEnabled())
                {
                    // Each gift-card row is built with a callback that fetches its balance later,
                    // rather than with a balance that is already loaded.
                    var giftCards = billingAccounts?.Items.Where(item => item.PaymentType == OloPayment.PaymentMethod.BillingAccountType.GiftCard)
                                   .Select(LoadGiftCardBalanceAsync)
                                   .ToList();

                    paymentMethods.AddRange(giftCards);
                }

                return paymentMethods;
            }
            catch (OperationCanceledException) { }
            catch (Exception exception)
            {
                _logger.LogError(exception, "Failed to load saved billing account.");
            }

            // Reached only after a caught exception, because the success path returns inside the
            // try block.
            return null;
        }

        /// <summary>
        /// Returns the token from the FreedomPay digital-pay call. When the call throws or is
        /// cancelled it returns the initial empty string instead, so callers get no exception.
        /// </summary>
        public virtual async Task<string> LoadDigitalPayAsync(
            FreedomPay.Command.GetPaymentMethodsRequest paymentMethodsRequest,
            CancellationToken cancellationToken = default)
        {
            string authenticationToken = string.Empty;

            try
            {
                authenticationToken = await _freedompaygetPaymentMethodsCommand.InvokeDigitalPayAsync(paymentMethodsRequest, default);
                return authenticationToken;
            }
            catch (OperationCanceledException) { }
            catch (Exception exception)
            {
                _logger.LogError(exception, "Failed to submit digital payment.");
            }

            return authenticationToken;
        }

        /// <summary>
        /// Wraps an Olo gift-card account in its row view model together with a delegate that asks
        /// the payment-details interactor for that account's balance by its Id, passing
        /// CancellationToken.None.
        /// </summary>
        private GiftCardPaymentMethodItemViewModel LoadGiftCardBalanceAsync(BillingAccountModel billingAccount)
        {
            return new GiftCardPaymentMethodItemViewModel(billingAccount, token => _paymentDetailsInteractor.RetrieveGiftCardBalanceByUserAsync(billingAccount.Id, CancellationToken.None), CancellationToken.None, true);
        }

        /// <summary>
        /// Contains no await, so the returned task is already complete when the navigation call
        /// returns.
        /// </summary>
        public virtual async Task AddGiftCardAsync()
        {
            _orderingNavigationService.NavigateToAddGiftCard(_lifecycleViewModel);
        }

        public async Task ShowLowGiftCardBalanceAsync()
        {
            _orderingNavigationService.NavigateToLowGiftCardBalance(_lifecycleViewModel);
        }

#nullable restore
    }
}

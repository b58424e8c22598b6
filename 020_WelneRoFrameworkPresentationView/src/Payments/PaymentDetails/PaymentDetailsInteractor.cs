/*
 * Turns payment-details screen actions into OloPayment command calls, user prompts and notices.
 * Each method builds a request from its arguments, awaits the injected command with the caller's
 * cancellation token, and returns the command's result. The apply and delete paths return only the
 * IsSuccess flag. Deleting first asks the user through a confirmation flyout and reaches the
 * command only when the user agrees. The class keeps no state beyond its five injected
 * dependencies, so its methods can be called in any order.
 */
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.OloPayment.Command;
using WelneRo.Framework.Core.Services.OloPayment.Models;
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using WelneRo.Framework.Resources;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    public class PaymentDetailsInteractor : IPaymentDetailsInteractor
    {
        private readonly IGetPaymentMethodsCommand _getPaymentMethodsCommand;
        private readonly IApplyDefaultPaymentMethodCommand _applyDefaultPaymentMethodCommand;
        private readonly IDeletePaymentMethodCommand _deletePaymentMethodCommand;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IRetrieveGiftCardBalanceByUserCommand _retrieveGiftCardBalanceByUserCommand;

        public PaymentDetailsInteractor(
            IGetPaymentMethodsCommand getPaymentMethodsCommand,
            IApplyDefaultPaymentMethodCommand applyDefaultPaymentMethodCommand,
            IDeletePaymentMethodCommand deletePaymentMethodCommand,
            IUserInteractionService userInteractionService,
            IRetrieveGiftCardBalanceByUserCommand retrieveGiftCardBalanceByUserCommand
            )
        {
            _getPaymentMethodsCommand = getPaymentMethodsCommand;
            _applyDefaultPaymentMethodCommand = applyDefaultPaymentMethodCommand;
            _deletePaymentMethodCommand = deletePaymentMethodCommand;
            _userInteractionService = userInteractionService;
            _retrieveGiftCardBalanceByUserCommand = retrieveGiftCardBalanceByUserCommand;

        }

        public async Task<BillingAccounts> GetPaymentMethodsAsync(CancellationToken cancellationToken)
        {

            // The request is created with no arguments, so nothing here chooses which methods are
            // fetched; the command's result is returned unchanged.
            var getPaymentMethodsRequest = new GetPaymentMethodsRequest();
            var paymentMethout = await _getPaymentMethodsCommand.InvokeAsync(getPaymentMethodsRequest, cancellationToken);

            return paymentMethout;
        }

        /// <summary>
        /// The "default changed" notice is shown only when the response reports success.
        /// </summary>
        public async Task<bool> ApplyDefaultPaymentMethodAsync(ApplyDefaultPaymentMethodParameters parameters, CancellationToken cancellationToken)
        {
            // Only the billing account id reaches the request; the payment method name is used
            // only to format the notification text.
            var request = new ApplyDefaultPaymentMethodRequest(parameters.BillingAccountId);

            var response = await _applyDefaultPaymentMethodCommand.InvokeAsync(request, cancellationToken);

            if (response.IsSuccess)
            {
                _userInteractionService.ShowInAppMessageNotification(string.Format(Strings.PaymentDetails_DefaultPaymentMethodWasChanged_Notification_FormatText, parameters.PaymentMethodName));
            }

            // The notification and the return value read the same IsSuccess, so true always means
            // the notification call was made.
            return response.IsSuccess;
        }

        public async Task<bool> DeletePaymentMethodAsync(DeletePaymentMethodParameters parameters, CancellationToken cancellationToken)
        {
            // The flyout is awaited before any request is built; its description is the format
            // text filled with the payment method name.
            var isDeleteConfirmed = await _userInteractionService.ShowConfirmationFlyoutAsync(
                Strings.PaymentDetails_RemoveConfirmation_Title,
                string.Format(Strings.PaymentDetails_RemoveConfirmation_Description_FormatText, parameters.PaymentMethodName),
                Strings.PaymentDetails_RemoveConfirmation_Continue,
                Strings.PaymentDetails_RemoveConfirmation_Cancel);

            // A declined confirmation returns false without calling the delete command, so callers
            // cannot tell a cancel from a failed delete by the result alone.
            if (!isDeleteConfirmed)
            {
                return false;
            }

            var request = new DeletePaymentMethodRequest(parameters.BillingAccountId);
            var response = await _deletePaymentMethodCommand.InvokeAsync(request, cancellationToken);
            // Like the default change, the removal notice is shown only when the response
            // reports success.
            if (response.IsSuccess)
            {
                _userInteractionService.ShowInAppMessageNotification(string.Format(Strings.PaymentDetails_PaymentMethodWasRemoved_Notification_FormatText, parameters.PaymentMethodName));
            }

            return response.IsSuccess;
        }

        public async Task<BillingBalanceModel> RetrieveGiftCardBalanceByUserAsync(long billingAccountId, CancellationToken cancellationToken)
        {
            // Passes the billing account id straight to the command and returns its model as is,
            // which may be null; the view model checks for that case.
            var retrieveGiftCardBalanceByUserResponse = await _retrieveGiftCardBalanceByUserCommand.InvokeAsync(billingAccountId, cancellationToken);

            return retrieveGiftCardBalanceByUserResponse;
        }
    }
}

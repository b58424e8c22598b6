/*
 * Result of deleting a payment method: only whether the deletion succeeded.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay.Command
{
    public class DeletePaymentMethodResponse
    {
        public DeletePaymentMethodResponse(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }

        public bool IsSuccess { get; }
    }
}

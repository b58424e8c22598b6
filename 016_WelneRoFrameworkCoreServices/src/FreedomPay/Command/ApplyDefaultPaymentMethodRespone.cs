/*
 * Result of making a payment method the default: only whether the call succeeded.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay.Command
{
    public class ApplyDefaultPaymentMethodRespone
    {
        public ApplyDefaultPaymentMethodRespone(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }

        public bool IsSuccess { get; }
    }
}

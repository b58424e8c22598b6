namespace WelneRo.ZalnoRel.Application.Services.Payment.ErrorHandlers
{
    /// <summary>
    /// Payment Error Code
    /// </summary>
    public enum PaymentErrorCode
    {
        /// <summary>
        /// InvalidAmountSum
        /// Validation error. Order total amount is not equal to the sum of the individual scheme amounts.
        /// </summary>
        InvalidAmountSum = 200,

        /// <summary>
        /// LowBalance
        /// Insufficient funds on the prepaid card.
        /// </summary>
        LowBalance = 215,
    }
}

using WelneRo.ZalnoRel.Droid.Views.PaymentMethods;

namespace WelneRo.ZalnoRel.Droid.Views.Account.PaymentOptions
{
    /// <summary>
    /// Provides methods for handling paymentOptionItemViewHolder.
    /// </summary>
    public interface IPaymentOptionItemViewHolder : IPaymentMethodItemViewHolder
    {
        /// <summary>
        /// Set possibility set deleteState.
        /// </summary>
        /// <param name="deleteState">Determining possibility set deleteState.</param>
        void SetDeleteState(bool deleteState);
    }
}

namespace WelneRo.ZalnoRel.Droid.Views.PaymentMethods
{
    /// <summary>
    /// Provides methods for handling paymentMethodItemViewHolder.
    /// </summary>
    public interface IPaymentMethodItemViewHolder
    {
        /// <summary>
        /// Set selectedState for paymentMethodItem.
        /// </summary>
        /// <param name="selected">Determining selected item.</param>
        void SetSelectedState(bool selected);
    }
}

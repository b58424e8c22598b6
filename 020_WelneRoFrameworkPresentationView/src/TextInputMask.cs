namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Defines value masking mode.
    /// </summary>
    public enum TextInputMask
    {
        /// <summary>
        /// No mask.
        /// </summary>
        None,
        
        /// <summary>
        /// Phone number mask.
        /// </summary>
        PhoneNumber,
        
        /// <summary>
        /// Credit card number mask.
        /// </summary>
        CreditCardNumber,
        
        /// <summary>
        /// Credit card expiration date mask.
        /// </summary>
        CreditCardExpirationDate,

        /// <summary>
        /// Decimal amount mask.
        /// </summary>
        Decimal
    }
}

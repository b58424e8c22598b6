namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderConfirmation
{
    /// <summary>
    /// Theme definitions for the order confirmation views.
    /// </summary>
    public sealed class OrderConfirmationTheme
    {
        /// <summary>
        /// Theme name identifying the order confirmation views' theme definitions.
        /// </summary>
        public const string Name = "OrderConfirmation";
    }
}

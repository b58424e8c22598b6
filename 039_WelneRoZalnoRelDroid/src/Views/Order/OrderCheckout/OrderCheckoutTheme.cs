namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout
{
    /// <summary>
    /// Marks the theme with name "OrderCheckout"
    /// </summary>
    public sealed class OrderCheckoutTheme
    {
        /// <summary>
        /// Must match the theme's resource name exactly; renaming either breaks the lookup.
        /// </summary>
        public const string Name = "OrderCheckout";
    }
}

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderReview
{
    /// <summary>
    /// Theme names that should be used to decorate <see cref="OrderReviewActivity"/>. 
    /// </summary>
    public sealed class OrderReviewTheme
    {
        /// <summary>
        /// A name of the order review theme used in the
        /// <see cref="WelneRo.Framework.Theme.ThemeAttribute"/> attribute.
        /// </summary>
        public const string Name = "OrderReview";
    }
}

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    /// <summary>
    /// The display mode of the Order Confirmation screen.
    /// </summary>
    public enum OrderConfirmationDisplayMode
    {
        /// <summary>
        /// Regular is the full layout and Short is the shorter one.
        /// </summary>
        Regular,
        Short
    }
}

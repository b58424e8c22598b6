namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout
{
    /// <summary>
    /// Checkout screen hosting OrderCheckoutViewModel; it reports an OrderCheckoutResult back to the
    /// screen that opened it.
    /// </summary>
    public class OrderCheckoutActivity : BindableAppCompatActivityBase<OrderCheckoutViewModel>
    {
    }
}

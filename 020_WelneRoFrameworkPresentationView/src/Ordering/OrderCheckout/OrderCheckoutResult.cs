/*
 * Carries an optional checkout error message as a navigation result, storing it in the inherited
 * Bundle under the key "ErrorMessage" rather than in a field.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout
{
    public class OrderCheckoutResult : Result
    {
        public OrderCheckoutResult(string errorMessage = null)
        {
            ErrorMessage = errorMessage;
        }

        public string ErrorMessage
        {
            get => Bundle.GetString(null, nameof(ErrorMessage));
            private set => Bundle.SetString(value, nameof(ErrorMessage));
        }
    }
}

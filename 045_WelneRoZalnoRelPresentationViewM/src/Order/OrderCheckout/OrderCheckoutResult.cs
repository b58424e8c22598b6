/*
 * Carries one value back from the order checkout screen in its Bundle: whether an order time was
 * requested.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout
{
    public class OrderCheckoutResult : Result
    {
        public bool IsOrderTimeRequested
        {
            get => Bundle.GetBool();
            set => Bundle.SetBool(value);
        }
    }
}

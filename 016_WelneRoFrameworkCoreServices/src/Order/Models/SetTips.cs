/*
 * Carries a single tip amount to set on an order.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class SetTips
    {
        public double Amount { get; set; }
    }
}

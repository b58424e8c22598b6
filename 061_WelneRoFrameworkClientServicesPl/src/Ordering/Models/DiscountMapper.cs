/*
 * Converts discounts between the framework OrderDiscount and the IDiscount shape, carrying only
 * the amount and the description.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class DiscountMapper
    {
        public static T ToPlatform<T>(this OrderDiscount discount) where T : IDiscount, new()
        {
            // Expects a non-null discount, since only the reverse direction checks for null.
            var model = new T
            {
                Amount = discount.Amount,
                Description = discount.Description
            };

            return model;
        }

        public static OrderDiscount ToDomain(this IDiscount discount)
        {
            // A null discount maps to null.
            if (discount is null)
            {
                return null;
            }

            var model = new OrderDiscount(discount.Amount, discount.Description);

            return model;
        }
    }
}

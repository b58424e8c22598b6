/*
 * Builds a framework OrderProductShort from the platform IOrderProductShort, copying name,
 * quantity and total cost.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class OrderProductShortMapper
    {
        public static OrderProductShort ToDomain(this IOrderProductShort orderProductShort)
        {
            // A null input maps to null rather than to an empty entry.
            if (orderProductShort is null)
            {
                return null;
            }
            
            var model = new OrderProductShort
            {
                Name = orderProductShort.Name,
                Quantity = orderProductShort.Quantity,
                TotalCost = orderProductShort.TotalCost
            };

            return model;
        }
    }
}

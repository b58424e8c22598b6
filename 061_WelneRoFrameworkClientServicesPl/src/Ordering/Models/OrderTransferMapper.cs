/*
 * Converts a platform cart transfer result into a framework OrderTransferResult. The converted
 * cart becomes Order, alongside the products that could not be transferred, and a null result maps
 * to null.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class OrderTransferMapper
    {
        public static OrderTransferResult ToDomain(this ICartTransferResult model)
        {
            if (model is null)
            {
                return null;
            }

            var orderTransferResult = new OrderTransferResult
            {
                Order = model.Cart?.ToFramework()
            };

            // The not-transferred list is assigned only when it has at least one entry. Otherwise
            // the property keeps the value OrderTransferResult starts with.
            if (model.ProductsNotTransferred?.Any() == true)
            {
                orderTransferResult.ProductsNotTransferred = model.ProductsNotTransferred.Select(x => x.ToDomain())
                                                                  .ToList();
            }

            return orderTransferResult;
        }
    }
}

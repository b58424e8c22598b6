using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class CartFromOrderResultMapper
    {
        public static ReorderResult? ToDomain(this ICartFromOrderResult model)
        {
            if (model is null) return null;

            var result = new ReorderResult
            {
                Order = model.Cart.ToFramework()
            };

            // ProductsNotReordered is set only when the failed list is non-null and non-empty.
            // Otherwise it keeps ReorderResult's default value.
            if (model.FailedToReorderProducts?.Any() is true)
            {
                result.ProductsNotReordered = model.FailedToReorderProducts
                    .Select(x => x.ToDomain())
                    .ToList();
            }

            return result;
        }
    }
}

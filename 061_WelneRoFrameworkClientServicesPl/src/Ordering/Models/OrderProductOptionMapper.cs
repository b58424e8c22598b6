/*
 * Copies a product option's name and quantity between the framework RecentProductOption and the
 * IOrderProductOption shape.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class OrderProductOptionMapper
    {
        public static T ToPlatform<T>(this RecentProductOption orderProductOption) where T : IOrderProductOption, new()
        {
            // A null option yields default(T), which is null for class types and a zero-valued
            // instance for structs.
            if (orderProductOption is null)
            {
                return default(T);
            }

            var model = new T
            {
                Name = orderProductOption.Name,
                Quantity = orderProductOption.Quantity
            };

            return model;
        }

        public static RecentProductOption ToFramework(this IOrderProductOption orderProductOption)
        {
            // A null platform option maps to null instead of an empty option.
            if (orderProductOption is null)
            {
                return null;
            }

            var model = new RecentProductOption
            {
                Name = orderProductOption.Name,
                Quantity = orderProductOption.Quantity
            };

            return model;
        }
    }
}

/*
 * Converts purchased products between the framework RecentProduct and the IOrderProduct shape,
 * copying name, quantity, total cost and the option list.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class OrderProductMapper
    {
        public static T ToPlatform<T>(this RecentProduct orderProduct) where T : IOrderProduct, new()
        {
            var model = new T
            {
                Name = orderProduct.Name,
                Quantity = orderProduct.Quantity,
                TotalCost = orderProduct.TotalCost,
                Options = orderProduct.Options?.ToList()
            };

            return model;
        }

        public static RecentProduct ToFramework(this IOrderProduct orderProduct)
        {
            // A null product maps to null. Options are applied through SetOptions after the object
            // is constructed.
            if (orderProduct is null)
            {
                return null;
            }

            var orderProductModel = new RecentProduct
            {
                Name = orderProduct.Name,
                Quantity = orderProduct.Quantity,
                TotalCost = orderProduct.TotalCost
            };

            orderProductModel.SetOptions(orderProduct.Options);

            return orderProductModel;
        }
    }
}

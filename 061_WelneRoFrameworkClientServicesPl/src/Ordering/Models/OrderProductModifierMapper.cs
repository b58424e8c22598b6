/*
 * Converts order product modifiers between the framework OrderProductModifier and the
 * IOrderProductModifier shape, carrying both ids, the quantity, the cost and the name.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class OrderProductModifierMapper
    {
        public static T ToPlatform<T>(this OrderProductModifier productModifier) where T : IOrderProductModifier, new()
        {
            var model = new T
            {
                OrderModifierId = productModifier.OrderModifierId,
                ModifierId = productModifier.ModifierId,
                Quantity = productModifier.Quantity,
                Cost = productModifier.Cost,
                Name = productModifier.Name
            };

            return model;
        }

        public static OrderProductModifier ToDomain(this IOrderProductModifier request)
        {
            // Modifier id, name and cost go through the constructor, and the order modifier id and
            // quantity are set afterwards. The request must be non-null because nothing here
            // checks it.
            var model = new OrderProductModifier(request.ModifierId, request.Name, request.Cost)
            {
                OrderModifierId = request.OrderModifierId,
                Quantity = request.Quantity
            };

            return model;
        }
    }
}

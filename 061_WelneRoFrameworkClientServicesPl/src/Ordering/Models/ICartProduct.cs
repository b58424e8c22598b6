/*
 * A cart line: base and total cost, a cart-level ID, product ID, name, quantity, images,
 * extensions, and order-model size, modifiers and child products. SpecialInstructions has only a
 * getter, unlike the other members.
 */
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICartProduct
    {
        double BaseCost { get; set; }
        long CartProductId { get; set; }
        IDictionary<string, string> Extensions { get; set; }
        ProductImages Images { get; set; }
        string Name { get; set; }
        string ProductId { get; set; }
        int Quantity { get; set; }
        OrderProductSize Size { get; set; }
        double TotalCost { get; set; }
        IList<OrderProductModifier> Modifiers { get; set; }
        IList<OrderProduct> ChildProducts { get; set; }
        string SpecialInstructions { get; }
    }
}

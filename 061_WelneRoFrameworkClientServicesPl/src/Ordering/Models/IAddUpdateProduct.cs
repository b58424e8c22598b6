/*
 * Add-or-update product request: ID, quantity, size, name, special instructions,
 * OrderProductModifier modifiers, and nested child products of this same type.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IAddUpdateProduct
    {
        string ProductId { get; set; }
        int Quantity { get; set; }
        string SizeId { get; set; }
        string Name { get; set; }
        IList<Core.Services.Order.Models.OrderProductModifier> Modifiers { get; set; }
        IList<IAddUpdateProduct> ChildProducts { get; set; }
        string SpecialInstructions { get; set; }
    }
}

/*
 * Turns an UpdateProductRequest, including its nested child products, into an
 * AddUpdateProductRequest that carries the same field values.
 */
using System.Linq;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    public static class AddUpdateProductRequestMapper
    {
        public static AddUpdateProductRequest ToAddUpdateProductRequest(this UpdateProductRequest request)
        {
            // Each child is mapped by this same method; the lazy Select runs when the constructor
            // copies it into its list.
            var childProducts = request.ChildProducts.Select(x => x.ToAddUpdateProductRequest());
            return new AddUpdateProductRequest(
                    request.OrderId, request.ProductId, request.SizeId, 
                    request.Quantity, request.SpecialInstructions, request.Name, 
                    request.Customizations, childProducts
                );
        }
    }
}

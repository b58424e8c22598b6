/*
 * A configured product for nutrition lookups: product and size IDs, chosen modifier IDs, and
 * nested child products.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation
{
    public interface ICustomizedProduct
    {
        string ProductId { get; set; }
        string SizeId { get; set; }
        IList<ICustomizedProductModifier> Modifiers { get; set; }
        IList<ICustomizedProduct> ChildProducts { get; set; }
    }
}

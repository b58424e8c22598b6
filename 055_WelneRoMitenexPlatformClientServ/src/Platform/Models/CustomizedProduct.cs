using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Product selection sent for a nutrition lookup. Combos are nested as child products.
    /// </summary>
    public class CustomizedProduct : ICustomizedProduct
    {
        string ICustomizedProduct.ProductId { get => ProductId; set => ProductId = value; }
        string ICustomizedProduct.SizeId { get => SizeId; set => SizeId = value; }
        /// <summary>
        /// A null list stays null, and null entries stay null while the others are mapped.
        /// </summary>
        IList<ICustomizedProductModifier> ICustomizedProduct.Modifiers { get => Modifiers?.ToList<ICustomizedProductModifier>(); set => Modifiers = value?.Select(x => x != null ? Framework.Client.Services.Platform.Menu.NutritioinInformation.CustomizedProductModifierMapper.ToPlatform<CustomizedProductModifier>(x) : null).ToList(); }
        /// <summary>
        /// Child products map recursively into CustomizedProduct, keeping null entries as nulls.
        /// </summary>
        IList<ICustomizedProduct> ICustomizedProduct.ChildProducts { get => ChildProducts?.ToList<ICustomizedProduct>(); set => ChildProducts = value?.Select(x => x != null ? Framework.Client.Services.Platform.Menu.NutritioinInformation.CustomizedProductMapper.ToPlatform<CustomizedProduct>(x) : null).ToList(); }
        /// <summary>
        /// Initializes a new instance of the CustomizedProduct class.
        /// </summary>
        public CustomizedProduct() { }

        /// <summary>
        /// Initializes a new instance of the CustomizedProduct class.
        /// </summary>
        public CustomizedProduct(string productId = default(string), string sizeId = default(string), IList<CustomizedProductModifier> modifiers = default(IList<CustomizedProductModifier>), IList<CustomizedProduct> childProducts = default(IList<CustomizedProduct>))
        {
            ProductId = productId;
            // A null SizeId asks for the default size.
            SizeId = sizeId;
            Modifiers = modifiers;
            ChildProducts = childProducts;
        }

        /// <summary>
        /// Gets or sets the productId to calculate nutrition information for
        /// </summary>
        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        /// <summary>
        /// Gets or sets (optional) the sizeId of the product, if not specified
        /// (or null) it will assume "default size"
        /// </summary>
        [JsonProperty(PropertyName = "sizeId")]
        public string SizeId { get; set; }

        /// <summary>
        /// Gets or sets (optional) the modifiers that are added to this product.
        /// That are published as "Include" type modifiers.
        /// </summary>
        [JsonProperty(PropertyName = "modifiers")]
        public IList<CustomizedProductModifier> Modifiers { get; set; }

        /// <summary>
        /// Gets or sets (optional) the child products of this product.
        /// Typically used for Combo type products.
        /// </summary>
        [JsonProperty(PropertyName = "childProducts")]
        public IList<CustomizedProduct> ChildProducts { get; set; }
    }
}

/*
 * Holds one cart line in the form the platform's JSON uses: identifiers, name, instructions,
 * quantity, costs, size, modifiers, nested child products and a string dictionary of extensions.
 * Explicit ICartProduct members convert between these platform types and framework models. Images
 * and Size are converted each way by mappers. The modifier and child product lists are rebuilt
 * item by item, with null kept as null in both directions. Child products are themselves
 * CartProducts, so a line can hold further lines.
 */
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models {

    using System.Linq;
    using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
    using Newtonsoft.Json;

    public class CartProduct : ICartProduct
    {

        /// Interface members
        WelneRo.Framework.Core.Services.Order.Models.ProductImages ICartProduct.Images
        {
            // Each read builds framework images from the stored Images with ProductImagesMapper;
            // writes store the platform Images that the mapper returns.
            get => ProductImagesMapper.ToFramework(Images);
            set => Images = ProductImagesMapper.ToPlatform<Images>(value);
        }

        /// Interface members
        WelneRo.Framework.Core.Services.Order.Models.OrderProductSize ICartProduct.Size
        {
            // Reads use ProductSizeMapper but writes use CartProductSizeMapper, so the two
            // directions go through different mappers.
            get => ProductSizeMapper.ToDomain(Size);
            set => Size = CartProductSizeMapper.ToPlatform<CartProductSize>(value);
        }
        
        /// Interface members
        System.Collections.Generic.IList<WelneRo.Framework.Core.Services.Order.Models.OrderProductModifier> ICartProduct.Modifiers
        {
            // A null Modifiers reads as null, matching the setter and the constructor, which
            // accept null.
            get => Modifiers?.Select(modifier => CartProductModifierMapper.ToDomain(modifier)).ToList();
            set
            {
                // Each framework modifier is mapped into a new platform list in the same order, so
                // the caller's list is not stored.
                if (value != null) {
                    var modifiers = new System.Collections.Generic.List<CartProductModifier>();
                    value.ToList().ForEach(modifier => modifiers.Add(CartProductModifierMapper.ToPlatform<CartProductModifier>(modifier)));
                    Modifiers = modifiers;
                }
                else {
                    Modifiers = null;
                }
            }
        }

        /// <summary>
        /// Reads and writes both use ProductMapper, the same pair Cart uses for its top-level
        /// Products.
        /// </summary>
        System.Collections.Generic.IList<WelneRo.Framework.Core.Services.Order.Models.OrderProduct> ICartProduct.ChildProducts
        {
            // Child products are converted with the same mapper as top-level products; a null
            // ChildProducts reads as null.
            get => ChildProducts?.Select(product => ProductMapper.ToDomain(product)).ToList();
            set
            {
                if (value != null)
                {
                    var childProducts = new System.Collections.Generic.List<CartProduct>();
                    value.ToList().ForEach(cartProduct => childProducts.Add(ProductMapper.ToPlatform<CartProduct>(cartProduct)));
                    ChildProducts = childProducts;
                }
                else {
                    ChildProducts = null;
                }
            }
        }

        public CartProduct()
        {
        }

        /// <summary>
        /// Every parameter is optional, so calling this with no arguments gives the same nulls and
        /// zeros as the parameterless constructor. Lists and the extensions dictionary are stored
        /// by reference.
        /// </summary>
        public CartProduct(string productId = null, long cartProductId = 0L, string name = null, string specialInstructions = null, Images images = null, int quantity = 0, double baseCost = 0d, double totalCost = 0d, CartProductSize size = null, System.Collections.Generic.IList<CartProductModifier> modifiers = null, System.Collections.Generic.IList<CartProduct> childProducts = null, System.Collections.Generic.IDictionary<string, string> extensions = null)
        {
            ProductId = productId;
            CartProductId = cartProductId;
            Name = name;
            SpecialInstructions = specialInstructions;
            Images = images;
            Quantity = quantity;
            BaseCost = baseCost;
            TotalCost = totalCost;
            Size = size;
            Modifiers = modifiers;
            ChildProducts = childProducts;
            Extensions = extensions;
        }

        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        /// <summary>
        /// Defaults to 0 when the JSON omits it, since a long cannot be null.
        /// </summary>
        [JsonProperty(PropertyName = "cartProductId")]
        public long CartProductId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }

        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }

        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        [JsonProperty(PropertyName = "baseCost")]
        public double BaseCost { get; set; }

        [JsonProperty(PropertyName = "totalCost")]
        public double TotalCost { get; set; }

        [JsonProperty(PropertyName = "size")]
        public CartProductSize Size { get; set; }

        [JsonProperty(PropertyName = "modifiers")]
        public System.Collections.Generic.IList<CartProductModifier> Modifiers { get; set; }

        [JsonProperty(PropertyName = "childProducts")]
        public System.Collections.Generic.IList<CartProduct> ChildProducts { get; set; }

        /// <summary>
        /// Free-form string pairs with no conversion in this class; this may be null.
        /// </summary>
        [JsonProperty(PropertyName = "extensions")]
        public System.Collections.Generic.IDictionary<string, string> Extensions { get; set; }
    }
}

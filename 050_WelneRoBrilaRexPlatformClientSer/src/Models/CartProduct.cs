using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Custom CartProduct model generated to support SpecialInstructions stamp
    /// </summary>
    public class CartProduct : ICartProduct
    {
        /// <summary>
        /// The CartProduct images
        /// </summary>
        ProductImages ICartProduct.Images
        {
            // The getter builds a framework copy on each read, so changes made to the returned
            // object are not written back to Images.
            get { return ProductImagesMapper.ToFramework(Images);  }
            set
            {
                // Converts the framework images into the platform Images type, which is the one
                // serialized as "images".
                Images = ProductImagesMapper.ToPlatform<Images>(value);
            }
        }

        /// <summary>
        /// The CartProduct size
        /// </summary>
        OrderProductSize ICartProduct.Size
        {
            // The size getter uses ProductSizeMapper while the setter uses CartProductSizeMapper,
            // so a value read back is not assumed to be the same object that was set.
            get { return ProductSizeMapper.ToDomain(Size); }
            set
            {
                // Stores the converted platform size so the JSON "size" field carries it.
                Size = CartProductSizeMapper.ToPlatform<CartProductSize>(value);
            }
        }

        /// <summary>
        /// The CartProduct modifier list
        /// </summary>
        IList<OrderProductModifier> ICartProduct.Modifiers
        {
            // A new list is built on every read; adding to or removing from it leaves Modifiers
            // unchanged. A null Modifiers reads as null.
            get
            {
                return Modifiers == null ? null : new List<OrderProductModifier>(
                    Modifiers.Select(modifier => CartProductModifierMapper.ToDomain(modifier)));
            }
            set
            {
                // A null framework list clears Modifiers rather than leaving an empty list, so the
                // property stays null when serialized.
                if (value == null)
                {
                    Modifiers = null;
                }
                else
                {
                    // Each framework modifier is mapped one by one into the platform type, keeping
                    // the input order and any duplicates.
                    var modifiers = new List<CartProductModifier>();
                    value.ToList().ForEach(modifier => modifiers.Add(CartProductModifierMapper.ToPlatform<CartProductModifier>(modifier)));
                    Modifiers = modifiers;
                }
            }
        }

        /// <summary>
        /// Special Instructions
        /// </summary>
        [JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }
        
        /// <summary>
        /// The CartProduct child product list
        /// </summary>
        IList<WelneRo.Framework.Core.Services.Order.Models.OrderProduct> ICartProduct.ChildProducts
        {
            // Like Modifiers, this read builds a fresh list each time and reads as null when
            // ChildProducts is null.
            get
            {
                return ChildProducts == null ? null : new List<WelneRo.Framework.Core.Services.Order.Models.OrderProduct>(
                    ChildProducts.Select(product => ProductMapper.ToDomain(product)));
            }
            set
            {
                // A null input is kept as null so that "childProducts" stays absent from the
                // payload instead of appearing as an empty array.
                if (value == null)
                {
                    ChildProducts = null;
                }
                else
                {
                    // Child products are mapped recursively into CartProduct, so nested children
                    // follow the same rules as the parent.
                    var childProducts = new List<CartProduct>();
                    value.ToList().ForEach(cartProduct => childProducts.Add(ProductMapper.ToPlatform<CartProduct>(cartProduct)));
                    ChildProducts = childProducts;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartProduct" /> class.
        /// </summary>
        public CartProduct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartProduct" /> class.
        /// </summary>
        public CartProduct(double baseCost = 0.0, long cartProductId = 0, IDictionary<string, string> extensions = null, Images images = null, string name = null, string productId = null, int quantity = 0, CartProductSize size = null, double totalCost = 0.0, IList<CartProductModifier> modifiers = null, IList<CartProduct> childProducts = null)
        {
            // SpecialInstructions is not set by this constructor, so it keeps its default value.
            BaseCost = baseCost;
            CartProductId = cartProductId;
            Extensions = extensions;
            Images = images;
            Name = name;
            ProductId = productId;
            Quantity = quantity;
            Size = size;
            TotalCost = totalCost;
            Modifiers = modifiers;
            ChildProducts = childProducts;
        }

        /// <summary>
        /// The base cost of the product.
        /// </summary>
        [JsonProperty(PropertyName = "baseCost")]
        public double BaseCost { get; set; }

        /// <summary>
        /// The product's identifier within the cart.
        /// </summary>
        [JsonProperty(PropertyName = "cartProductId")]
        public long CartProductId { get; set; }

        /// <summary>
        /// The extensions defined on the product.
        /// </summary>
        [JsonProperty(PropertyName = "extensions")]
        public IDictionary<string, string> Extensions { get; set; }

        /// <summary>
        /// The product images.
        /// </summary>
        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }

        /// <summary>
        /// The product name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// The product identifier.
        /// </summary>
        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        /// <summary>
        /// The quantity of the product.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// The product size.
        /// </summary>
        [JsonProperty(PropertyName = "size")]
        public CartProductSize Size { get; set; }

        /// <summary>
        /// The total cost of the product.
        /// </summary>
        [JsonProperty(PropertyName = "totalCost")]
        public double TotalCost { get; set; }

        /// <summary>
        /// The product modifiers.
        /// </summary>
        [JsonProperty(PropertyName = "modifiers")]
        public IList<CartProductModifier> Modifiers { get; set; }

        /// <summary>
        /// The child products.
        /// </summary>
        [JsonProperty(PropertyName = "childProducts")]
        public IList<CartProduct> ChildProducts { get; set; }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Defines Update Order Item Request Model
    /// </summary>
    public class AddUpdateProduct : IAddUpdateProduct
    {
        /// <summary>
        /// The getter casts each child to the interface, and the setter converts each incoming
        /// child to the platform type, so nested bundles serialize as AddUpdateProduct. A null list
        /// stays null both ways.
        /// </summary>
        IList<IAddUpdateProduct> IAddUpdateProduct.ChildProducts
        {
            get => ChildProducts?.Cast<IAddUpdateProduct>().ToList();
            set => ChildProducts = value?.Select(x => x.ToPlatform<AddUpdateProduct>()).ToList();
        }

        IList<OrderProductModifier> IAddUpdateProduct.Modifiers
        {
            // Builds a fresh list on each read, so adding to the returned list does not change
            // Modifiers. A null Modifiers list is returned as null.
            get => Modifiers == null ? null : new List<OrderProductModifier>(Modifiers.Select(modifier => modifier.ToDomain()));

            set
            {
                // A null assignment is kept as null rather than becoming an empty list, so the
                // modifiers field stays unset instead of being sent as an empty collection.
                if (value == null)
                {
                    Modifiers = null;
                    return;
                }

                var modifiers = new List<CartProductModifier>();

                // Each modifier is converted to the platform ProductModifier so the list matches
                // the declared element type used for JSON.
                value.ToList().ForEach(modifier => modifiers.Add(modifier.ToPlatform<CartProductModifier>()));

                Modifiers = modifiers;
            }
        }

        /// <summary>
        /// Initializes a new instance of the AddUpdateProduct class.
        /// </summary>
        public AddUpdateProduct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddUpdateProduct class.
        /// </summary>
        public AddUpdateProduct(string productId, int quantity = default(int), string sizeId = default(string), string name = default(string), string specialInstructions = default(string), System.Collections.Generic.IList<CartProductModifier> modifiers = default(System.Collections.Generic.IList<CartProductModifier>), IList<AddUpdateProduct> childProducts = default(System.Collections.Generic.IList<AddUpdateProduct>))
        {
            // Quantity defaults to 0 when omitted, which fails Validate's minimum of 1, so callers
            // must pass a quantity for the object to validate.
            ProductId = productId;
            Quantity = quantity;
            SizeId = sizeId;
            Name = name;
            SpecialInstructions = specialInstructions;
            Modifiers = modifiers;
            ChildProducts = childProducts;
        }


        /// <summary>
        /// Gets or sets product unique identifier
        /// </summary>
        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        /// <summary>
        /// Gets or sets product quantity if other than 1
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// Gets or sets product size unique identifier
        /// </summary>
        [JsonProperty(PropertyName = "sizeId")]
        public string SizeId { get; set; }

        /// <summary>
        /// Gets or sets product name if different from parent menu item name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets product available special instructions for customers to
        /// communicate with store or kitchen for any special consideration
        /// requirements
        /// </summary>
        [JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }

        /// <summary>
        /// Gets or sets product modifier collection
        /// </summary>
        [JsonProperty(PropertyName = "modifiers")]
        public IList<CartProductModifier> Modifiers { get; set; }

        /// <summary>
        /// Gets or sets product child order product representation of
        /// collections and bundles
        /// </summary>
        [JsonProperty(PropertyName = "childProducts")]
        public IList<AddUpdateProduct> ChildProducts { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (ProductId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ProductId");
            }
            // An int can never exceed int.MaxValue, so this branch never fires. Only the lower
            // bound below can reject a value.
            if (this.Quantity > int.MaxValue)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Quantity", int.MaxValue);
            }
            // Quantity must be at least 1; for example, 0 or -2 throws an InclusiveMinimum error
            // naming Quantity.
            if (this.Quantity < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Quantity", 1);
            }
            // Child products are validated recursively at any depth. Null entries inside the list
            // are skipped rather than rejected.
            if (ChildProducts != null)
            {
                foreach (var element in ChildProducts)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}

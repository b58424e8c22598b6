namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime;

    /// <summary>
    /// Add instructions to an order during checkout
    /// </summary>
    public class AddSpecialInstruction
    {
        /// <summary>
        /// Initializes a new instance of the AddSpecialInstruction class.
        /// </summary>
        public AddSpecialInstruction()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddSpecialInstruction class.
        /// </summary>
        /// <param name="specialInstructions">Custom message associated with the
        /// cart</param>
        public AddSpecialInstruction(string specialInstructions)
        {
            SpecialInstructions = specialInstructions;
        }

        /// <summary>
        /// Custom message associated with the cart
        /// </summary>
        [JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }
    }

    /// <summary>
    /// Add Update Products to/in cart
    /// </summary>
    public class AddUpdateProduct
    {
        /// <summary>
        /// Initializes a new instance of the AddUpdateProduct class.
        /// </summary>
        public AddUpdateProduct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddUpdateProduct class.
        /// </summary>
        /// <param name="productId">Generated ID for a product</param>
        /// <param name="size">Size portion code for the selected product that
        /// adds to the final price</param>
        /// <param name="customizations">List of customizations avazilable for the
        /// product. Customizations are paid substitution &amp; no charge
        /// removals</param>
        /// <param name="additions">List of add ons available to the product.
        /// Add ons are premium charge ingredients</param>
        /// <param name="quantity">Number of units of the product ordered by the
        /// user. Defaults to 1 if not specified</param>
        /// <param name="specialInstructions">Custom message associated with the
        /// cart</param>
        public AddUpdateProduct(long productId, string size = default(string), IList<OptionBase> customizations = default(IList<OptionBase>), IList<OptionBase> additions = default(IList<OptionBase>), int quantity = default(int), string specialInstructions = default(string))
        {
            // Parameters are assigned in an order different from their declaration; each goes to
            // its own property, so the order has no effect.
            Size = size;
            Customizations = customizations;
            Additions = additions;
            ProductId = productId;
            // quantity defaults to 0, and 0 is sent because int is never omitted. The documented
            // default of 1 applies only if the server treats 0 as unspecified.
            Quantity = quantity;
            SpecialInstructions = specialInstructions;
        }

        /// <summary>
        /// Size portion code for the selected product that adds to the final
        /// price
        /// </summary>
        [JsonProperty(PropertyName = "size")]
        public string Size { get; set; }

        /// <summary>
        /// List of customizations avazilable for the product. Customizations are
        /// paid substitution &amp; no charge removals
        /// </summary>
        [JsonProperty(PropertyName = "customizations")]
        public IList<OptionBase> Customizations { get; set; }

        /// <summary>
        /// List of add ons available to the product. Add ons are premium charge
        /// ingredients
        /// </summary>
        [JsonProperty(PropertyName = "additions")]
        public IList<OptionBase> Additions { get; set; }

        /// <summary>
        /// Generated ID for a product
        /// </summary>
        [JsonProperty(PropertyName = "productId")]
        public long ProductId { get; set; }

        /// <summary>
        /// Number of units of the product ordered by the user. Defaults to 1 if
        /// not specified
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// Custom message associated with the cart
        /// </summary>
        [JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }

        /// <summary>
        /// internn use.
        /// </summary>
        [JsonIgnore]
        public bool IsUpsell { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Null lists are skipped, so leaving customizations or additions unset passes
            // validation.
            if (this.Customizations != null)
            {
                foreach (var element in this.Customizations)
                {
                    // Null entries are skipped rather than rejected; only non-null options run
                    // their own Validate.
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // Additions are checked the same way as customizations; the first failure throws
            // ValidationException and stops the loop.
            if (this.Additions != null)
            {
                foreach (var element1 in this.Additions)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Class that represents the (upsell product + quantity)
    /// </summary>
    public class AddUpsellItem
    {
        /// <summary>
        /// Initializes a new instance of the AddUpsellItem class.
        /// </summary>
        public AddUpsellItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddUpsellItem class.
        /// </summary>
        public AddUpsellItem(long productId, int quantity)
        {
            // There is no range check here; a quantity of 0 or less goes to the server unchanged.
            ProductId = productId;
            Quantity = quantity;
        }

        /// <summary>
        /// Catalog product id for the upsell product
        /// </summary>
        [JsonProperty(PropertyName = "productId")]
        public long ProductId { get; set; }

        /// <summary>
        /// Quantity for the upsell product
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }
    }
}

/*
 * Describes an order line item for JSON exchange: a product id, size, customization and addition
 * options, quantity, costs and instructions, each mapped to a camelCase JSON name. Validate walks
 * the two option lists and asks each element to check itself.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    public class Product
    {
        /// <summary>
        /// Initializes a new instance of the Product class.
        /// </summary>
        public Product()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Product class.
        /// </summary>
        public Product(long productId, long id = default(long), double baseCost = default(double), double totalCost = default(double), SizeOption size = default(SizeOption), IList<Option> customizations = default(IList<Option>), IList<Option> additions = default(IList<Option>), int quantity = default(int), string specialInstructions = default(string))
        {
            // productId is the only required parameter. Every other member takes its type default,
            // so Id is 0 and both option lists are null unless they are passed.
            Id = id;
            BaseCost = baseCost;
            TotalCost = totalCost;
            Size = size;
            Customizations = customizations;
            Additions = additions;
            ProductId = productId;
            Quantity = quantity;
            SpecialInstructions = specialInstructions;
        }

        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "baseCost")]
        public double BaseCost { get; set; }

        [JsonProperty(PropertyName = "totalCost")]
        public double TotalCost { get; set; }

        [JsonProperty(PropertyName = "size")]
        public SizeOption Size { get; set; }

        [JsonProperty(PropertyName = "customizations")]
        public IList<Option> Customizations { get; set; }

        [JsonProperty(PropertyName = "additions")]
        public IList<Option> Additions { get; set; }

        [JsonProperty(PropertyName = "productId")]
        public long ProductId { get; set; }

        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        [JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }
        
        /// <summary>
        /// Kept off the wire: Json.NET neither writes nor reads this flag, so it holds client-side
        /// state only and is false after deserialization.
        /// </summary>
        [JsonIgnore]
        public bool IsUpsell { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        public virtual void Validate()
        {
            // A null list is skipped rather than treated as an error, so a product with no
            // customizations passes.
            if (Customizations != null)
            {
                foreach (var element in Customizations)
                {
                    // Null entries inside the list are skipped too. Only non-null Option objects
                    // run their own Validate, and anything that call throws propagates out of this
                    // method.
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (Additions != null)
            {
                foreach (var element1 in Additions)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
        }
    }
}

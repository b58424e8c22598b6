namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a product.
    /// </summary>
    public class OrderProduct
    {
        /// <summary>
        /// Initializes a new instance of the OrderProduct class.
        /// </summary>
        public OrderProduct()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the OrderProduct class.
        /// </summary>
        public OrderProduct(IList<OrderProductOption> options = default(IList<OrderProductOption>), string name = default(string), int quantity = default(int), double totalCost = default(double))
        {
            // The options list is stored by reference and may be null.
            Options = options;
            Name = name;
            // The quantity is not checked. TotalCost already includes all of the options.
            Quantity = quantity;
            TotalCost = totalCost;
        }
    
        /// <summary>
        /// Gets or sets product options.
        /// </summary>
        [JsonProperty(PropertyName = "options")]
        public IList<OrderProductOption> Options { get; set; }
    
        /// <summary>
        /// Gets or sets the product name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    
        /// <summary>
        /// Gets or sets the product quantity.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }
    
        /// <summary>
        /// Gets or sets summary cost of product with all availabe options.
        /// </summary>
        [JsonProperty(PropertyName = "totalCost")]
        public double TotalCost { get; set; }
    }
}

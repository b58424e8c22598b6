namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents an option.
    /// </summary>
    public class OrderProductOption
    {
        /// <summary>
        /// Initializes a new instance of the OrderProductOption class.
        /// </summary>
        public OrderProductOption()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the OrderProductOption class.
        /// </summary>
        public OrderProductOption(string name = default(string), int? quantity = default(int?))
        {
            Name = name;
            // Null means a quantity of 1, because the service omits the value in that case. Read a
            // missing value as 1, not 0.
            Quantity = quantity;
        }
    
        /// <summary>
        /// Gets or sets the product option name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    
        /// <summary>
        /// Gets or sets the product option quantity. The value is omitted if the
        /// quantity is 1.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int? Quantity { get; set; }
    
    }
}

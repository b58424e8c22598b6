namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a discount. In the most popular cases it is a coupon or
    /// rewards.
    /// </summary>
    public class Discount
    {
        /// <summary>
        /// Initializes a new instance of the Discount class.
        /// </summary>
        public Discount()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the Discount class.
        /// </summary>
        public Discount(double amount = default(double), string description = default(string))
        {
            // No sign or range check is made. The amount is stored exactly as given.
            Amount = amount;
            Description = description;
        }
    
        /// <summary>
        /// Gets or sets the discount amount.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }
    
        /// <summary>
        /// Gets or sets the optional description of the discount.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    
    }
}

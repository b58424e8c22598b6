namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a fee.
    /// </summary>
    public class Fee
    {
        /// <summary>
        /// Initializes a new instance of the Fee class.
        /// </summary>
        public Fee()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the Fee class.
        /// </summary>
        public Fee(double amount = default(double), string description = default(string), string note = default(string))
        {
            // Amount has no sign or range check. Fees are summed into Cart.TotalFees by the
            // service, not here.
            Amount = amount;
            Description = description;
            Note = note;
        }
    
        /// <summary>
        /// Gets or sets the fee amount.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }
    
        /// <summary>
        /// Gets or sets the optional description of the fee.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    
        /// <summary>
        /// Gets or sets the note of the fee.
        /// </summary>
        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }
    
    }
}

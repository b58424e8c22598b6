namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// Cart recalculation result.
    /// </summary>
    public class CartValidationResult
    {
        /// <summary>
        /// Initializes a new instance of the CartValidationResult class.
        /// </summary>
        public CartValidationResult()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CartValidationResult class.
        /// </summary>
        public CartValidationResult(string cartId = default(string), IList<TaxValue> taxes = default(IList<TaxValue>), double tax = default(double), double customerHandoffCharge = default(double), double subtotal = default(double), double total = default(double), DateTime? readyTime = default(DateTime?))
        {
            // All amounts are plain doubles with no range or consistency checks between Tax,
            // Taxes, Subtotal and Total.
            CartId = cartId;
            Taxes = taxes;
            Tax = tax;
            CustomerHandoffCharge = customerHandoffCharge;
            Subtotal = subtotal;
            Total = total;
            // The only time in these models that is typed as DateTime?. The RFC3339 text is parsed
            // when deserializing, and null means no time was returned.
            ReadyTime = readyTime;
        }
    
        /// <summary>
        /// Gets or sets the cart identifier.
        /// </summary>
        [JsonProperty(PropertyName = "cartId")]
        public string CartId { get; set; }
    
        /// <summary>
        /// Per-tax breakdown. Tax holds the summed amount.
        /// </summary>
        [JsonProperty(PropertyName = "taxes")]
        public IList<TaxValue> Taxes { get; set; }
    
        /// <summary>
        /// Gets or sets total monetary amount collected from taxes.
        /// </summary>
        [JsonProperty(PropertyName = "tax")]
        public double Tax { get; set; }
    
        /// <summary>
        /// Gets or sets the customer pay handoff charge.
        /// </summary>
        [JsonProperty(PropertyName = "customerHandoffCharge")]
        public double CustomerHandoffCharge { get; set; }
    
        /// <summary>
        /// Gets or sets order subtotal.
        /// </summary>
        [JsonProperty(PropertyName = "subtotal")]
        public double Subtotal { get; set; }
    
        /// <summary>
        /// Gets or sets the total amount, which includes taxes like product tax,
        /// fees, gratuities, and other charges.
        /// </summary>
        [JsonProperty(PropertyName = "total")]
        public double Total { get; set; }
    
        /// <summary>
        /// Gets or sets date and time of order pick up, according to RFC3339.
        /// Ex. 2016-07-11T16:36:44-07:00. This time is the earlieset if the
        /// cart's time mode is asap and and the exact time if the mode is
        /// scheduled.
        /// </summary>
        [JsonProperty(PropertyName = "readyTime")]
        public DateTime? ReadyTime { get; set; }
    }
}

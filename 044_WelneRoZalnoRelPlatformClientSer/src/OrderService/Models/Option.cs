namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;
    using Microsoft.Rest;

    /// <summary>
    /// Represents a product option. Only root product option should be
    /// included in product options. All sub product relations should be
    /// resolved internally by providing its course.
    /// </summary>
    public class Option
    {
        /// <summary>
        /// Initializes a new instance of the Option class.
        /// </summary>
        public Option()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the Option class.
        /// </summary>
        public Option(string optionId, long id = default(long), double cost = default(double), int quantity = default(int))
        {
            // Id and Cost are filled in by the service. Only OptionId and Quantity are checked by
            // Validate.
            Id = id;
            Cost = cost;
            OptionId = optionId;
            Quantity = quantity;
        }
    
        /// <summary>
        /// Gets or sets the Command Center assigned unique identifier for the
        /// product option.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }
    
        /// <summary>
        /// Gets or sets this option cost.
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double Cost { get; set; }
    
        /// <summary>
        /// Gets or sets retail modifier ID.
        /// </summary>
        [JsonProperty(PropertyName = "optionId")]
        public string OptionId { get; set; }
    
        /// <summary>
        /// Gets or sets desired quantity of an option.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }
    
        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Runs before the quantity checks, so a missing OptionId is reported even when the
            // quantity is also out of range.
            if (OptionId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "OptionId");
            }
            if (Quantity > int.MaxValue)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Quantity", int.MaxValue);
            }
            // Zero and negative values fail. The constructor defaults Quantity to 0, so it must be
            // set before Validate is called.
            if (Quantity < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Quantity", 1);
            }
        }
    }
}

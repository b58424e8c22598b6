namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;
    using Microsoft.Rest;

    /// <summary>
    /// Represents a product option. Only root product option should be
    /// included in product options. All sub product relations should be
    /// resolved internally by providing its course.
    /// </summary>
    public class OptionBase
    {
        /// <summary>
        /// Initializes a new instance of the OptionBase class.
        /// </summary>
        public OptionBase()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the OptionBase class.
        /// </summary>
        public OptionBase(string optionId, int quantity = default(int))
        {
            // Same rules as Option, without the server-assigned Id and Cost. Quantity defaults to
            // 0 and fails validation until it is set.
            OptionId = optionId;
            Quantity = quantity;
        }
    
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
            // Checked first. A null OptionId throws CannotBeNull before Quantity is looked at; an
            // empty string passes.
            if (OptionId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "OptionId");
            }
            if (Quantity > int.MaxValue)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Quantity", int.MaxValue);
            }
            // The minimum is 1, so a quantity of 0 or less throws InclusiveMinimum.
            if (Quantity < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Quantity", 1);
            }
        }
    }
}

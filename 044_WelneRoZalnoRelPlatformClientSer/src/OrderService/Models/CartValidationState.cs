namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Cart recalculation result.
    /// </summary>
    public class CartValidationState
    {
        /// <summary>
        /// Initializes a new instance of the CartValidationState class.
        /// </summary>
        public CartValidationState()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CartValidationState class.
        /// </summary>
        public CartValidationState(bool isValid = default(bool), IList<ValidationMessage> validationMessages = default(IList<ValidationMessage>))
        {
            // IsValid defaults to false, so a state built with no arguments reads as invalid.
            IsValid = isValid;
            ValidationMessages = validationMessages;
        }
    
        [JsonProperty(PropertyName = "isValid")]
        public bool IsValid { get; set; }
    
        /// <summary>
        /// Explains why the cart is invalid. It may be null or empty even when IsValid is false.
        /// </summary>
        [JsonProperty(PropertyName = "validationMessages")]
        public IList<ValidationMessage> ValidationMessages { get; set; }
    
    }
}

using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using System.Linq;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Tells whether the cart is valid, with messages to show the user.
    /// </summary>
    public class CartValidationState : ICartValidationState
    {
        System.Collections.Generic.IReadOnlyList<IValidationMessage> ICartValidationState.ValidationMessages
        {
            // Each read builds a new list. ToList throws when ValidationMessages is null, so the
            // property should be set before it is read through the interface.
            get => ValidationMessages.ToList();
        }

        /// <summary>
        /// Initializes a new instance of the CartValidationState class.
        /// </summary>
        public CartValidationState() { }

        /// <summary>
        /// Initializes a new instance of the CartValidationState class.
        /// </summary>
        public CartValidationState(bool isValid = default(bool), System.Collections.Generic.IList<ValidationMessage> validationMessages = default(System.Collections.Generic.IList<ValidationMessage>))
        {
            IsValid = isValid;
            ValidationMessages = validationMessages;
        }

        /// <summary>
        /// Gets or sets whether or not the cart contains valid products
        /// </summary>
        [JsonProperty(PropertyName = "isValid")]
        public bool IsValid { get; set; }

        /// <summary>
        /// Gets or sets messages to be displayed to the user
        /// if this location and/or cart wouldn't be valid.
        /// </summary>
        [JsonProperty(PropertyName = "validationMessages")]
        public System.Collections.Generic.IList<ValidationMessage> ValidationMessages { get; set; }
    }
}

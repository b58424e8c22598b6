using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A Cart's current state of validation.
    /// </summary>
    public class CartValidationState : ICartValidationState
    {
        /// <summary>
        /// ToList snapshots the messages for read-only use and throws when ValidationMessages is
        /// null.
        /// </summary>
        IReadOnlyList<IValidationMessage> ICartValidationState.ValidationMessages => ValidationMessages.ToList();

        /// <summary>
        /// Initializes a new instance of the <see cref="CartValidationState" /> class.
        /// </summary>
        public CartValidationState()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartValidationState" /> class.
        /// </summary>
        public CartValidationState(bool isValid = false, IList<ValidationMessage> validationMessages = null)
        {
            // IsValid and ValidationMessages are set independently, so the code does not enforce
            // that a valid cart has no messages.
            IsValid = isValid;
            ValidationMessages = validationMessages;
        }

        /// <summary>
        /// Whether the cart is valid.
        /// </summary>
        [JsonProperty(PropertyName = "isValid")]
        public bool IsValid { get; set; }

        /// <summary>
        /// The validation messages.
        /// </summary>
        [JsonProperty(PropertyName = "validationMessages")]
        public IList<ValidationMessage> ValidationMessages { get; set; }
    }
}

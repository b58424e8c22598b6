using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Resources;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.Order.Models
{
   /// <summary>
   /// Opt-in serialization so the private message list is still written and read.
   /// </summary>
   [JsonObject(MemberSerialization.OptIn)]
   public class CartValidationState
   {
      /// <summary>
      /// Validation code whose message text holds the minimum delivery subtotal as a number.
      /// </summary>
      private const string MinSubtotalForDeliveryCode = "400.13";

      public CartValidationState(
         bool isValid, 
         IEnumerable<ValidationMessage> validationMessages)
      {
         if (validationMessages == null)
         {
            throw new System.ArgumentNullException(nameof(validationMessages));
         }

         IsValid = isValid;
         // Copies the messages, so later changes to the source are not seen.
         ValidationMessages = validationMessages.ToList();
      }

      [JsonProperty] public bool IsValid { get; }

      [JsonProperty] private IReadOnlyList<ValidationMessage> ValidationMessages { get; }

      public bool TryGetMinSubtotalForDeliveryValidationMessage(out string message)
      {
         // The message text must parse as a double under the current culture, or double.Parse
         // throws.
         var validationMessage = ValidationMessages.FirstOrDefault(validationMessage => validationMessage.Code == MinSubtotalForDeliveryCode);
         message = validationMessage != null
            ? string.Format(Strings.Cart_MinSubtotalForDeliveryFormat, PriceFormatter.FormatPrice(double.Parse(validationMessage.Message)))
            : string.Empty;

         // True only when a formatted message was produced.
         return !string.IsNullOrEmpty(message);
      }
   }
}

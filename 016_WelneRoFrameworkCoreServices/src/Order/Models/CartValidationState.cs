/*
 * Holds a validity flag and a list of validation messages, and can turn one particular message
 * into display text. Opt-in JSON serialization writes only members marked JsonProperty, so both
 * the flag and the private message list are serialized.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Resources;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.Order.Models
{
   [JsonObject(MemberSerialization.OptIn)]
   public class CartValidationState
   {
      /// <summary>
      /// Compared with each message's Code; only the first message whose code equals this value is
      /// used.
      /// </summary>
      private const string MinSubtotalForDeliveryCode = "400.13";

      /// <summary>
      /// Throws on a null message sequence; ToList copies the sequence at once, so later changes to
      /// a lazy source do not reach this state.
      /// </summary>
      public CartValidationState(
         bool isValid, 
         IEnumerable<ValidationMessage> validationMessages)
      {
         if (validationMessages == null)
         {
            throw new System.ArgumentNullException(nameof(validationMessages));
         }

         IsValid = isValid;
         ValidationMessages = validationMessages.ToList();
      }

      [JsonProperty] public bool IsValid { get; }

      [JsonProperty] private IReadOnlyList<ValidationMessage> ValidationMessages { get; }

      public bool TryGetMinSubtotalForDeliveryValidationMessage(out string message)
      {
         // The message text is parsed as a double under the invariant culture; if it does not
         // parse, no message is produced.
         var validationMessage = ValidationMessages.FirstOrDefault(validationMessage => validationMessage.Code == MinSubtotalForDeliveryCode);
         // Example: a message "1,250.5" parses to 1250.5 because AllowThousands is set, and that
         // amount goes through PriceFormatter into the resource format string; no matching message
         // or unparseable text yields string.Empty.
         message = validationMessage != null && double.TryParse(validationMessage.Message, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var amount)
            ? string.Format(Strings.Cart_MinSubtotalForDeliveryFormat, PriceFormatter.FormatPrice(amount))
            : string.Empty;

         // Returns true only when text was produced, so the out value is empty whenever this
         // returns false.
         return !string.IsNullOrEmpty(message);
      }
   }
}

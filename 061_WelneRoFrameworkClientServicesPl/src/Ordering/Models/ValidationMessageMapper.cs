/*
 * Converts validation messages from the platform interface into core ValidationMessage objects,
 * either one at a time or as a whole sequence. The sequence overload maps each item through the
 * single-item overload, which copies Code and Message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class ValidationMessageMapper
    {
        public static IReadOnlyList<Core.Services.Order.Models.ValidationMessage> ToFramework(
            this IEnumerable<IValidationMessage> validationMessages)
        {
            if (validationMessages == null)
            {
                throw new ArgumentNullException(nameof(validationMessages));
            }

            // Items keep their order, and an empty input yields an empty list. A null item throws
            // from the single-item check, because extension methods still run when their receiver
            // is null.
            return validationMessages.Select(validationMessage => validationMessage.ToFramework()).ToList();
        }

        public static Core.Services.Order.Models.ValidationMessage ToFramework(this IValidationMessage validationMessage)
        {
            if (validationMessage == null)
            {
                throw new ArgumentNullException(nameof(validationMessage));
            }

            return new Core.Services.Order.Models.ValidationMessage(validationMessage.Code, validationMessage.Message);
        }
    }
}

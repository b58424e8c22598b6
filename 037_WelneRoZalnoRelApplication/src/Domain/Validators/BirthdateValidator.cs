using System;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Application.Domain.Validators
{
    public static class BirthdateValidator
    {
        /// <summary>
        /// Returns false with a message when no birthdate was chosen.
        /// </summary>
        public static bool Validate(DateTime? birthdate, out string birthdateValidationError)
        {
            birthdateValidationError = birthdate.HasValue ? string.Empty : Strings.Validation_BirthdayEmpty;

            return birthdate.HasValue;
        }
    }
}

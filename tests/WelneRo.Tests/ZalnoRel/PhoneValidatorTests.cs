/*
 * Checks that PhoneValidator.Validate returns true with an empty error for a valid number, and
 * false with the matching resource message otherwise.
 */
using WelneRo.ZalnoRel.Application.Domain.Validators;
using WelneRo.ZalnoRel.Common.Resources;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class PhoneValidatorTests
    {
        [Theory]
        [InlineData("(555) 123-4567", "")]       // formatting is stripped before the checks
        [InlineData("", "empty")]
        [InlineData("555-1234", "length")]
        [InlineData("555123456a", "digits")]     // ten characters, not all digits
        public void Phone_must_be_ten_digits_once_formatting_is_stripped(string phone, string failure)
        {
            // Maps the short failure key to the expected message. The length message is formatted
            // with the required count of 10.
            var expected = failure switch
            {
                "empty" => Strings.Validation_PhoneEmpty,
                "length" => string.Format(Strings.Validation_PhoneLength, 10),
                "digits" => Strings.Validation_PhoneWrongNumber,
                _ => string.Empty
            };

            Assert.Equal(failure == "", PhoneValidator.Validate(phone, out var error));
            Assert.Equal(expected, error);
        }
    }
}

/*
 * Checks the password, last-name and terms validators. Each returns whether the input passes and
 * writes through its out parameter either an empty string or a resource message formatted with the
 * limits.
 */
using WelneRo.ZalnoRel.Application.Domain.Validators;
using WelneRo.ZalnoRel.Common.Resources;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ValidatorsTests
    {
        [Theory]
        [InlineData("Abcdef1!", true)]
        [InlineData("abcdef1!", false)] // no uppercase letter
        [InlineData("Abcdefg!", false)] // no digit
        [InlineData("Abcdefg1", false)] // no special character
        [InlineData("Abcde1!", false)]  // 7 characters
        public void Password_needs_upper_digit_special_and_8_to_50_characters(string password, bool valid)
        {
            Assert.Equal(valid, PasswordValidator.Validate(password, out var error));
            // Every failing case expects the same message formatted with 8 and 50, whichever rule
            // broke, including the seven-character input.
            Assert.Equal(valid ? string.Empty : string.Format(Strings.Validation_PasswordFormat, 8, 50), error);
        }

        [Fact]
        public void Blank_password_gets_the_length_message()
        {
            // A single space fails with the length message formatted with 8, not with the format
            // message the other failures get.
            Assert.False(PasswordValidator.Validate(" ", out var error));
            Assert.Equal(string.Format(Strings.Validation_PasswordLength, 8), error);
        }

        [Theory]
        [InlineData("Smith", true, "")]
        [InlineData("   ", false, "empty")]
        [InlineData("abcdefghijklmnopqrstuvwxyzabcd", true, "")]
        [InlineData("abcdefghijklmnopqrstuvwxyzabcde", false, "length")]
        public void Last_name_is_required_and_at_most_30_characters(string lastName, bool valid, string message)
        {
            // The 30-letter name passes and the 31-letter one fails with the length message. A
            // whitespace-only name fails with the empty message instead.
            Assert.Equal(valid, LastNameValidator.Validate(lastName, out var error));
            var expected = message == "empty" ? Strings.Validation_LastNameEmpty
                : message == "length" ? string.Format(Strings.Validation_LastNameLength, 30)
                : string.Empty;
            Assert.Equal(expected, error);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Terms_must_be_accepted(bool accepted)
        {
            // Only true passes; false gives the terms message, and true gives an empty string.
            Assert.Equal(accepted, TermsAndConditionsValidator.Validate(accepted, out var error));
            Assert.Equal(accepted ? string.Empty : Strings.Validation_TermsEmpty, error);
        }
    }
}

/*
 * Pins the input-mask behaviour of the card number, expiry date and US phone formatters. For the
 * card number and the expiry date, the returned flag says whether the text had to change. The
 * phone cases all expect true.
 */
using WelneRo.Framework.Globalization.Formatters;
using Xunit;

namespace WelneRo.Tests.Framework
{
    public class FormattersTests
    {
        /// <summary>
        /// Spaces are stripped and the digits regrouped in fours. For example, "12 345678" becomes
        /// "1234 5678", and the trailing space in "1234 " is dropped.
        /// </summary>
        [Theory]
        [InlineData("123456789", true, "1234 5678 9")]
        [InlineData("1234 5678 9", false, "1234 5678 9")]
        [InlineData("1234 ", true, "1234")]
        [InlineData("12 345678", true, "1234 5678")]
        public void CreditCardNumberIsGroupedInFours(string input, bool changed, string expected)
        {
            Assert.Equal(changed, CreditCardNumberFormatter.TryFormat(input, CreditCardNumberFormat.Default, out var formatted));
            Assert.Equal(expected, formatted);
        }

        /// <summary>
        /// The separator is removed and one is reinserted after two digits. For example, "1/25"
        /// becomes the digits "125", which are rewritten as "12/5".
        /// </summary>
        [Theory]
        [InlineData("1225", true, "12/25")]
        [InlineData("12/25", false, "12/25")]
        [InlineData("1/25", true, "12/5")]
        public void ExpirationDateGetsOneSeparator(string input, bool changed, string expected)
        {
            Assert.Equal(changed, CreditCardExpirationDateFormatter.TryFormat(input, CreditCardExpirationDateFormat.Default, out var formatted));
            Assert.Equal(expected, formatted);
        }

        /// <summary>
        /// The mask fills only as far as the digits go, so "555123" stops at "(555) 123" with no
        /// dash.
        /// </summary>
        [Theory]
        [InlineData("5551234567", "(555) 123-4567")]
        [InlineData("555123", "(555) 123")]
        [InlineData("(555) 1", "(555) 1")]
        public void PhoneNumberFillsTheUsMask(string input, string expected)
        {
            Assert.True(PhoneNumberFormatter.TryFormat(input, out var formatted));
            Assert.Equal(expected, formatted);
        }
    }
}

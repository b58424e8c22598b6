/*
 * Holds a payment card's details plus the static rules applied to card input. The ShouldFix
 * methods regroup raw text: card digits into groups of four and expiry into two-character parts
 * joined by a slash. The Validate methods check each field and return a localized error text when
 * it fails. The constructor stores the raw fields and derives a last-four display number and a
 * numeric expiry month and year. ProviderName is recomputed from CardNumber on every read by
 * matching the digits against brand patterns in a fixed order.
 */
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout
{
    public class CardInfo
    {
        /// <summary>
        /// Space is the grouping character that ShouldFixCardNumber inserts, and it is stripped
        /// again before the Luhn check and brand matching. Besides digits, it is the only character
        /// ValidateCardNumber accepts.
        /// </summary>
        public const char CardNumberSeparator = ' ';
        public const char ExpirationDateSeparator = '/';
        /// <summary>
        /// The minimum is measured on the raw input including separators, so "1234 5678 90" (10
        /// digits, 12 characters) passes the length check and goes on to the Luhn test.
        /// </summary>
        public const int CardNumberMinLength = 12;
        public const int CardNumberMaxLength = 23;
        /// <summary>
        /// Five characters is two two-character parts plus the separator, as in "12/25".
        /// </summary>
        public const int ExpirationDateLength = 5;
        public const int SecurityCodeMinLength = 3;
        public const int SecurityCodeMaxLength = 4;
        public const int ZipCodeMinLength = 3;
        public const int ZipCodeMaxLength = 5;
        /// <summary>
        /// Four separators at most means ShouldFixCardNumber accepts up to five groups before it
        /// regroups.
        /// </summary>
        public const int CardNumberSeparatorMaxCount = 4;
        public const int CardNumberSegmentLength = 4;
        public const int ExpirationDateSegmentLength = 2;
        public const int ExpirationDatePartCount = 2;

        /// <summary>
        /// Shared blank instance: every string is empty and FormattedCardNumber is empty.
        /// ExpirationMonth and ExpirationYear stay 0 because an empty expiry fails validation.
        /// </summary>
        public static CardInfo Empty { get; } = new CardInfo(string.Empty,
                                                                string.Empty,
                                                                string.Empty,
                                                                string.Empty,
                                                                string.Empty,
                                                                false);

        /// <summary>
        /// The brand patterns are anchored and allow digits only, so they match only after
        /// separators are removed. GetCreditCardProviderName tries them in declaration order, and
        /// the first match wins.
        /// </summary>
        private static readonly Regex VisaRegexp = new Regex(@"^4[0-9]{12}(?:[0-9]{3})?$",
                                                              RegexOptions.Singleline | RegexOptions.Compiled);

        private static readonly Regex MasterСardRegexp = new Regex(
            @"^(?:5[1-5][0-9]{2}|222[1-9]|22[3-9][0-9]|2[3-6][0-9]{2}|27[01][0-9]|2720)[0-9]{12}$",
            RegexOptions.Singleline | RegexOptions.Compiled);

        private static readonly Regex AmericanExpressRegexp = new Regex(@"^3[47][0-9]{13}$",
                                                                         RegexOptions.Singleline | RegexOptions.Compiled);

        private static readonly Regex DiscoverRegexp = new Regex(@"^6(?:011|5[0-9]{2})[0-9]{12}$",
                                                                  RegexOptions.Singleline | RegexOptions.Compiled);

        private static readonly Regex JCBRegexp = new Regex(@"^(?:2131|1800|35\d{3})\d{11}$",
                                                             RegexOptions.Singleline | RegexOptions.Compiled);

        private static readonly Regex DinersClubRegexp = new Regex(@"^3(?:0[0-5]|[68][0-9])[0-9]{11}$",
                                                                    RegexOptions.Singleline | RegexOptions.Compiled);

        public CardInfo(string fullName,
                         string cardNumber,
                         string securityCode,
                         string expirationDate,
                         string zip,
                         bool shouldSave)
        {
            FullName = fullName;
            CardNumber = cardNumber;
            SecurityCode = securityCode;
            ExpirationDate = expirationDate;
            Zip = zip;
            ShouldSaveCard = shouldSave;

            // Both derived values need the fields set above: SetupExpirationDate reads the
            // ExpirationDate property. cardNumber must not be null, because GetSecureCardNumber
            // enumerates it.
            FormattedCardNumber = GetSecureCardNumber(cardNumber);
            SetupExpirationDate();
        }

        public string FullName { get; private set; }

        public string CardNumber { get; private set; }

        public string SecurityCode { get; private set; }

        public string ExpirationDate { get; private set; }

        public string Zip { get; private set; }

        public bool ShouldSaveCard { get; private set; }

        public string FormattedCardNumber { get; private set; }

        public int ExpirationMonth { get; private set; }

        public int ExpirationYear { get; private set; }

        /// <summary>
        /// After ClearCardNumber this returns an empty string, while FormattedCardNumber still
        /// holds the last four digits.
        /// </summary>
        public string ProviderName => GetCreditCardProviderName(CardNumber);

        public static bool ValidateFullName(string fullName, out string validationMessage)
        {
            validationMessage = string.Empty;

            return true;
        }

        /// <summary>
        /// Luhn check. Spaces are stripped and any other non-digit fails. Digits are then summed
        /// from the right with every second one doubled, and a doubled value over 9 is reduced by 9
        /// (14 % 10 + 1 = 5). For "4111 1111 1111 1111" the doubled digits give 8 + 7×2 = 22 and
        /// the others 8, a total of 30, so it is valid. Null, blank or under 12 raw characters
        /// fails at once.
        /// </summary>
        public static bool ValidateCardNumber(string cardNumber, out string validationMessage)
        {
            bool isValid = true;
            if (string.IsNullOrWhiteSpace(cardNumber) || cardNumber.Length < CardNumberMinLength)
            {
                isValid = false;
            }
            else
            {
                string cleanCardNumber = cardNumber.Replace(CardNumberSeparator.ToString(), string.Empty);
                if (!cleanCardNumber.All(c => c >= '0' && c <= '9'))
                {
                    isValid = false;
                }
                else
                {
                    int sum = 0;
                    bool alternate = false;
                    var characters = cleanCardNumber.ToArray();
                    // alternate starts false, so the rightmost digit is added as is and doubling
                    // begins with the second digit from the right.
                    for (int i = cleanCardNumber.Length - 1; i >= 0; i--)
                    {
                        int current = int.Parse(characters[i].ToString());
                        if (alternate)
                        {
                            current *= 2;
                            if (current > 9)
                            {
                                current = (current % 10) + 1;
                            }
                        }
                        sum += current;
                        alternate = !alternate;
                    }

                    isValid = sum % 10 == 0;
                }
            }

            validationMessage = isValid ? string.Empty : Strings.CreditCard_CardNumberError_Text;

            return isValid;
        }

        /// <summary>
        /// Accepts 3 or 4 characters that parse as a non-negative int: "123" and "0123" pass, "12"
        /// and "12a" fail.
        /// </summary>
        public static bool ValidateSecurityCode(string securityCode, out string validationMessage)
        {
            bool isValid = true;
            int number;
            isValid = !string.IsNullOrWhiteSpace(securityCode) &&
                       securityCode.Length >= SecurityCodeMinLength &&
                       securityCode.Length <= SecurityCodeMaxLength &&
                       int.TryParse(securityCode, out number) &&
                       number >= 0;

            validationMessage = isValid ? string.Empty : Strings.CreditCard_SecurityCodeError_Text;

            return isValid;
        }

        /// <summary>
        /// Requires the MM/YY shape: exactly five characters, split on '/' into parts of exactly
        /// two characters, a month from 1 to 12 and a non-negative year. "12/25" passes, while
        /// "1/255", "13/25" and "1225a" fail.
        /// </summary>
        public static bool ValidateExpirationDate(string expirationDate, out string validationMessage)
        {
            bool isValid = true;
            if (string.IsNullOrWhiteSpace(expirationDate) || expirationDate.Length != ExpirationDateLength)
            {
                isValid = false;
            }
            else
            {
                string[] expirationDateParts = expirationDate.Split(ExpirationDateSeparator);
                if (expirationDateParts.Any(d => d.Length != ExpirationDateSegmentLength))
                {
                    isValid = false;
                }
                else
                {
                    int month;
                    if (!int.TryParse(expirationDateParts[0], out month) || month < 1 || month > CardNumberMinLength)
                    {
                        isValid = false;
                    }
                    else
                    {
                        int year;
                        if (!int.TryParse(expirationDateParts[1], out year) || year < 0)
                        {
                            isValid = false;
                        }
                    }
                }
            }

            validationMessage = isValid ? string.Empty : Strings.CreditCard_ExpirationDateError_Text;

            return isValid;
        }

        /// <summary>
        /// Same checks as the security code with a 3 to 5 character range: "123" and "12345" pass,
        /// "1234567" fails.
        /// </summary>
        public static bool ValidateZipCode(string zip, out string validationMessage)
        {
            bool isValid;
            int number;
            isValid = !string.IsNullOrWhiteSpace(zip) &&
                       zip.Length >= ZipCodeMinLength &&
                       zip.Length <= ZipCodeMaxLength &&
                       int.TryParse(zip, out number) &&
                       number >= 0;

            validationMessage = isValid ? string.Empty : Strings.CreditCard_ZipCodeError_Text;

            return isValid;
        }

        /// <summary>
        /// Returns true with a regrouped string unless the text is already well grouped: at most
        /// five parts, every part but the last exactly 4 characters, the last at most 4, and no
        /// trailing space. "12345" becomes "1234 5" and "1234 " becomes "1234". "1234 56" is left
        /// alone and returns false. Null or empty returns false with the input echoed back.
        /// </summary>
        public static bool ShouldFixCardNumber(string cardNumberInput, out string formattedCardNumber)
        {
            formattedCardNumber = cardNumberInput;
            if (string.IsNullOrEmpty(cardNumberInput))
            {
                return false;
            }

            string[] cardNumberParts = cardNumberInput.Split(CardNumberSeparator);
            bool isCardNumberPartCountCorrect = cardNumberParts.Length <= (CardNumberSeparatorMaxCount + 1);
            bool isCardNumberLastPartCorrect = cardNumberParts.Last().Length <= CardNumberSegmentLength &&
                                                cardNumberParts.Reverse().Skip(1)
                                                               .All(q => q.Length == CardNumberSegmentLength);
            bool doesNotEndWithSpace = cardNumberInput.Last() != CardNumberSeparator;

            if (!(isCardNumberPartCountCorrect && isCardNumberLastPartCorrect && doesNotEndWithSpace))
            {
                // Regrouping drops every space the user typed and inserts one before each
                // character whose index is a nonzero multiple of four.
                string cleanCardNumber = cardNumberInput.Replace(CardNumberSeparator.ToString(), string.Empty);
                var sb = new StringBuilder();
                for (int i = 0; i < cleanCardNumber.Length; i++)
                {
                    if (i % CardNumberSegmentLength == 0 && i > 0)
                    {
                        sb.Append(CardNumberSeparator);
                    }

                    sb.Append(cleanCardNumber[i]);
                }

                formattedCardNumber = sb.ToString();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true with the text rebuilt as two-character parts joined by '/', unless it has
        /// at most two parts, a last part of at most two characters, and either identical first and
        /// last parts (always so for a single part) or a first part of exactly two. "123" becomes
        /// "12/3", "1/2" becomes "12", and "12/" is left alone. Null or empty returns false with
        /// the input echoed back.
        /// </summary>
        public static bool ShouldFixExpirationDate(string expirationDateInput, out string formattedExpirationDate)
        {
            formattedExpirationDate = expirationDateInput;
            if (string.IsNullOrEmpty(expirationDateInput))
            {
                return false;
            }

            string[] expirationDateParts = expirationDateInput.Split(ExpirationDateSeparator);
            bool isCorrect = expirationDateParts.Length <= ExpirationDatePartCount;
            bool isAllPartsNotGreaterThan2 = expirationDateParts.Last().Length <= ExpirationDateSegmentLength;
            bool isLastAndFirstPartEqual = expirationDateParts.First() == expirationDateParts.Last() ||
                                            expirationDateParts.First().Length == ExpirationDateSegmentLength;
            if (!(isCorrect && isAllPartsNotGreaterThan2 && isLastAndFirstPartEqual))
            {
                string cleanExpirationDate = expirationDateInput.Replace(ExpirationDateSeparator.ToString(),
                                                                          string.Empty);
                var sb = new StringBuilder();
                for (int i = 0; i < cleanExpirationDate.Length; i++)
                {
                    if (i % ExpirationDateSegmentLength == 0 && i > 0)
                    {
                        sb.Append(ExpirationDateSeparator);
                    }

                    sb.Append(cleanExpirationDate[i]);
                }

                formattedExpirationDate = sb.ToString();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps only the digits and returns the last four. With fewer than four digits all of them
        /// are returned: "4111 1111 1111 1234" gives "1234" and "12" gives "12".
        /// </summary>
        private string GetSecureCardNumber(string cardNumber)
        {
            string securedCardNumber = new string(cardNumber.Where(char.IsDigit).ToArray());
            if (!string.IsNullOrWhiteSpace(securedCardNumber) && securedCardNumber.Length >= 4)
            {
                securedCardNumber = securedCardNumber.Substring(securedCardNumber.Length - 4);
            }

            return securedCardNumber;
        }

        /// <summary>
        /// Returns the localized brand name of the first matching pattern, or an empty string when
        /// none matches, which includes an empty number.
        /// </summary>
        private string GetCreditCardProviderName(string creditCardNumber)
        {
            string clearedCardNumber = creditCardNumber.Replace(CardNumberSeparator.ToString(), string.Empty);

            if (VisaRegexp.IsMatch(clearedCardNumber))
            {
                return Strings.CreditCard_Visa;
            }

            if (MasterСardRegexp.IsMatch(clearedCardNumber))
            {
                return Strings.CreditCard_MasterCard;
            }

            if (AmericanExpressRegexp.IsMatch(clearedCardNumber))
            {
                return Strings.CreditCard_AmericanExpress;
            }

            if (DiscoverRegexp.IsMatch(clearedCardNumber))
            {
                return Strings.CreditCard_Discover;
            }

            if (JCBRegexp.IsMatch(clearedCardNumber))
            {
                return Strings.CreditCard_JCB;
            }

            if (DinersClubRegexp.IsMatch(clearedCardNumber))
            {
                return Strings.CreditCard_DinersClub;
            }

            return string.Empty;
        }

        /// <summary>
        /// Only a valid expiry is parsed, so int.Parse cannot fail here. The two-digit year is
        /// taken as 2000 plus its value, so "12/25" gives month 12 and year 2025. An invalid expiry
        /// leaves both at 0.
        /// </summary>
        private void SetupExpirationDate()
        {
            if (ValidateExpirationDate(ExpirationDate, out string _))
            {
                string[] dateParts = ExpirationDate.Split(ExpirationDateSeparator);

                ExpirationMonth = int.Parse(dateParts[0]);
                ExpirationYear = 2000 + int.Parse(dateParts[1]);
            }
        }

        /// <summary>
        /// Only CardNumber is emptied; FormattedCardNumber and the expiry fields keep their values.
        /// </summary>
        public void ClearCardNumber()
        {
            CardNumber = string.Empty;
        }
    }
}

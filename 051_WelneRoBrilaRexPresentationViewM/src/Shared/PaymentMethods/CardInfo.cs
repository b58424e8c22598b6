/*
 * Holds the fields of a payment card entered in a form and supplies static helpers that validate
 * each field and reformat card number and expiry input as it is typed. The constructor stores the
 * raw values, keeps only the last four digits as FormattedCardNumber, and parses month and year
 * when the expiry passes ValidateExpirationDate. ProviderName is recomputed on each read by
 * matching the separator-free number against the brand patterns in a fixed order. Each Validate
 * method returns a bool, with an empty message on success or a localized message on failure. The
 * ShouldFix methods return true only when they produced a reformatted string.
 */
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.PaymentMethods
{
    public class CardInfo
    {
        /// <summary>
        /// Card numbers are shown as groups of four digits separated by spaces, with at most four
        /// separators, giving five groups. Expiry dates take the form MM/YY, two parts of two
        /// characters each.
        /// </summary>
        public const char CardNumberSeparator = ' ';
        public const char ExpirationDateSeparator = '/';
        public const int CardNumberSeparatorMaxCount = 4;
        public const int CardNumberSegmentLength = 4;
        public const int ExpirationDateSegmentLength = 2;
        public const int ExpirationDatePartCount = 2;

        /// <summary>
        /// The brand patterns are applied to the number with its spaces removed. In
        /// GetCreditCardProviderName the first pattern that matches decides the brand.
        /// </summary>
        private static readonly Regex VisaRegexp = new Regex("^4[0-9]{12}(?:[0-9]{3})?$", RegexOptions.Compiled | RegexOptions.Singleline);
        private static readonly Regex MasterСardRegexp = new Regex("^(?:5[1-5][0-9]{2}|222[1-9]|22[3-9][0-9]|2[3-6][0-9]{2}|27[01][0-9]|2720)[0-9]{12}$", RegexOptions.Compiled | RegexOptions.Singleline);
        private static readonly Regex AmericanExpressRegexp = new Regex("^3[47][0-9]{13}$", RegexOptions.Compiled | RegexOptions.Singleline);
        private static readonly Regex DiscoverRegexp = new Regex("^6(?:011|5[0-9]{2})[0-9]{12}$", RegexOptions.Compiled | RegexOptions.Singleline);
        private static readonly Regex JCBRegexp = new Regex(@"^(?:2131|1800|35\d{3})\d{11}$", RegexOptions.Compiled | RegexOptions.Singleline);
        private static readonly Regex DinersClubRegexp = new Regex(@"^3(?:0[0-5]|[68][0-9])[0-9]{11}$", RegexOptions.Compiled | RegexOptions.Singleline);

        public CardInfo(string fullName, string cardNumber, string securityCode,
            string expirationDate, string zip, bool shouldSave)
        {
            FullName = fullName;
            CardNumber = cardNumber;
            SecurityCode = securityCode;
            ExpirationDate = expirationDate;
            Zip = zip;
            ShouldSaveCard = shouldSave;
            FormattedCardNumber = GetSecureCardNumber(cardNumber);
            SetupExpirationDate();
        }

        /// <summary>
        /// A single shared instance with blank fields and ShouldSaveCard false.
        /// </summary>
        public static CardInfo Empty { get; } = new CardInfo(string.Empty, string.Empty, string.Empty,
            string.Empty, string.Empty, false);

        public string FullName { get; private set; }
        public string CardNumber { get; private set; }
        public string SecurityCode { get; private set; }
        public string ExpirationDate { get; private set; }
        public string Zip { get; private set; }
        public bool ShouldSaveCard { get; private set; }

        /// <summary>
        /// Despite its name, this holds only the last four digits of the card number, or fewer
        /// digits when the number is shorter.
        /// </summary>
        public string FormattedCardNumber { get; private set; }

        /// <summary>
        /// Both values stay 0 when the expiry string does not validate.
        /// </summary>
        public int ExpirationMonth { get; private set; }
        public int ExpirationYear { get; private set; }

        public string ProviderName => GetCreditCardProviderName(CardNumber);

        private string GetCreditCardProviderName(string creditCardNumber)
        {
            var secureCardNumber = creditCardNumber.Replace(CardNumberSeparator.ToString(), string.Empty);

            if (VisaRegexp.IsMatch(secureCardNumber))
            {
                return Strings.CreditCard_Visa;
            } else if (MasterСardRegexp.IsMatch(secureCardNumber))
            {
                return Strings.CreditCard_MasterCard;
            } else if (AmericanExpressRegexp.IsMatch(secureCardNumber))
            {
                return Strings.CreditCard_AmericanExpress;
            } else if (DiscoverRegexp.IsMatch(secureCardNumber))
            {
                return Strings.CreditCard_Discover;
            } else if (JCBRegexp.IsMatch(secureCardNumber))
            {
                return Strings.CreditCard_JCB;
            } else if (DinersClubRegexp.IsMatch(secureCardNumber))
            {
                return Strings.CreditCard_DinersClub;
            }

            // A number that matches no brand pattern has an empty provider name.
            return string.Empty;
        }

        private void SetupExpirationDate()
        {
            // Validation guarantees exactly two two-character numeric parts, so the Split and
            // Parse calls below cannot fail. The year is taken as 2000 plus the two digits, so
            // "08/27" gives month 8 and year 2027.
            if (ValidateExpirationDate(ExpirationDate, out _))
            {
                var dateParts = ExpirationDate.Split(ExpirationDateSeparator);
                ExpirationMonth = int.Parse(dateParts[0]);
                ExpirationYear = 2000 + int.Parse(dateParts[1]);
            }
        }

        public static bool ValidateFullName(string fullName, out string validationMessage)
        {
            validationMessage = string.Empty;
            if (string.IsNullOrWhiteSpace(fullName))
            {
                validationMessage = ExceptionStrings.Validation_CreditCard_InvalidFullName;
                return false;
            }

            return true;
        }

        public static bool ValidateCardNumber(string cardNumber, out string validationMessage)
        {
            var flag = true;
            // The 12-character minimum is checked before spaces are removed, so the spaces count
            // toward it.
            if (string.IsNullOrWhiteSpace(cardNumber) || cardNumber.Length < 12)
            {
                flag = false;
            }
            else
            {
                var formattedCardNumber = cardNumber.Replace(CardNumberSeparator.ToString(), string.Empty);

                // Luhn algorithm
                if (!formattedCardNumber.All(c => c >= '0' && c <= '9'))
                    flag = false;
                else
                {
                    // The loop walks from the rightmost digit and doubles every second digit. A
                    // doubled value above 9 becomes value % 10 + 1, which equals subtracting 9 (7
                    // doubled is 14, which becomes 5). For 4111111111111111 the doubled digits
                    // give 8 + 7×2 = 22 and the others give 8, so the sum is 30 and the number
                    // passes.
                    int sum = 0;
                    bool isOdd = false;
                    char[] numArray = formattedCardNumber.ToArray();

                    for (int index = formattedCardNumber.Length - 1; index >= 0; --index)
                    {
                        // Every character was checked to be 0–9 above, so this parse cannot fail.
                        int num2 = int.Parse(numArray[index].ToString());
                        if (isOdd)
                        {
                            num2 *= 2;
                            if (num2 > 9)
                                num2 = num2 % 10 + 1;
                        }
                        sum += num2;
                        isOdd = !isOdd;
                    }
                    // The number is valid only when the sum is a multiple of 10.
                    flag = sum % 10 != 0 ? false : true;
                }
            }

            validationMessage = flag ? string.Empty : ExceptionStrings.Validation_CreditCard_InvalidCardNumber;

            return flag;
        }

        public static bool ValidateSecurityCode(string securityCode, out string validationMessage)
        {
            // Requires 3 or 4 characters that parse as a non-negative integer.
            bool valid = !string.IsNullOrWhiteSpace(securityCode) && securityCode.Length >= 3
                && securityCode.Length <= 4 && int.TryParse(securityCode, out int code) && code >= 0;

            validationMessage = valid ? string.Empty : ExceptionStrings.Validation_CreditCard_InvalidSecurityCode;

            return valid;
        }

        public static bool ValidateExpirationDate(string expirationDate, out string validationMessage)
        {
            var valid = true;
            // Only the shape and the month range are checked, so any two-digit year passes.
            // Exactly five characters split into parts of two characters can only be "MM/YY", so
            // "0/8/2" or "08//7" fail the part-length test.
            if (string.IsNullOrWhiteSpace(expirationDate) || expirationDate.Length != 5)
            {
                valid = false;
            }
            else
            {
                var parts = expirationDate.Split(ExpirationDateSeparator);
                if (parts.Any(d => d.Length != ExpirationDateSegmentLength))
                {
                    valid = false;
                }
                else
                {
                    if (!int.TryParse(parts[0], out var month) || month < 1 || month > 12)
                    {
                        valid = false;
                    }
                    else
                    {
                        if (!int.TryParse(parts[1], out var year) || year < 0)
                        {
                            valid = false;
                        }
                    }
                }
            }

            validationMessage = valid ? string.Empty : ExceptionStrings.Validation_CreditCard_InvalidExpirationDate;

            return valid;
        }

        public static bool ValidateZipCode(string zip, out string validationMessage)
        {
            // Requires exactly five characters that parse as a non-negative integer.
            bool valid = !string.IsNullOrWhiteSpace(zip) && zip.Length >= 5 && zip.Length <= 5
                && int.TryParse(zip, out var zipCode) && zipCode >= 0;

            validationMessage = valid ? string.Empty : ExceptionStrings.Validation_CreditCard_InvalidZipCode;

            return valid;
        }

        /// <summary>
        /// Input counts as well formed when it has at most five groups, every group but the last
        /// has exactly four characters, the last has at most four, and it does not end with a
        /// space. Otherwise spaces are stripped and a space is inserted before every fourth
        /// character. For example, "41111" becomes "4111 1" and "4111 " becomes "4111".
        /// </summary>
        public static bool ShouldFixCardNumber(string cardNumberInput, out string formattedCardNumber)
        {
            formattedCardNumber = cardNumberInput;
            if (string.IsNullOrEmpty(cardNumberInput))
            {
                return false;
            }

            var cardNumberParts = cardNumberInput.Split(CardNumberSeparator);

            var correctSeparatorsCount = cardNumberParts.Length <= CardNumberSeparatorMaxCount + 1;
            var lastSegmentLength = cardNumberParts.Last().Length <= CardNumberSegmentLength &&
                  cardNumberParts.Reverse().Skip(1)
                      .All(q => q.Length == CardNumberSegmentLength);
            // This is true when the input does not end with a space, so a trailing separator
            // triggers the rebuild.
            var emptyFirstSegment = cardNumberInput.Last() != CardNumberSeparator;

            if (!(correctSeparatorsCount & lastSegmentLength & emptyFirstSegment))
            {
                var secureCardNumber = cardNumberInput.Replace(CardNumberSeparator.ToString(), string.Empty);

                var builder = new StringBuilder();
                for (var index = 0; index < secureCardNumber.Length; index++)
                {
                    if (index % CardNumberSegmentLength == 0 && index > 0)
                        builder.Append(CardNumberSeparator);

                    builder.Append(secureCardNumber[index]);
                }

                formattedCardNumber = builder.ToString();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Input counts as well formed when it has at most two parts, the last part has at most two
        /// characters, and the first part either equals the last (always the case with no
        /// separator) or has two characters. Otherwise separators are stripped and a slash is
        /// inserted before every second character. For example, "082" becomes "08/2" and "0/8"
        /// becomes "08".
        /// </summary>
        public static bool ShouldFixExpirationDate(string expirationDateInput, out string formattedExpirationDate)
        {
            formattedExpirationDate = expirationDateInput;
            if (string.IsNullOrEmpty(expirationDateInput))
            {
                return false;
            }

            var expirationDateParts = expirationDateInput.Split(ExpirationDateSeparator);

            var correctSeparatorsCount = expirationDateParts.Length <= ExpirationDatePartCount;
            var lastSegmentLength = expirationDateParts.Last().Length <= ExpirationDatePartCount;
            var firstSegmentLength = expirationDateParts.First() == expirationDateParts.Last() || expirationDateParts.First().Length == ExpirationDatePartCount;

            if (!(correctSeparatorsCount & lastSegmentLength & firstSegmentLength))
            {
                var secureCardNumber = expirationDateInput.Replace(ExpirationDateSeparator.ToString(), string.Empty);

                var builder = new StringBuilder();
                for (var index = 0; index < secureCardNumber.Length; index++)
                {
                    if (index % ExpirationDateSegmentLength == 0 && index > 0)
                        builder.Append(ExpirationDateSeparator);

                    builder.Append(secureCardNumber[index]);
                }

                formattedExpirationDate = builder.ToString();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Non-digits are dropped, and the last four digits are kept when there are at least four.
        /// For example, "4111 1111 1111 1234" gives "1234", and fewer than four digits are returned
        /// as they are.
        /// </summary>
        private string GetSecureCardNumber(string cardNumber)
        {
            var preparedCardNumber = new string(cardNumber.Where(char.IsDigit).ToArray());

            if (!string.IsNullOrWhiteSpace(preparedCardNumber) && preparedCardNumber.Length >= 4)
            {
                preparedCardNumber = preparedCardNumber.Substring(preparedCardNumber.Length - 4);
            }

            return preparedCardNumber;
        }

        /// <summary>
        /// Only CardNumber is blanked. FormattedCardNumber keeps its last four digits, and
        /// ProviderName becomes empty because it is computed from CardNumber.
        /// </summary>
        public void ClearCardNumber()
        {
            CardNumber = string.Empty;
        }
    }
}

/*
 * Holds payment card details and provides static validators for each field. The constructor stores
 * the raw values, sets FormattedCardNumber to the last four digits, and parses ExpirationMonth and
 * ExpirationYear only when the date passes ValidateExpirationDate; otherwise both stay 0.
 * ProviderName is recomputed on each read by matching the space-stripped number against brand
 * patterns in a fixed order, and it returns the first match's resource string or an empty string.
 * Each validator returns a bool and sets its message to empty on success or to a resource string
 * on failure.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.PaymentMethods
{
    public class CardInfo
    {
        /// <summary>
        /// A 4 followed by 12 digits, with 3 more optional, so the number has 13 or 16 digits in
        /// total.
        /// </summary>
        private static readonly Regex VisaRegexp =
            new Regex("^4[0-9]{12}(?:[0-9]{3})?$", RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 16 digits whose first four fall in 5100–5599 or 2221–2720.
        /// </summary>
        private static readonly Regex MasterСardRegexp =
            new Regex(
                "^(?:5[1-5][0-9]{2}|222[1-9]|22[3-9][0-9]|2[3-6][0-9]{2}|27[01][0-9]|2720)[0-9]{12}$",
                RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 15 digits starting with 34 or 37.
        /// </summary>
        private static readonly Regex AmericanExpressRegexp =
            new Regex("^3[47][0-9]{13}$", RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 16 digits starting with 6011 or 65.
        /// </summary>
        private static readonly Regex DiscoverRegexp =
            new Regex("^6(?:011|5[0-9]{2})[0-9]{12}$", RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 2131 or 1800 followed by 11 digits (15 in total), or 35 plus three digits followed by 11
        /// digits (16 in total).
        /// </summary>
        private static readonly Regex JCBRegexp =
            new Regex("^(?:2131|1800|35\\d{3})\\d{11}$", RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 14 digits starting with 300–305, 36 or 38.
        /// </summary>
        private static readonly Regex DinersClubRegexp =
            new Regex("^3(?:0[0-5]|[68][0-9])[0-9]{11}$", RegexOptions.Compiled | RegexOptions.Singleline);

        public const char CardNumberSeparator = ' ';
        public const char ExpirationDateSeparator = '/';

        /// <summary>
        /// All strings are empty and the save flag is false. The empty date fails validation, so
        /// ExpirationMonth and ExpirationYear stay 0.
        /// </summary>
        public static CardInfo Empty { get; } = new CardInfo(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false);

        public CardInfo(
            string fullName,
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

            // Computed once from the constructor argument; ClearCardNumber does not change it.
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
        /// Reads the current CardNumber, so after ClearCardNumber the empty string matches no
        /// pattern and this returns empty.
        /// </summary>
        public string ProviderName => GetCreditCardProviderName(CardNumber);

        private string GetCreditCardProviderName(string creditCardNumber)
        {
            // Only space separators are removed, and each pattern is anchored at both ends. Any
            // other character, such as a dash, makes every pattern fail.
            var number = creditCardNumber.Replace(CardNumberSeparator.ToString(), string.Empty);
            if (VisaRegexp.IsMatch(number))
            {
                return Strings.CreditCard_Visa;
            }

            if (MasterСardRegexp.IsMatch(number))
            {
                return Strings.CreditCard_MasterCard;
            }

            if (AmericanExpressRegexp.IsMatch(number))
            {
                return Strings.CreditCard_AmericanExpress;
            }

            if (DiscoverRegexp.IsMatch(number))
            {
                return Strings.CreditCard_Discover;
            }

            if (JCBRegexp.IsMatch(number))
            {
                return Strings.CreditCard_JCB;
            }

            if (DinersClubRegexp.IsMatch(number))
            {
                return Strings.CreditCard_DinersClub;
            }

            return string.Empty;
        }

        private void SetupExpirationDate()
        {
            // Validation guarantees two numeric two-character parts, so the Split and int.Parse
            // below have a known shape. For example, "07/26" gives month 7 and year 2000 + 26.
            if (ValidateExpirationDate(ExpirationDate, out _))
            {
                var dateParts = ExpirationDate.Split(ExpirationDateSeparator);
                ExpirationMonth = int.Parse(dateParts[0]);
                ExpirationYear = 2000 + int.Parse(dateParts[1]);
            }
        }

        /// <summary>
        /// Fails for a null, empty or whitespace-only name; any other value passes.
        /// </summary>
        public static bool ValidateFullName(string fullName, out string validationMessage)
        {
            validationMessage = string.Empty;
            if (string.IsNullOrWhiteSpace(fullName))
            {
                validationMessage = Strings.Validation_CreditCard_InvalidFullName;
                return false;
            }

            return true;
        }

        /// <summary>
        /// The 12-character minimum is checked on the raw string, spaces included. The stripped
        /// number must then be all ASCII digits and pass the Luhn checksum. For example, "4111 1111
        /// 1111 1111" sums to 8 from the undoubled ones plus 7×2 and 4×2 = 22, for 30, which is
        /// divisible by 10.
        /// </summary>
        public static bool ValidateCardNumber(string cardNumber, out string validationMessage)
        {
            var result = true;

            if (string.IsNullOrWhiteSpace(cardNumber)
                || cardNumber.Length < 12)
            {
                result = false;
            }
            else
            {
                var onlyDigitsCardNumber = cardNumber.Replace(CardNumberSeparator.ToString(), string.Empty);
                // True when some character is not a digit; that case fails.
                var isValidProvider = !onlyDigitsCardNumber.All(c => c >= '0' && c <= '9');
                if (isValidProvider)
                {
                    result = false;
                }
                else
                {
                    var sum = 0;
                    var doubleDigit = false;
                    // Walks from the rightmost digit and doubles every second digit, starting with
                    // the second from the right.
                    for (var i = onlyDigitsCardNumber.Length - 1; i >= 0; i--)
                    {
                        var matchedToken = int.Parse(onlyDigitsCardNumber.ToArray()[i].ToString());
                        if (doubleDigit)
                        {
                            matchedToken *= 2;
                            if (matchedToken > 9)
                            {
                                // Doubled values from 10 to 18 lose 9. For example, 7 doubled is
                                // 14, and 14 % 10 + 1 = 5, the same as 1 + 4.
                                matchedToken = matchedToken % 10 + 1;
                            }
                        }

                        sum += matchedToken;
                        doubleDigit = !doubleDigit;
                    }

                    result = sum % 10 == 0;
                }
            }

            validationMessage = result ? string.Empty : Strings.Validation_CreditCard_InvalidCardNumber;
            return result;
        }

        /// <summary>
        /// Passes 3 or 4 characters that int.TryParse reads as a non-negative number; "123" and
        /// "0123" pass, while "12" and "12a" fail.
        /// </summary>
        public static bool ValidateSecurityCode(string securityCode, out string validationMessage)
        {
            var result = !string.IsNullOrWhiteSpace(securityCode)
                         && securityCode.Length >= 3
                         && securityCode.Length <= 4
                         && int.TryParse(securityCode, out var intSecurityCode)
                         && intSecurityCode >= 0;

            validationMessage = result ? string.Empty : Strings.Validation_CreditCard_InvalidSecurityCode;
            return result;
        }

        /// <summary>
        /// Checks the format only. The date must be exactly 5 characters that split on '/' into
        /// two-character parts, with a month of 1–12 and a non-negative year part.
        /// </summary>
        public static bool ValidateExpirationDate(string expirationDate, out string validationMessage)
        {
            var result = true;
            if (string.IsNullOrWhiteSpace(expirationDate)
                || expirationDate.Length != 5)
            {
                result = false;
            }
            else
            {
                var dateParts = expirationDate.Split(ExpirationDateSeparator);
                // "12345" splits into one five-character part and fails here; "1/2/3" gives three
                // one-character parts and also fails.
                var shouldBeTwoDigits = dateParts.Any(d => d.Length != 2);
                if (shouldBeTwoDigits)
                {
                    result = false;
                }
                else
                {
                    if (!int.TryParse(dateParts[0], out var intMonthPart) || intMonthPart < 1 || intMonthPart > 12)
                    {
                        result = false;
                    }
                    else
                    {
                        if (!int.TryParse(dateParts[1], out var intYearPart) || intYearPart < 0)
                        {
                            result = false;
                        }
                    }
                }
            }

            validationMessage = result ? string.Empty : Strings.Validation_CreditCard_InvalidExpirationDate;
            return result;
        }

        public static bool ValidateZipCode(string zip, out string validationMessage)
        {
            // The minimum and maximum are both 5, so exactly five characters are required, and
            // they must parse as a non-negative integer. "02134" passes, and the Zip string keeps
            // its leading zero.
            var result = !string.IsNullOrWhiteSpace(zip)
                         && zip.Length >= 5
                         && zip.Length <= 5
                         && int.TryParse(zip, out var intZip)
                         && intZip >= 0;

            validationMessage = result ? string.Empty : Strings.Validation_CreditCard_InvalidZipCode;
            return result;
        }

        private string GetSecureCardNumber(string cardNumber)
        {
            // Keeps only digits, then their last four when there are at least four. For example,
            // "4111 1111 1111 1234" gives "1234", while "12" is returned as it is.
            var result = new string(cardNumber.Where(char.IsDigit).ToArray());
            if (!string.IsNullOrWhiteSpace(result) && result.Length >= 4)
            {
                result = result.Substring(result.Length - 4);
            }

            return result;
        }

        /// <summary>
        /// Clears only CardNumber; FormattedCardNumber and the expiration fields keep their values.
        /// </summary>
        public void ClearCardNumber()
        {
            this.CardNumber = string.Empty;
        }
    }
}

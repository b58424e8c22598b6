using System.Linq;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout
{
    /// <summary>
    /// Gift card details as typed on the add-gift-card screen, with the balance the server
    /// returned for them.
    /// </summary>
    public class GiftCardInfo
    {
        public const char CardNumberSeparator = ' ';

        public GiftCardInfo(string cardNumber, string pinCode, bool shouldSave, double balance)
        {
            CardNumber = cardNumber;
            PinCode = pinCode;
            ShouldSaveCard = shouldSave;
            Balance = balance;
            SecureCardNumber = GetSecureCardNumber(cardNumber);
        }

        public string CardNumber { get; }

        public string PinCode { get; }

        public bool ShouldSaveCard { get; }

        public double Balance { get; }

        /// <summary>
        /// The last four digits, or all of them when there are fewer than four.
        /// </summary>
        public string SecureCardNumber { get; }

        /// <summary>
        /// The number must be given and, once the separators are removed, hold digits only.
        /// </summary>
        public static bool ValidateCardNumber(string cardNumber, out string validationMessage)
        {
            if (string.IsNullOrWhiteSpace(cardNumber))
            {
                validationMessage = Strings.AddGiftCard_ValidationMessage_EmptyCardNumber;
                return false;
            }

            if (!cardNumber.Replace(CardNumberSeparator.ToString(), string.Empty).All(c => c >= '0' && c <= '9'))
            {
                validationMessage = Strings.AddGiftCard_ValidationMessage_InvalidCardNumber;
                return false;
            }

            validationMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// The PIN must be given and hold digits only.
        /// </summary>
        public static bool ValidatePinCode(string pinCode, out string validationMessage)
        {
            if (string.IsNullOrWhiteSpace(pinCode))
            {
                validationMessage = Strings.AddGiftCard_ValidationMessage_EmptyPinCode;
                return false;
            }

            if (!pinCode.All(c => c >= '0' && c <= '9'))
            {
                validationMessage = Strings.AddGiftCard_ValidationMessage_InvalidPinCode;
                return false;
            }

            validationMessage = string.Empty;
            return true;
        }

        private static string GetSecureCardNumber(string cardNumber)
        {
            var digits = new string((cardNumber ?? string.Empty).Where(char.IsDigit).ToArray());

            return digits.Length >= 4 ? digits.Substring(digits.Length - 4) : digits;
        }
    }
}

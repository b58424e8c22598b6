/*
 * Holds gift card entry data: number, pin, save flag and balance. It also provides static
 * validators for the number and pin. The constructor sets SecureCardNumber to the last four digits
 * of the number. Each validator returns a bool and sets its message to empty on success or to a
 * resource string that names the failure.
 */
using System;
using System.Linq;
using WelneRo.Framework.Resources;


namespace WelneRo.Framework.Presentation.Views.PaymentMethods
{
    public class GiftCardInfo
    {
        public const char CardNumberSeparator = ' ';
        /// <summary>
        /// The length limits apply to the raw input, separator spaces included.
        /// </summary>
        public const int CardNumberMinLength = 19;
        public const int CardNumberMaxLength = 20;
        public const int PinCodeMinLength = 6;
        public const int PinCodeMaxLength = 6;
        
        public GiftCardInfo(string cardNumber, string pinCode, bool shouldSave, double balance)
        {
            this.CardNumber = cardNumber;
            this.PinCode = pinCode;
            this.ShouldSaveCard = shouldSave;
            this.Balance = balance;
            
            // Computed once from the constructor argument.
            this.SecureCardNumber = GetSecureCardNumber(cardNumber);
        }

        public string CardNumber { get; }
        public string SecureCardNumber { get; }
        public string PinCode { get; }
        public bool ShouldSaveCard { get; }
        public double Balance { get; }

        
        /// <summary>
        /// Keeps only digits and returns their last four, or all of them when there are fewer than
        /// four.
        /// </summary>
        private string GetSecureCardNumber(string cardNumber)
        {
            var result = new string(cardNumber.Where(char.IsDigit).ToArray());
            if (!string.IsNullOrWhiteSpace(result) && result.Length >= 4)
            {
                result = result.Substring(result.Length - 4);
            }

            return result;
        }

        /// <summary>
        /// Validates the card number. A blank value gets the not-empty message. A length outside
        /// 19–20 characters, or any character other than a space or an ASCII digit, gets the
        /// incorrect message. For example, "1234 5678 9012 3456" is 19 characters and passes, while
        /// the same 16 digits without spaces fail the length check.
        /// </summary>
        public static bool ValidateGiftCardName(string cardNumber, out string validationMessage)
        {
            validationMessage = string.Empty;
            
            var result = true;

            if (string.IsNullOrWhiteSpace(cardNumber))
            {
                validationMessage = Strings.Validation_GiftCard_Name_NotEmpty_Text;
                result = false;
            }
            else if (cardNumber.Length < CardNumberMinLength || cardNumber.Length > CardNumberMaxLength)
            {
                validationMessage = Strings.Validation_GiftCard_Name_Incorrect_Text;
                result = false;
            }
            else
            {
                var isValidProvider = cardNumber.Replace(CardNumberSeparator.ToString(), string.Empty).All(c => c >= '0' && c <= '9');
                if (!isValidProvider)
                {
                    validationMessage = Strings.Validation_GiftCard_Name_Incorrect_Text;
                    result = false;
                }

            }

            return result;
        }

        /// <summary>
        /// A blank pin gets the not-empty message. Otherwise the pin must be exactly 6 characters
        /// that parse as a non-negative integer, so "012345" passes and "12345a" gets the incorrect
        /// message.
        /// </summary>
        public static bool ValidatePinCode(string pinCode, out string validationMessage)
        {
            validationMessage = string.Empty;
            
            if (string.IsNullOrWhiteSpace(pinCode))
            {
                validationMessage = Strings.Validation_GiftCard_Pin_NotEmpty_Text;
                return false;
            }
            
            var result = pinCode.Length >= PinCodeMinLength && 
                         pinCode.Length <= PinCodeMaxLength &&
                         int.TryParse(pinCode, out var intCode) &&
                         intCode >= 0;

            if (!result)
            {
                validationMessage = Strings.Validation_GiftCard_Pin_Incorrect_Text;
            }

            return result;
        }
    }
}

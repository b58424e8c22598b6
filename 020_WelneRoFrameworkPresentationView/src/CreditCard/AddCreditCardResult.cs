/*
 * Carries the card data entered on the add-card screen back to the caller as a navigation result.
 * Each property reads and writes the inherited Bundle under a key equal to its own name. The
 * constructor's assignments are what put the values into the bundle, and a reader gets them back
 * by the same keys.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.CreditCard
{
    public class AddCreditCardResult : Result
    {
        /// <summary>
        /// The zip argument is stored under the ZipCode key, and shouldSave is stored as a boolean
        /// under ShouldSaveCard rather than as a string.
        /// </summary>
        public AddCreditCardResult(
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
            ZipCode = zip;
            ShouldSaveCard = shouldSave;
        }

        public string FullName
        {
            get => Bundle.GetString(key: nameof(FullName));
            set => Bundle.SetString(value, nameof(FullName));
        }

        public string CardNumber
        {
            get => Bundle.GetString(key: nameof(CardNumber));
            set => Bundle.SetString(value, nameof(CardNumber));
        }

        public string SecurityCode
        {
            get => Bundle.GetString(key: nameof(SecurityCode));
            set => Bundle.SetString(value, nameof(SecurityCode));
        }

        public string ExpirationDate
        {
            get => Bundle.GetString(key: nameof(ExpirationDate));
            set => Bundle.SetString(value, nameof(ExpirationDate));
        }
        
        public string ZipCode
        {
            get => Bundle.GetString(key: nameof(ZipCode));
            set => Bundle.SetString(value, nameof(ZipCode));
        }

        public bool ShouldSaveCard
        {
            get => Bundle.GetBool(nameof(ShouldSaveCard));
            set => Bundle.SetBool(value, nameof(ShouldSaveCard));
        }
    }
}

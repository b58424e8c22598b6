/*
 * Carries the result of adding a gift card back to the calling screen: the card number, the PIN,
 * whether to save the card, and its balance. The constructor assigns through the properties. Each
 * property reads and writes the inherited Bundle instead of a field, so the values exist only in
 * that Bundle.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.GiftCard
{
    public class AddGiftCardResult : Result
    {
        public AddGiftCardResult(string cardNumber, string pinCode, bool shouldSave, double balance)
        {
            CardNumber = cardNumber;
            PinCode = pinCode;
            ShouldSaveCard = shouldSave;
            Balance = balance;
        }

        public string CardNumber
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string PinCode
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public bool ShouldSaveCard
        {
            get => Bundle.GetBool();
            set => Bundle.SetBool(value);
        }

        public double Balance
        {
            get => Bundle.GetDouble();
            set => Bundle.SetDouble(value);
        }
    }
}

/*
 * Carries one guest flag into the add-card screen. The flag is stored in the inherited parameter
 * bundle and reads back false when it was never set.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.CreditCard
{
    public class AddCreditCardParameters : Parameters
    {
        public AddCreditCardParameters(bool isGuest)
        {
            IsGuest = isGuest;
        }

        public bool IsGuest
        {
            get => Bundle.GetBool(defaultValue: false);
            set => Bundle.SetBool(value);
        }
    }
}

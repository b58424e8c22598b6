/*
 * Result sent back from the promo code screen. IsInvalidOrderTime reads false unless set, and only
 * the invalid-order-time error path sets it true.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Rewards.PromoCode
{
    public class PromoCodeResult : Result
    {
        public PromoCodeResult(bool isInvalidOrderTime = false)
        {
            IsInvalidOrderTime = isInvalidOrderTime;
        }

        public bool IsInvalidOrderTime
        {
            get => Bundle.GetBool(defaultValue: false);
            private set => Bundle.SetBool(value);
        }
    }
}

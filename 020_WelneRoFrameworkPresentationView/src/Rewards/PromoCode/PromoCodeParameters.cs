/*
 * Carries the promo code screen's title, hint and optional order id in the parameter Bundle, and
 * each property reads back null when nothing was stored. The two-argument constructor leaves
 * OrderId unset, and the interactor takes that as no order.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Rewards.PromoCode
{
    public class PromoCodeParameters : Parameters
    {
        public PromoCodeParameters(
            string title,
            string hint)
        {
            Title = title;
            Hint = hint;
        }

        public PromoCodeParameters(
            string title,
            string hint,
            string orderId)
        {
            Title = title;
            Hint = hint;
            OrderId = orderId;
        }

        public string Title
        {
            get => Bundle.GetString(defaultValue: null);
            private set => Bundle.SetString(value);
        }

        public string Hint
        {
            get => Bundle.GetString(defaultValue: null);
            private set => Bundle.SetString(value);
        }

        public string OrderId
        {
            get => Bundle.GetString(defaultValue: null);
            private set => Bundle.SetString(value);
        }
    }
}

/*
 * Declares promo code screen actions, including asynchronously sending a code for an order id and
 * reporting a promo code result with a result code.
 */
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Rewards.PromoCode
{
    public interface IPromoCodeInteractor : IInteractor
    {
        void Initialize(PromoCodeViewModel viewModel);

        void Back();

        void SetResult(
            ResultCode resultCode,
            PromoCodeResult promoCodeResult);

        Task SendPromoCodeAsync(
            string orderId,
            string promoCodeText);
    }
}

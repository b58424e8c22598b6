using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.Views.Interactor;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderReview
{
    /// <summary>
    /// The <see cref="IOrderReviewInteractor"/> interface, OrderReview iteractor.
    /// </summary>
    public interface IOrderReviewInteractor : WelneRo.Framework.Views.Interactor.IInteractor
    {
        /// <summary>
        /// Navigates to suggested sell with actionable upsell.
        /// </summary>
        /// <param name="upsellPickerResult">Upsell picker result with
        /// actionable upsell of any type.</param>
        /// <param name="checkoutOrder">Initial checkout order.</param>
        Task NavigateSuggestedSellAsync(
            UpsellPickerResult upsellPickerResult,
            CheckoutOrder checkoutOrder);
    }
}

/*
 * Declares navigation for the ordering area: back with or without a result constrained to Result,
 * and moves to checkout, confirmation, review, cards, pickup time, contact info, lost products,
 * recents and favorites, custom tips and delivery instructions. Most moves require a source
 * implementing ILifecycleViewModelWithResultHandler. Confirmation, review, and recents and
 * favorites accept any lifecycle view model.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Ordering.LostProducts;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.ContactInfo;
using WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Framework.Presentation.Views.Ordering.PickupTime;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips;
using WelneRo.Framework.Presentation.Views.Ordering.DeliveryInstructions;

namespace WelneRo.Framework.Presentation.Views.Ordering
{
    public interface IOrderingNavigationService
    {
        void NavigateBack(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// TResult must derive from Result and matches the type the source declares.
        /// </summary>
        void NavigateBack<TResult>(
            ILifecycleViewModelWithResult<TResult> fromViewModel,
            ResultCode resultCode,
            TResult result)
            where TResult : Result;

        /// <summary>
        /// A dedicated back overload for the order review view model that carries no result.
        /// </summary>
        void NavigateBack(OrderReviewViewModel fromViewModel);

        void NavigateToOrderConfirmation(ILifecycleViewModel fromViewModel, OrderConfirmationParameters parameters);

        void NavigateToOrderReview(ILifecycleViewModel fromViewModel, OrderReviewParameters parameters);

        /// <summary>
        /// Checkout, add credit card, add gift card and low gift card balance take no parameters
        /// object.
        /// </summary>
        void NavigateToCheckout(ILifecycleViewModelWithResultHandler fromViewModel);

        void NavigateToAddCreditCard(ILifecycleViewModelWithResultHandler fromViewModel);

        void NavigateToAddGiftCard(ILifecycleViewModelWithResultHandler fromViewModel);

        void NavigateToLowGiftCardBalance(ILifecycleViewModelWithResultHandler fromViewModel);

        void NavigateToPickupTime(ILifecycleViewModelWithResultHandler fromViewModel, PickupTimeParameters parameters);

        void NavigateToContactInfo(ILifecycleViewModelWithResultHandler fromViewModel, ContactInfoParameters parameters);

        void NavigateToLostProducts(ILifecycleViewModelWithResultHandler fromViewModel, LostProductsParameters parameters);

        void NavigateToRecentsAndFavorites(ILifecycleViewModel fromViewModel, RecentsAndFavoritesParameters parameters);

        void NavigateToCustomTips(ILifecycleViewModelWithResultHandler fromViewModel, CustomTipsParameters parameters);

        void NavigateToDeliveryInstructions(ILifecycleViewModelWithResultHandler fromViewModel,
            DeliveryInstructionsParameters parameters);
    }
}

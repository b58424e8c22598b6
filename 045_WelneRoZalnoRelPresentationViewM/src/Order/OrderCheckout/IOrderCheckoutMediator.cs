using System;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout
{
    /// <summary>
    /// Interface for allow communication of various controls in Order Checkout screen.
    /// </summary>
    public interface IOrderCheckoutMediator
    {
        /// <summary>
        /// Register the checkout view-model before calling the other members, since they forward to
        /// it.
        /// </summary>
        void SetOrderCheckoutViewModel(OrderCheckoutViewModel viewModel);

        /// <summary>
        ///     Set gift card info into a view model
        ///     returned from Add Gift Card Screen.
        /// </summary>
        void SetGiftCardInfo(GiftCardInfo giftCardInfo);

        /// <summary>
        ///     Set credit card info into a view model
        ///     returned from Add Credit Card Screen.
        /// </summary>
        void SetCreditCardInfo(CardInfo cardInfo);

        /// <summary>
        ///     Set reward or Offer info into a view model
        ///     returned from Add Reward Screen.
        /// </summary>
        void ApplyRewardOrOffer(string id, string orderId, Action onSuccess);

        /// <summary>
        ///     Removes reward or Offer info into a view model
        ///     returned from Add Reward Screen.
        /// </summary>
        void RemoveRewardOrOffer(Action onSuccess);

        /// <summary>
        /// Lets callers find out whether a promo code has to be removed before a reward or offer
        /// can be applied.
        /// </summary>
        bool IsPromoCodeApplied();

        /// <summary>
        /// onSuccess runs only after the promo code has been removed successfully.
        /// </summary>
        void RemovePromocode(Action onSuccess);

        /// <summary>
        /// Offers the user a choice between the applied promo code and the reward or offer with
        /// this id; the labels come from firstOption and secondOption.
        /// </summary>
        void ShowPromocodeByRewardOrOfferReplacementDialog(
            string id,
            string title,
            string description,
            string firstOption,
            string secondOption);
    }
}

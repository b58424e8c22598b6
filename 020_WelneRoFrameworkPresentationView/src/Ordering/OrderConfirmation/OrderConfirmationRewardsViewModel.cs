using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    /// <summary>Base order confirmation rewards view model</summary>
    public class OrderConfirmationRewardsViewModel : ViewModel
    {
        /// <summary>
        /// The constructor does no null check, unlike OrderInfoViewModel, so a null interactor
        /// fails only when the rewards command runs.
        /// </summary>
        private readonly IOrderConfirmationInteractor _orderConfirmationInteractor;
        private bool _isAvailable;

        /// <summary>Initializes a new instance of the <see cref="OrderConfirmationRewardsViewModel" /> class.</summary>
        /// <param name="orderConfirmationInteractor">The order confirmation interactor.</param>
        public OrderConfirmationRewardsViewModel(IOrderConfirmationInteractor orderConfirmationInteractor) => _orderConfirmationInteractor = orderConfirmationInteractor;

        /// <summary>Gets a value indicating whether this rewards module is available.</summary>
        public bool IsAvailable
        {
            get => _isAvailable;
            private set => RaiseAndSetIfChangedValue(ref _isAvailable, value);
        }

        /// <summary>Gets the rewards command.</summary>
        public Command RewardsCommand => CommandProvider.Get(RewardsAction);

        /// <summary>Sets the availability state.</summary>
        /// <param name="isAvailable">if set to <c>true</c> [is available].</param>
        public void SetAvailableState(bool isAvailable) => IsAvailable = isAvailable;

        /// <summary>Sets the order information</summary>
        /// <param name="orderConfirmationInfo">The order confirmation information.</param>
        public virtual void SetOrderConfirmationInfo(Core.Services.Order.Models.OrderConfirmationInfo orderConfirmationInfo) { }

        /// <summary>
        /// Synchronous, so the command is obtained with Get rather than GetForAsync.
        /// </summary>
        private void RewardsAction() => _orderConfirmationInteractor.ViewRewards();
    }
}

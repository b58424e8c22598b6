/*
 * Interactor for the reward details screen. Every dependency is passed straight to the generic
 * RewardInteractor base, and this class adds only Back, which uses members the base exposes.
 */
namespace WelneRo.Framework.Presentation.Views.Rewards.RewardDetails
{
    using WelneRo.Framework.Application.Services.UserInteraction;
    using FlexiMvvm.Operations;
    using WelneRo.Framework.Core.Services.Order;
    using WelneRo.Framework.Core.Services.Order.Commands;

    /// <exclude/>
    public class RewardDetailsInteractor : RewardInteractor<RewardDetailsViewModel>,
        IRewardDetailsInteractor
    {
        /// <exclude/>
        public RewardDetailsInteractor(
            ISetRewardCommand setRewardCommand,
            IOperationFactory operationFactory,
            IRewardsNavigationService rewardsNavigationService,
            IUserInteractionService userInteractionService,
            IOrderRepository orderRepository)
            : base(
                setRewardCommand,
                operationFactory,
                rewardsNavigationService,
                userInteractionService,
                orderRepository)
        {
        }

        /// <exclude/>
        public virtual void Back()
        {
            // ViewModel and RewardsNavigationService both come from the base class, and whichever
            // view model it holds is handed to NavigateBack.
            RewardsNavigationService.NavigateBack(ViewModel);
        }
    }
}

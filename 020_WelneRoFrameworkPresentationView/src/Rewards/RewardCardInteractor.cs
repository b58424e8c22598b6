/*
 * Provides the card-level reward actions. It reuses the redeem-in-store and redeem-in-app flows
 * inherited from RewardInteractor and adds navigation to a reward's detail screen. The view model
 * that Initialize stores in the base class is the source of every navigation here, so Initialize
 * has to run before MoreDetails or either redeem call.
 */
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderReward;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using Strings = WelneRo.Framework.Resources.Strings;

namespace WelneRo.Framework.Presentation.Views.Rewards
{
    public class RewardCardInteractor : RewardInteractor<ILifecycleAwareViewModel>, IRewardCardInteractor
    {
        public RewardCardInteractor(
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

        /// <summary>
        /// The parameters are forwarded unchanged. The details screen gets whatever the card built,
        /// such as the special-offer card's type, id, name, image and expiry.
        /// </summary>
        public virtual void MoreDetails(RewardDetailsParameters parameters)
        {
            RewardsNavigationService.NavigateToRewardDetails(ViewModel, parameters);
        }
    }
}

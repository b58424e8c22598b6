/*
 * Holds the close interaction that RewardQrCodeViewModel raises and RedeemRewardViewModel listens
 * to when both share one instance.
 */
using FlexiMvvm;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemReward
{
    public class RedeemRewardMediator : ObservableObject, IRedeemRewardMediator
    {
        public Interaction CloseInteraction { get; } = new Interaction();
    }
}

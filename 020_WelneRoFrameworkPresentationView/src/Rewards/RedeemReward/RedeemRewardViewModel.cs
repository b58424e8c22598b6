/*
 * Hosts the redeem-reward flow. A first initialization opens the manual amount entry screen, and
 * while active the screen listens for the mediator's close request. Both that request and
 * CloseCommand navigate back from this screen.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Commands;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemReward
{
    public class RedeemRewardViewModel : LifecycleViewModelBase
    {
        private readonly IRewardsNavigationService _rewardsNavigationService;
        private readonly IRedeemRewardMediator _redeemRewardMediator;

        public RedeemRewardViewModel(IRewardsNavigationService rewardsNavigationService, IRedeemRewardMediator redeemRewardMediator)
        {
            _rewardsNavigationService = rewardsNavigationService;
            _redeemRewardMediator = redeemRewardMediator;
        }

        public Command CloseCommand => CommandProvider.Get(Close);

        public override void Initialize(bool recreated)
        {
            base.Initialize(recreated);
            // A recreated screen skips this step, so the entry screen is opened only on first
            // creation.
            if (!recreated)
            {
                _rewardsNavigationService.NavigateToManualEnteringReward(this);
            }
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Subscribes anew on each activation, and the weak subscription is disposed with
            // LifecycleDisposable.
            _redeemRewardMediator.CloseInteraction
                .RequestedWeakSubscribe(CloseRequested)
                .DisposeWith(LifecycleDisposable);
        }

        private void CloseRequested(object sender, EventArgs e)
        {
            Close();
        }

        private void Close()
        {
            _rewardsNavigationService.NavigateBack(this);
        }
    }
}

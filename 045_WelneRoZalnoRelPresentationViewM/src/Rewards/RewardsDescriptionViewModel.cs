/*
 * Shows the rewards description screen, taking loyalty data from its navigation parameters and
 * formatting a points text from the gold level threshold. Initialize must run before PointsInfo is
 * read, since the loyalty field stays null until then.
 */
using FlexiMvvm.Commands;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards
{
    public class RewardsDescriptionViewModel : FrameworkViewModelBase<RewardsDescriptionParameters>, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private LoyaltyInfo _loyaltyInfo;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public RewardsDescriptionViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        /// <summary>
        /// Inserts GoldLevelMinPoints into the localized resource string; it is computed on each
        /// read and raises no change notification of its own.
        /// </summary>
        public string PointsInfo => string.Format(
            Strings.Rewards_Spend_And_Earn_Desription,
            _loyaltyInfo.GoldLevelMinPoints);

        public override void Initialize(RewardsDescriptionParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);

            // Reading LoyaltyInfo deserializes it from the bundle, so it is read once here and the
            // resulting object is kept for PointsInfo.
            _loyaltyInfo = parameters.LoyaltyInfo;
        }

        private void NavigateBack()
        {
            _navigationService.NavigateBack(this, true);
        }
    }
}

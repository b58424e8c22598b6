/*
 * Sends the earn-points screen's back and scan-barcode actions to the rewards navigation service,
 * together with the view model stored by Initialize. Initialize has to run first, or both actions
 * pass a null view model.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Rewards.EarnPoints
{
    public class EarnPointsInteractor : IEarnPointsInteractor
    {
        private readonly IRewardsNavigationService _rewardsNavigationService;
        /// <summary>
        /// Null until Initialize is called.
        /// </summary>
        private EarnPointsViewModel _viewModel;

        public EarnPointsInteractor(IRewardsNavigationService rewardsNavigationService)
        {
            _rewardsNavigationService = rewardsNavigationService;
        }

        public virtual void Initialize(EarnPointsViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public virtual void Back()
        {
            _rewardsNavigationService.NavigateBack((ILifecycleViewModel)_viewModel);
        }

        public virtual void ScanBarcode()
        {
            _rewardsNavigationService.NavigateToScanBarcode(_viewModel);
        }
    }
}

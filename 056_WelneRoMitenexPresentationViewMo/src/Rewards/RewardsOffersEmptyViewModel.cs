/*
 * Wraps a given EmptyStateViewModel so the offers list can hold it as an
 * IRewardsOfferItemViewModel alongside offer entries. Instances come only from Create.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.EmptyState;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    public class RewardsOffersEmptyViewModel : ViewModel, IRewardsOfferItemViewModel
    {
        private RewardsOffersEmptyViewModel(EmptyStateViewModel emptyStateViewModel)
        {
            // Stored as given, with no null check.
            EmptyStateViewModel = emptyStateViewModel;
        }

        #region Properties

        public EmptyStateViewModel EmptyStateViewModel { get; }

        #endregion
        #region Methods

        public static RewardsOffersEmptyViewModel Create(EmptyStateViewModel emptyStateViewModel)
        {
            return new RewardsOffersEmptyViewModel(emptyStateViewModel);
        }

        #endregion
    }
}

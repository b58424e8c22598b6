using System;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.LoyaltyPoints
{
    /// <summary>
    /// Mediators for sharing data between home and rewards view-models.
    /// </summary>
    public interface ILoyaltyMediator
    {
        /// <summary>
        /// Call this first: the other members depend on the view-model and the loader given here,
        /// and Refresh runs loadLoyaltyInfo again.
        /// </summary>
        void Initialize(ILifecycleViewModel viewModel, Func<Task> loadLoyaltyInfo);

        void NavigateToHowItWorks(RewardsDescriptionParameters parameters = null);

        void Refresh();
    }
}

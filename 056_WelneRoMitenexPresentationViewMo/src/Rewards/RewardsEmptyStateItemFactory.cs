using FlexiMvvm.Commands;
using WelneRo.Mitenex.Presentation.ViewModels.Shared;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    /// <summary>
    /// Factory class that creates a view model for empty state list item.
    /// </summary>
    public static class RewardsEmptyStateItemFactory
    {
        /// <summary>
        /// The texts are fixed literals here, not localized resources, and no image is shown.
        /// </summary>
        public static EmptyStateItemViewModel CreateForNotLoggedInState(Command actionCommand)
        {
            return EmptyStateItemViewModel.Create(
                EmptyStateImage.None,
                "rewards",
                "please sign up to earn rewards",
                "sign up",
                actionCommand);
        }
    }
}

using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards.LoyaltyProgramDetails
{
    /// <summary>
    /// One line of the list showing a guest what the program gives.
    /// </summary>
    public class LoyaltyProgramDetailsGuestRewardsItemViewModel : ViewModel
    {
        public LoyaltyProgramDetailsGuestRewardsItemViewModel(string guestReward)
        {
            GuestReward = guestReward;
        }

        public string GuestReward { get; }
    }
}

/*
 * Holds one refer-friend text string, set once through Create and never changed afterwards.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    public class RewardsReferFriendItemViewModel : ViewModel
    {
        private RewardsReferFriendItemViewModel(string referFriendText)
        {
            // Stored as given, with no null or empty check.
            ReferFriendText = referFriendText;
        }

        #region Properties

        public string ReferFriendText { get; }

        #endregion

        #region Methods

        public static RewardsReferFriendItemViewModel Create(string referFriendText)
        {
            return new RewardsReferFriendItemViewModel(referFriendText);
        }

        #endregion
    }
}

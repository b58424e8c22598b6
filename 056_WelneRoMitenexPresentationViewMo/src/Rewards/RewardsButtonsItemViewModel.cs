/*
 * Bundles three button titles with their three commands into an immutable list-item view model for
 * the rewards screen. Instances are built only through the static Create method, because the
 * constructor is private. Every property is get-only and is set once there, so no change
 * notifications are raised afterwards.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    public class RewardsButtonsItemViewModel : ViewModel
    {
        #region Constructors

        /// <summary>
        /// Private, so outside code must call Create to get an instance; the arguments are stored
        /// exactly as given, with no null checks.
        /// </summary>
        private RewardsButtonsItemViewModel(string earnTitle, string redeemRewardTitle, 
            string useInCartTitle, Command earnCommand, Command redeemCommand, Command useInCartCommand)
        {
            EarnTitle = earnTitle;
            RedeemRewardTitle = redeemRewardTitle;
            UseInCartTitle = useInCartTitle;
            EarnCommand = earnCommand;
            RedeemCommand = redeemCommand;
            UseInCartCommand = useInCartCommand;
        }
        #endregion


        public string EarnTitle { get; }

        public string RedeemRewardTitle { get; }

        public string UseInCartTitle { get; }

        public Command EarnCommand { get; }

        public Command RedeemCommand { get; }

        public Command UseInCartCommand { get; }

        #region Methods
        public static RewardsButtonsItemViewModel Create(string earnTitle, string redeemRewardTitle,
            string useInCartTitle, Command earnCommand, Command redeemCommand, Command useInCartCommand)
        {
            return new RewardsButtonsItemViewModel(earnTitle, redeemRewardTitle, useInCartTitle, earnCommand, redeemCommand, useInCartCommand);
        }

        #endregion
    }
}

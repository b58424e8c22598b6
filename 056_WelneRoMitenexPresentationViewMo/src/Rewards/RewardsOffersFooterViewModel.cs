/*
 * Holds two label texts and two commands for the offers footer. All are supplied through Create
 * and cannot change afterwards, so new texts or commands need a new instance.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    public class RewardsOffersFooterViewModel : ViewModel
    {
        /// <summary>
        /// Texts come before commands, and both strings and both Command parameters share a type.
        /// Swapped arguments still compile but bind the wrong label or action.
        /// </summary>
        private RewardsOffersFooterViewModel(string addRewardText, string viewHistoryText, Command addRewardCommand, Command viewHistoryCommand)
        {
            AddRewardText = addRewardText;
            ViewHistoryText = viewHistoryText;
            AddRewardCommand = addRewardCommand;
            ViewHistoryCommand = viewHistoryCommand;
        }

        #region Properties

        public string AddRewardText { get; }

        public string ViewHistoryText { get; }

        public Command AddRewardCommand { get; }

        public Command ViewHistoryCommand { get; }

        #endregion

        #region Methods

        public static RewardsOffersFooterViewModel Create(string addRewardText, string viewHistoryText, Command addRewardCommand, Command viewHistoryCommand)
        {
            return new RewardsOffersFooterViewModel(addRewardText, viewHistoryText, addRewardCommand, viewHistoryCommand);
        }

        #endregion
    }
}

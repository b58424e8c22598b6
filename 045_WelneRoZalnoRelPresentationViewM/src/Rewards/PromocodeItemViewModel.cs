/*
 * Presents one loyalty reward as a list item with its name and optional end date, plus a
 * terms-and-conditions command. The command checks the reward's description: when it is blank, the
 * loyalty service is asked to open the general program description, with the call not awaited;
 * otherwise the reward is passed to an interaction so the view can show its own terms.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards
{
    public class PromocodeItemViewModel : ViewModel
    {
        private readonly ILoyaltyService _loyaltyService;
        private readonly Interaction<RewardInfo> _termsAndConditionInteraction;

        public PromocodeItemViewModel(
            RewardInfo product,
            Interaction<RewardInfo> termsAndConditionInteraction,
            ILoyaltyService loyaltyService)
        {
            RewardInfo = product;
            _termsAndConditionInteraction = termsAndConditionInteraction;
            _loyaltyService = loyaltyService;
        }

        public RewardInfo RewardInfo { get; }

        public string Name => RewardInfo.Name;

        public DateTime? ExpirationDate => RewardInfo.EndDate;

        public Command TermsAndConditionsCommand =>
            CommandProvider.Get(TermsAndConditionsAction);

        private void TermsAndConditionsAction()
        {
            // A description that holds only whitespace counts as blank, so it also falls back to
            // the program description.
            if (string.IsNullOrWhiteSpace(RewardInfo.Description))
            {
                _loyaltyService.OpenLoyaltyProgramDescriptionAsync().FireAndForget();
            }
            else
            {
                _termsAndConditionInteraction.RaiseRequested(RewardInfo);
            }
        }
    }
}

/*
 * Wraps one SpecialOfferCardViewModel so it can sit in the offers list as an
 * IRewardsOfferItemViewModel.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Presentation.Views.Rewards;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    public class RewardsOffersItemViewModel : ViewModel, IRewardsOfferItemViewModel
    {
        #region Constructor

        private RewardsOffersItemViewModel(SpecialOfferCardViewModel specialOfferCard)
        {
            SpecialOfferCard = specialOfferCard;
        }

        #endregion
        #region Properties

        public SpecialOfferCardViewModel SpecialOfferCard { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Copies id, name, description, image URL, end date and display end date from the offer,
        /// in that order, into a new card. It hands the interactor to that card. A null reward
        /// throws NullReferenceException.
        /// </summary>
        public static RewardsOffersItemViewModel Create(SpecialOffer reward, IRewardCardInteractor specialOfferInteractor)
        {
            return new RewardsOffersItemViewModel(
                new SpecialOfferCardViewModel(
                    reward.Id,
                    reward.Name,
                    reward.Description,
                    reward.ImageUrl,
                    reward.EndDate,
                    reward.DisplayEndDate,
                    specialOfferInteractor
                )
            );
        }

        #endregion
    }
}

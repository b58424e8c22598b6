/*
 * Holds a single offers title string, set once through Create and fixed for the life of the
 * instance.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    public class RewardsOffersHeaderViewModel : ViewModel
    {
        private RewardsOffersHeaderViewModel(string offersTitle)
        {
            OffersTitle = offersTitle;
        }

        #region Properties

        public string OffersTitle { get; }

        #endregion
        #region Methods

        public static RewardsOffersHeaderViewModel Create(string offersTitle)
        {
            return new RewardsOffersHeaderViewModel(offersTitle);
        }

        #endregion
    }
}

/*
 * Backs a modal screen whose only action is closing it. NavigateBackCommand navigates back, then
 * reports a modal-close analytics event with this screen's title string.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.FavoriteLocation
{
    public class FavoriteLocationRemoveErrorViewModel : LifecycleViewModelBase
    {
        /// <summary>
        /// Created for each instance and exposed to the view; nothing in this class changes it.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        private readonly ILocationsNavigationService _navigationService;

        public FavoriteLocationRemoveErrorViewModel(
            ILocationsNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        private void NavigateBack()
        {
            // Navigation happens first and the close event is tracked afterward. Only the title
            // string is passed, with no location details.
            _navigationService.NavigateBack(this);
            
            Application.Analytics.Analytics.Current.TrackCloseModal(Strings.FavoriteLocationRemoveError_Title);
        }
    }
}

/*
 * Declares a mediator that holds three map-related view-models, each registered through its own
 * setter. Two of them can be read back through getters. It also switches between the map and
 * locations screens, opens store details, returns a ResultCode with a StoreDetailsResultBase, and
 * triggers favorite-store updates on the map and in the list.
 */
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    /// <summary>
    /// Mediators for sharing data between Map related view-models.
    /// </summary>
    public interface IMapMediator
    {
        void SetMapLocationsViewModel(MapLocationsViewModel viewModel);

        void SetMapViewModel(MapViewModel viewModel);

        void SetLocationsViewModel(LocationsViewModel viewModel);

        void NavigateBack(ResultCode resultCode, StoreDetailsResultBase result);

        void ShowMapScreen();

        void ShowLocationsScreen();

        void NavigateToStoreDetails(StoreDetailsParameters parameters);

        MapViewModel GetMapViewModel();

        LocationsViewModel GetLocationsViewModel();

        void TriggerFavoriteStoresMapUpdate();

        void TriggerFavoriteStoresLocationsListUpdate();
    }
}

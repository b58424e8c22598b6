/*
 * Mediator for the locations screen and its list and map child view models. Setters register each
 * view model. The other members switch between map and list, open store details from a Location or
 * from selected-location info, select a location asynchronously, report the supported delivery
 * modes, or clear the mediator.
 */
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Locations;
using System.Collections.Generic;

namespace WelneRo.Framework.Presentation.Views.Locations
{
    public interface ILocationsMediator
    {
        void SetLocationsViewModel(LocationsViewModel locationsViewModel);

        void SetLocationListViewModel(LocationList.LocationListViewModel viewModel);

        void SetLocationMapViewModel(LocationMap.LocationMapViewModel viewModel);

        void ShowLocationMapScreen();

        void ShowLocationListScreen();

        void NavigateToStoreDetails(Location location);

        void NavigateToStoreDetails(SelectedLocationInfo selectedStoreInfo);

        Task SelectLocationAsync(SelectedLocationInfo locationInfo);

        IReadOnlyCollection<DeliveryMode> GetSupportedDeliveryModes();

        void Clear();
    }
}

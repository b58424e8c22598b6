/*
 * Lets the location screens reach the parent locations view model, and the list and map view
 * models, without keeping any of them alive. Each view model registers itself through a Set
 * method, which stores only a weak reference. Every forwarding method then does nothing when no
 * view model was registered or it has been collected. Navigation, mode changes, selection and
 * delivery-mode queries all go to the parent LocationsViewModel, while Clear walks list, map and
 * parent in that order.
 */
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Presentation.Views.Locations.LocationList;
using WelneRo.Framework.Presentation.Views.Locations.LocationMap;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Locations
{
    public class LocationsMediator : ILocationsMediator
    {
        /// <summary>
        /// Weak references let the registered view models be collected once their screens are gone,
        /// so the mediator never extends their lifetime. A later Set call replaces the earlier
        /// registration.
        /// </summary>
        private WeakReference<LocationsViewModel>? _locationsViewModelWeakReference;
        private WeakReference<LocationMapViewModel>? _locationMapViewModelWeakReference;
        private WeakReference<LocationListViewModel>? _locationListViewModelWeakReference;

        public void SetLocationsViewModel(LocationsViewModel viewModel)
        {
            _locationsViewModelWeakReference = new WeakReference<LocationsViewModel>(viewModel);
        }

        public void SetLocationMapViewModel(LocationMapViewModel viewModel)
        {
            _locationMapViewModelWeakReference = new WeakReference<LocationMapViewModel>(viewModel);
        }

        public void SetLocationListViewModel(LocationListViewModel viewModel)
        {
            _locationListViewModelWeakReference = new WeakReference<LocationListViewModel>(viewModel);
        }

        public void NavigateBack()
        {
            if (_locationsViewModelWeakReference != null &&
                _locationsViewModelWeakReference.TryGetTarget(out var outTarget))
            {
                outTarget.NavigateBackCommand.Execute();
            }
        }

        /// <summary>
        /// ChangeModeCommand toggles the mode, so it is executed only when the parent is not
        /// already in map mode. Calling this twice therefore leaves map mode on instead of flipping
        /// back.
        /// </summary>
        public void ShowLocationMapScreen()
        {
            if (_locationsViewModelWeakReference != null &&
                _locationsViewModelWeakReference.TryGetTarget(out var outTarget) &&
                outTarget.IsMapMode == false)
            {
                outTarget.ChangeModeCommand.Execute();
            }
        }

        /// <summary>
        /// Mirrors ShowLocationMapScreen: it toggles only while map mode is on.
        /// </summary>
        public void ShowLocationListScreen()
        {
            if (_locationsViewModelWeakReference != null &&
                _locationsViewModelWeakReference.TryGetTarget(out var outTarget) &&
                outTarget.IsMapMode)
            {
                outTarget.ChangeModeCommand.Execute();
            }
        }

        public async Task SelectLocationAsync(SelectedLocationInfo locationInfo)
        {
            if (_locationsViewModelWeakReference != null &&
                _locationsViewModelWeakReference.TryGetTarget(out var outTarget))
            {
                await outTarget.SelectLocationAsync(locationInfo);
            }
        }

        /// <summary>
        /// Falls back to an empty list when the parent view model is unavailable, so callers never
        /// receive null.
        /// </summary>
        public IReadOnlyCollection<DeliveryMode> GetSupportedDeliveryModes()
        {
            IReadOnlyCollection<DeliveryMode> result = new List<DeliveryMode>();
            if (_locationsViewModelWeakReference != null &&
                _locationsViewModelWeakReference.TryGetTarget(out var outTarget))
            {
               result = outTarget.GetSupportedDeliveryModes();
            }

            return result;
        }

        /// <summary>
        /// Each live view model is cleared and its reference then set to null, so the forwarding
        /// methods do nothing until a view model registers again. A reference whose target was
        /// already collected is left set, and its TryGetTarget keeps returning false.
        /// </summary>
        public void Clear()
        {
            if (_locationListViewModelWeakReference != null &&
                _locationListViewModelWeakReference.TryGetTarget(out var outTarget))
            {
                outTarget.Clear();
                _locationListViewModelWeakReference = null;
            }

            if (_locationMapViewModelWeakReference != null &&
                _locationMapViewModelWeakReference.TryGetTarget(out var outTarget2))
            {
                outTarget2.Clear();
                _locationMapViewModelWeakReference = null;
            }

            if (_locationsViewModelWeakReference != null &&
                _locationsViewModelWeakReference.TryGetTarget(out var outTarget3))
            {
                outTarget3.Clear();
                _locationsViewModelWeakReference = null;
            }
        }

        /// <summary>
        /// This overload takes a full Location and routes it to the cached-details command. The
        /// overload below takes a SelectedLocationInfo instead.
        /// </summary>
        public void NavigateToStoreDetails(Location location)
        {
            if (_locationsViewModelWeakReference != null &&
                _locationsViewModelWeakReference.TryGetTarget(out var outTarget))
            {
                outTarget.NavigateToCachedStoreDetailsCommand.Execute(location);
            }
        }

        public void NavigateToStoreDetails(SelectedLocationInfo selectedStoreInfo)
        {
            if (_locationsViewModelWeakReference != null &&
                _locationsViewModelWeakReference.TryGetTarget(out var outTarget))
            {
                outTarget.NavigateToStoreDetailsCommand.Execute(selectedStoreInfo);
            }
        }
    }
}

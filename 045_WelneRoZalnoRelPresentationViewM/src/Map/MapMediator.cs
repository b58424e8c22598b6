/*
 * Lets the map-locations container and its map and list child view models reach each other without
 * holding strong references. Each view model registers itself through a Set method. Later calls
 * look the target up and, where guarded, do nothing when it was never registered or has been
 * collected.
 */
using System;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    using WelneRo.ZalnoRel.Common.Utils;
    using System.Reactive;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using FlexiMvvm.ViewModels;
    using LocationBar;
    using StoreDetails;

    /// <summary>
    /// A Class to remote call between <see cref="MapLocationsViewModel"/>, <see cref="MapViewModel"/> and <see cref="LocationsViewModel"/> classes.
    /// </summary>
    public class MapMediator : IMapMediator
    {
        /// <summary>
        /// Weak references, so this mediator never keeps a screen's view model alive after the
        /// screen is gone.
        /// </summary>
        private WeakReference<MapLocationsViewModel> _mapLocationsViewModelWeakReference;
        private WeakReference<MapViewModel> _mapViewModelWeakReference;
        private WeakReference<LocationsViewModel> _locationsViewModelWeakReference;

        public MapViewModel GetMapViewModel()
        {
            // Returns null when the target has been collected.
            _mapViewModelWeakReference.TryGetTarget(out var viewModel);
            return viewModel;
        }

        public LocationsViewModel GetLocationsViewModel()
        {
            _locationsViewModelWeakReference.TryGetTarget(out var viewModel);
            return viewModel;
        }

        public void SetMapLocationsViewModel(MapLocationsViewModel viewModel)
        {
            // Each registration replaces the previous one, so only the latest instance is reached.
            _mapLocationsViewModelWeakReference = new WeakReference<MapLocationsViewModel>(viewModel);
        }

        public void SetMapViewModel(MapViewModel viewModel)
        {
            _mapViewModelWeakReference = new WeakReference<MapViewModel>(viewModel);
        }

        public void SetLocationsViewModel(LocationsViewModel viewModel)
        {
            _locationsViewModelWeakReference = new WeakReference<LocationsViewModel>(viewModel);
        }

        public void NavigateBack(ResultCode resultCode, StoreDetailsResultBase result)
        {
            if (_mapLocationsViewModelWeakReference != null && _mapLocationsViewModelWeakReference.TryGetTarget(out MapLocationsViewModel viewModel))
            {
                // Forwards to the overload that keeps only Ok results with a value, converting
                // them before the selection is completed.
                viewModel.SetResult(resultCode, result);
            }
        }

        public void ShowMapScreen()
        {
            // ChangeModeCommand toggles, so it runs only when the current mode differs from the
            // requested one; calling ShowMapScreen while already on the map changes nothing.
            if (_mapLocationsViewModelWeakReference != null && _mapLocationsViewModelWeakReference.TryGetTarget(out var viewModel)
                && !viewModel.IsMapMode)
            {
                viewModel.ChangeModeCommand.Execute();
            }
        }

        public void ShowLocationsScreen()
        {
            if (_mapLocationsViewModelWeakReference != null && _mapLocationsViewModelWeakReference.TryGetTarget(out var viewModel)
                && viewModel.IsMapMode)
            {
                viewModel.ChangeModeCommand.Execute();
            }
        }

        public void NavigateToStoreDetails(StoreDetailsParameters parameters)
        {
            if (_mapLocationsViewModelWeakReference != null && _mapLocationsViewModelWeakReference.TryGetTarget(out var viewModel))
            {
                // Goes through the command rather than calling navigation directly.
                viewModel.NavigateToStoreDetailsCommand.Execute(parameters);
            }
        }

        public void TriggerFavoriteStoresMapUpdate()
        {
            if (_mapViewModelWeakReference != null && _mapViewModelWeakReference.TryGetTarget(out var viewModel))
            {
                // Not awaited: the refresh runs in the background and the caller returns at once.
                viewModel.UpdateFavoriteStores().FireAndForget();
            }
        }

        public void TriggerFavoriteStoresLocationsListUpdate()
        {
            if (_locationsViewModelWeakReference != null && _locationsViewModelWeakReference.TryGetTarget(out var viewModel))
            {
                viewModel.TryUpdateFavouriteStoresAndRefreshListAsync().FireAndForget();
            }
        }
    }
}

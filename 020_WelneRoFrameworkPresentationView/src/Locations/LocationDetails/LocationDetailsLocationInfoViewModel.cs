/*
 * Holds the displayed state of a location's info section: the location summary, id, formatted
 * distance, favorite flag and an accessibility decorator. UpdateLocation fills everything except
 * the favorite flag, which UpdateFavoriteState sets separately. The toggle command only runs the
 * caller's delegate, so IsFavorite changes only when the owner later calls UpdateFavoriteState.
 * Every setter is private and goes through SetProperty, so views are told of each change.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Globalization;
using WelneRo.Framework.Infrastructure.Utils;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails
{
    public class LocationDetailsLocationInfoViewModel : ViewModel
    {
        private readonly WeakFunc<Task> _toggleFavoriteWeakFunc;
        private LocationInfoViewModel _locationInfoViewModel;
        private long _locationId;
        private string _distance;
        private bool _isFavorite;
        private LocationDetailsLocationInfoAccessibilityDecorator _accessibilityDecorator;

        public LocationDetailsLocationInfoViewModel(Func<Task> toggleFavoriteAction)
        {
            _toggleFavoriteWeakFunc = new WeakFunc<Task>(toggleFavoriteAction);
        }

        public Command ToggleFavoriteCommand => CommandProvider.GetForAsync(ToggleFavoriteActionAsync);

        public LocationInfoViewModel LocationInfoViewModel
        {
            get => _locationInfoViewModel;
            private set => SetProperty(ref _locationInfoViewModel, value);
        }

        public long LocationId
        {
            get => _locationId;
            private set => SetProperty(ref _locationId, value);
        }

        public string Distance
        {
            get => _distance;
            private set => SetProperty(ref _distance, value);
        }

        public bool IsFavorite
        {
            get => _isFavorite;
            private set => SetProperty(ref _isFavorite, value);
        }

        public LocationDetailsLocationInfoAccessibilityDecorator AccessibilityDecorator
        {
            get => _accessibilityDecorator;
            private set => SetProperty(ref _accessibilityDecorator, value);
        }

        public void UpdateLocation(Location location, double? distanceToLocation)
        {
            Guard.NotNull(location, nameof(location));

            // This must be assigned before the decorator below, because the decorator's
            // constructor formats its label with LocationInfoViewModel.Name.
            LocationInfoViewModel = LocationInfoViewModel.Create(location);
            LocationId = location.LocationInfo.LocationId;
            Distance = DistanceFormatter.FormatDistance(distanceToLocation);
            // A new decorator is created on every update so that its label uses the new name;
            // after that it follows IsFavorite changes by itself.
            AccessibilityDecorator = new LocationDetailsLocationInfoAccessibilityDecorator(this);
        }

        public void UpdateFavoriteState(bool isFavorite)
        {
            // Before the first UpdateLocation, AccessibilityDecorator is null, so there is no
            // label to refresh yet.
            IsFavorite = isFavorite;
        }

        private async Task ToggleFavoriteActionAsync()
        {
            if (_toggleFavoriteWeakFunc.TryGetTarget(out var toggleFavoriteAction))
            {
                await _toggleFavoriteWeakFunc.Invoke(toggleFavoriteAction);
            }
        }
    }
}

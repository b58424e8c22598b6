/*
 * Reads a location's map data and selection flags once in the constructor. It also exposes a
 * command that runs the caller's async select delegate through a WeakFunc and does nothing when no
 * target is obtained.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Infrastructure.Utils;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails
{
    public class LocationDetailsMapViewModel : ViewModel
    {
        private readonly WeakFunc<Task> _selectLocationWeakAction;

        public LocationDetailsMapViewModel(Location location,
            Func<Task> selectLocationAction,
            bool isSelectable)
        {
            Guard.NotNull(location, nameof(location));
            Guard.NotNull(selectLocationAction, nameof(selectLocationAction));

            // A location without LocationInfo gives null Coordinates instead of throwing.
            Coordinates = location.LocationInfo?.Coordinates;
            IsOpen = location.IsOpen;
            SupportOnlineOrdering = location.SupportOnlineOrdering;
            // The location is selectable only when the caller allows it and the location supports
            // online ordering; for example, isSelectable true with SupportOnlineOrdering false
            // gives false.
            IsSelectable = isSelectable && SupportOnlineOrdering;
            _selectLocationWeakAction = new WeakFunc<Task>(selectLocationAction);
        }

        public Point Coordinates { get; }

        public bool IsOpen { get; }

        public bool SupportOnlineOrdering { get; }

        public bool IsSelectable { get; }

        public Command SelectLocationCommand => CommandProvider.GetForAsync(SelectLocationAsync);

        private async Task SelectLocationAsync()
        {
            if (_selectLocationWeakAction.TryGetTarget(out var action))
            {
                await _selectLocationWeakAction.Invoke(action);
            }
        }
    }
}

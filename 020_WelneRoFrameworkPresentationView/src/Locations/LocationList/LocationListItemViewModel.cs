/*
 * Row model for one location in the list. The constructor turns a Location into a
 * LocationInfoViewModel once, and the row exposes that model and its formatted distance to
 * bindings.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationList
{
    public class LocationListItemViewModel : ViewModel
    {
        private LocationInfoViewModel _locationInfo;

        public LocationListItemViewModel(Location location)
        {
            LocationInfo = LocationInfoViewModel.Create(location);
        }

        public LocationInfoViewModel LocationInfo
        {
            get
            {
                return _locationInfo;
            }

            private set
            {
                if (Equals(_locationInfo, value))
                {
                    return;
                }

                _locationInfo = value;
                // DistanceFormatted is computed from LocationInfo, so it is announced whenever
                // LocationInfo is replaced; with a null LocationInfo it yields null.
                RaisePropertyChanged(nameof(DistanceFormatted));
                RaisePropertyChanged(nameof(LocationInfo));
            }
        }

        public string DistanceFormatted => LocationInfo?.DistanceFormatted;
    }
}

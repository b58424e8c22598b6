/*
 * Wraps one location's data as a bindable view model and turns it into display text for the
 * address, opening state, distance, delivery modes and current hours. Create is the public entry
 * point: it unpacks a Location and its LocationInfo into the private constructor, which sets the
 * plain properties first and then builds the derived strings from them. Each setter skips an equal
 * value and raises change notifications for itself and for any computed property that reads it.
 * The hours text depends on IsOpen, the working hours and a reference date, so all three must be
 * in place before it is built.
 */
using FlexiMvvm;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Globalization;
using WelneRo.Framework.Resources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Presentation.Views.Locations
{
    public class LocationInfoViewModel : ViewModel
    {
        private long _id;
        private string _externalId;
        private string _name;
        private string _address;
        private string _state;
        private string _city;
        private string _zipCode;
        private Point _coordinates;
        private IReadOnlyCollection<DayWorkHours> _workingHours;
        private IReadOnlyCollection<DeliveryMode> _deliveryModes;
        private string _currentWorkTimeString;
        private double? _distance;
        private bool _supportOnlineOrdering;
        private bool _isFavorite;
        private bool _isOpen;
        private string _deliveryModesString;
        private string _locationDescription;
        /// <summary>
        /// Defaults to the device's local current time. Only the constructor that takes a date
        /// replaces it. It is the reference date for picking today's and tomorrow's hours.
        /// </summary>
        private readonly DateTimeOffset _locationDateTime = DateTime.Now;

        /// <summary>
        /// Assignment order matters here. Name must be set before FormatLocationDescription, and
        /// IsOpen before GetCurrentWorkHoursStateString, because both read those properties rather
        /// than parameters.
        /// </summary>
        private LocationInfoViewModel(
            long locationId,
            string externalId,
            string name,
            string address,
            string? state,
            string? city,
            string? zipCode,
            Point coordinates,
            double? distance,
            bool supportOnlineOrdering,
            bool isOpen,
            string? description,
            IEnumerable<DeliveryMode>? supportedDeliveryModes,
            IEnumerable<DayWorkHours>? workingHours)
        {
            Id = locationId;
            ExternalId = externalId;
            Name = name;
            Address = address;
            Coordinates = coordinates;
            Distance = distance;
            SupportOnlineOrdering = supportOnlineOrdering;
            IsOpen = isOpen;
            State = state;
            City = city;
            ZipCode = zipCode;
            // A null sequence becomes an empty list, so DeliveryModes and WorkingHours are never
            // null after construction and the formatters below can enumerate them.
            DeliveryModes = supportedDeliveryModes?.ToList() ?? new List<DeliveryMode>();
            DeliveryModesString = FormatDeliveryModesString(DeliveryModes);
            WorkingHours = workingHours?.ToList() ?? new List<DayWorkHours>();
            CurrentWorkTimeString = GetCurrentWorkHoursStateString(WorkingHours);
            LocationDescription = FormatLocationDescription(description);
        }

        /// <summary>
        /// The date passed in replaces the field's default, and CurrentWorkTimeString, which the
        /// chained constructor built with the default date, is built again with it.
        /// </summary>
        private LocationInfoViewModel(
            long locationId,
            string externalId,
            string name,
            string address,
            string? state,
            string? city,
            string? zipCode,
            Point coordinates,
            double? distance,
            bool supportOnlineOrdering,
            bool isOpen,
            string? description,
            IEnumerable<DeliveryMode>? supportedDeliveryModes,
            IEnumerable<DayWorkHours>? workingHours,
            DateTimeOffset locationDateTime)
            :
            this(
                locationId,
                externalId,
                name,
                address,
                state,
                city,
                zipCode,
                coordinates,
                distance,
                supportOnlineOrdering,
                isOpen,
                description,
                supportedDeliveryModes,
                workingHours)
        {
            // The hours string built in the chained constructor used the default date, so it is
            // built again with this value.
            _locationDateTime = locationDateTime;
            CurrentWorkTimeString = GetCurrentWorkHoursStateString(_workingHours);
        }

        /// <summary>
        /// Every setter in this class returns early on an equal value, so bindings are notified
        /// only of a real change.
        /// </summary>
        public long Id
        {
            get => _id;
            set
            {
                if (_id == value)
                    return;

                _id = value;

                RaisePropertyChanged(nameof(Id));
            }
        }

        public string ExternalId
        {
            get => _externalId;
            set
            {
                if (string.Equals(_externalId, value, StringComparison.Ordinal))
                    return;

                _externalId = value;

                RaisePropertyChanged(nameof(ExternalId));
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                    return;

                _name = value;

                RaisePropertyChanged(nameof(Name));
            }
        }

        public string Address
        {
            get => _address;
            set
            {
                if (string.Equals(_address, value, StringComparison.Ordinal))
                    return;

                _address = value;

                // FullAddressText is computed from Address, City, State and ZipCode, so each of
                // those setters also announces it.
                RaisePropertyChanged(nameof(FullAddressText));
                RaisePropertyChanged(nameof(Address));
            }
        }

        /// <summary>
        /// string.Format renders a null argument as empty text, so for example a null State leaves
        /// its slot in the format blank instead of throwing.
        /// </summary>
        public string? FullAddressText => string.Format(Strings.Locations_FullAddress_Format, Address, City, State, ZipCode);

        public string? State
        {
            get => _state;
            set
            {
                if (string.Equals(_state, value, StringComparison.Ordinal))
                    return;

                _state = value;

                RaisePropertyChanged(nameof(FullAddressText));
                RaisePropertyChanged(nameof(State));
            }
        }

        public string? City
        {
            get => _city;
            set
            {
                if (string.Equals(_city, value, StringComparison.Ordinal))
                    return;

                _city = value;

                RaisePropertyChanged(nameof(FullAddressText));
                RaisePropertyChanged(nameof(City));
            }
        }

        public string? ZipCode
        {
            get => _zipCode;
            set
            {
                if (string.Equals(_zipCode, value, StringComparison.Ordinal))
                    return;

                _zipCode = value;

                RaisePropertyChanged(nameof(FullAddressText));
                RaisePropertyChanged(nameof(ZipCode));
            }
        }

        public Point Coordinates
        {
            get => _coordinates;
            set
            {
                if (Equals(_coordinates, value))
                    return;

                _coordinates = value;

                RaisePropertyChanged(nameof(Coordinates));
            }
        }

        /// <summary>
        /// Only the constructors set this. For the List instances they pass, Equals compares
        /// references, so a new list holding the same entries still counts as a change.
        /// </summary>
        public IReadOnlyCollection<DayWorkHours>? WorkingHours
        {
            get => _workingHours;
            private set
            {
                if (Equals(WorkingHours, value))
                    return;

                _workingHours = value;

                RaisePropertyChanged(nameof(WorkingHours));
            }
        }

        public IReadOnlyCollection<DeliveryMode>? DeliveryModes
        {
            get => _deliveryModes;
            private set
            {
                if (Equals(DeliveryModes, value))
                    return;

                _deliveryModes = value;

                RaisePropertyChanged(nameof(DeliveryModes));
            }
        }

        public string? CurrentWorkTimeString
        {
            get => _currentWorkTimeString;
            private set
            {
                if (string.Equals(_currentWorkTimeString, value, StringComparison.Ordinal))
                    return;

                _currentWorkTimeString = value;

                RaisePropertyChanged(nameof(CurrentWorkTimeString));
            }
        }

        public double? Distance
        {
            get => _distance;
            private set
            {
                // Nullable.Equals treats two nulls as equal and a null against a number as
                // different, so clearing a known distance raises notifications.
                if (Nullable.Equals(Distance, value))
                    return;

                _distance = value;

                // DistanceFormatted reads Distance, so it is announced as well.
                RaisePropertyChanged(nameof(DistanceFormatted));
                RaisePropertyChanged(nameof(Distance));
            }
        }

        public string? DistanceFormatted => DistanceFormatter.FormatDistance(Distance);

        public bool SupportOnlineOrdering
        {
            get => _supportOnlineOrdering;
            private set
            {
                if (_supportOnlineOrdering == value)
                    return;

                _supportOnlineOrdering = value;

                // ErrorState reads SupportOnlineOrdering, so it is announced as well.
                RaisePropertyChanged(nameof(ErrorState));
                RaisePropertyChanged(nameof(SupportOnlineOrdering));
            }
        }

        public bool IsFavorite
        {
            get => _isFavorite;
            set
            {
                if (_isFavorite == value)
                    return;

                _isFavorite = value;

                RaisePropertyChanged(nameof(IsFavorite));
            }
        }

        public bool IsOpen
        {
            get => _isOpen;
            set
            {
                if (_isOpen == value)
                    return;

                _isOpen = value;

                // Only OpenState is announced with IsOpen. CurrentWorkTimeString also reads
                // IsOpen, but only when the constructors build it, so it keeps its earlier text
                // after this setter runs.
                RaisePropertyChanged(nameof(OpenState));
                RaisePropertyChanged(nameof(IsOpen));
            }
        }

        public string OpenState => IsOpen ? Strings.LocationInfo_Open_Text : Strings.LocationInfo_Closed_Text;

        public string? DeliveryModesString
        {
            get => _deliveryModesString;
            private set
            {
                if (string.Equals(_deliveryModesString, value, StringComparison.Ordinal))
                    return;

                _deliveryModesString = value;

                RaisePropertyChanged(nameof(DeliveryModesString));
            }
        }

        public string ErrorState => SupportOnlineOrdering ? string.Empty : Strings.Locations_OnlineOrderingIsNotAvailable_Text;

        public string? LocationDescription
        {
            get => _locationDescription;
            private set
            {
                if (string.Equals(_locationDescription, value, StringComparison.Ordinal))
                    return;

                _locationDescription = value;

                RaisePropertyChanged(nameof(LocationDescription));
            }
        }

        /// <summary>
        /// Builds the status line from the entries whose Day matches the reference date's weekday
        /// and the following weekday. When the location is open, it shows today's closing time;
        /// when it is closed, it shows tomorrow's opening time. Example: open on a Friday with a
        /// Friday closing time of 21:30 gives the open-until text containing 09:30 PM under an
        /// English culture.
        /// </summary>
        private string GetCurrentWorkHoursStateString(IEnumerable<DayWorkHours> workingHours)
        {
            var todayHours = workingHours.FirstOrDefault(w => w.Day == _locationDateTime.DayOfWeek);

            // Returns empty text when there is no entry for today, and also when there is none for
            // tomorrow. Both entries are required even though only one is shown.
            if (todayHours is null)
                return string.Empty;

            // AddDays(1) wraps the week, so a Saturday reference date looks up Sunday's entry.
            var tomorrowHours = workingHours.FirstOrDefault(w => w.Day == _locationDateTime.AddDays(1).DayOfWeek);

            if (tomorrowHours is null)
                return string.Empty;

            var isCurrentlyOpen = IsOpen;

            // The time of day is added to DateTime.MinValue only to get a DateTime that can be
            // formatted on a 12-hour clock with an AM/PM designator.
            var dateTime = (DateTime.MinValue + (isCurrentlyOpen ? todayHours.ClosingTime : tomorrowHours.OpeningTime));
            var timeString = dateTime.ToString("hh:mm tt");

            var value = string.Format(isCurrentlyOpen ? Strings.LocationInfo_WorkHours_OpenUntil : Strings.LocationInfo_WorkHours_ClosedUntil, timeString);
            return value;
        }

        /// <summary>
        /// Joins the display names with the localized separator. A null or empty set yields null
        /// rather than an empty string, so the bound text is null when no mode is supported.
        /// </summary>
        private string FormatDeliveryModesString(IEnumerable<DeliveryMode>? deliveryModes)
        {
            if (deliveryModes is null || !deliveryModes.Any())
                return (string)null!;

            return string.Join(Strings.Locations_OrderTypeSeparator_Text, deliveryModes.Select(m => m.GetDisplayName()));
        }

        /// <summary>
        /// Combines the current Name with the text passed in, using the localized format. The
        /// constructor passes its description argument here, and Create fills that argument with
        /// the location's full address.
        /// </summary>
        private string FormatLocationDescription(string fullAddress)
        {
            return string.Format(Strings.OrderType_LocationDescription_Format, Name, fullAddress);
        }

        /// <summary>
        /// Both the Location and its LocationInfo are checked with NotNull before LocationInfo is
        /// used. The description slot receives GetFullAddress(). LocationDateTime is passed so that
        /// the hours text is based on the location's date instead of the default current time.
        /// </summary>
        public static LocationInfoViewModel Create(Location location)
        {
            location.NotNull();
            location.LocationInfo.NotNull();

            var locationInfo = location.LocationInfo!;

            var viewModel = new LocationInfoViewModel(
                locationInfo.LocationId,
                locationInfo.ExternalId,
                locationInfo.Name,
                locationInfo.Address,
                locationInfo.State,
                locationInfo.City,
                locationInfo.ZipCode,
                locationInfo.Coordinates,
                location.Distance,
                location.SupportOnlineOrdering,
                location.IsOpen,
                locationInfo.GetFullAddress(),
                locationInfo.SupportedDeliveryModes,
                locationInfo.WorkingHours,
                locationInfo.LocationDateTime);

            return viewModel;
        }
    }
}

/*
 * Wraps one store's short info for display. The constructor copies each StoreShortInfo field into
 * a change-notifying property, and the Get methods format those values into text for open state,
 * today's hours, distance, address and ordering availability. Every setter returns early on an
 * equal value, so it raises PropertyChanged only on an actual change. IsFavorite and
 * IsDistanceFaulted are not taken from the info and stay false until set from outside.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Common.Resources;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    public class StoreInfoViewModel : ViewModel
    {
        private long _id;
        private string _externalId;
        private string _name;
        private string _address;
        private string _state;
        private string _city;
        private string _zipCode;
        private Point _coordinates;
        private List<DayWorkHours> _workingHours;
        private double? _distance;
        private bool _supportOnlineOrdering;
        private bool _isFavorite;
        private bool _isDistanceFaulted;
        private bool _isOpen;

        /// <summary>
        /// IsOpen has a private setter, so this constructor is the only place it is set.
        /// </summary>
        public StoreInfoViewModel(StoreShortInfo info)
        {
            Id = info.Id;
            ExternalId = info.ExternalId;
            Name = info.Name;
            Address = info.Address;
            Coordinates = info.Coordinates;
            WorkingHours = info.WorkingHours;
            Distance = info.Distance;
            SupportOnlineOrdering = info.SupportOnlineOrdering;
            IsOpen = info.IsOpen;
            State = info.State;
            City = info.City;
            ZipCode = info.ZipCode;
        }

        public long Id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                RaisePropertyChanged();
            }
        }

        public string ExternalId
        {
            get { return _externalId; }
            set
            {
                if (string.Equals(_externalId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _externalId = value;
                RaisePropertyChanged();
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                RaisePropertyChanged();
            }
        }

        public string Address
        {
            get { return _address; }
            set
            {
                if (string.Equals(_address, value, StringComparison.Ordinal))
                {
                    return;
                }

                _address = value;
                RaisePropertyChanged();
            }
        }

        public string State
        {
            get { return _state; }
            set
            {
                if (string.Equals(_state, value, StringComparison.Ordinal))
                {
                    return;
                }

                _state = value;
                RaisePropertyChanged();
            }
        }

        public string City
        {
            get { return _city; }
            set
            {
                if (string.Equals(_city, value, StringComparison.Ordinal))
                {
                    return;
                }

                _city = value;
                RaisePropertyChanged();
            }
        }

        public string ZipCode
        {
            get { return _zipCode; }
            set
            {
                if (string.Equals(_zipCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _zipCode = value;
                RaisePropertyChanged();
            }
        }

        public Point Coordinates
        {
            get { return _coordinates; }
            set
            {
                if (Equals(_coordinates, value))
                {
                    return;
                }

                _coordinates = value;
                RaisePropertyChanged();
            }
        }

        public List<DayWorkHours> WorkingHours
        {
            get { return _workingHours; }
            set
            {
                // List equality here is by reference, so assigning a new list with the same
                // entries still raises a change.
                if (Equals(WorkingHours, value))
                {
                    return;
                }

                _workingHours = value;
                RaisePropertyChanged();
            }
        }

        public double? Distance
        {
            get { return _distance; }
            set
            {
                // Nullable.Equals treats two nulls as equal, and a null against a value as
                // different.
                if (Nullable.Equals(Distance, value))
                {
                    return;
                }

                _distance = value;
                RaisePropertyChanged();
            }
        }

        public bool SupportOnlineOrdering
        {
            get { return _supportOnlineOrdering; }
            set
            {
                if (_supportOnlineOrdering == value)
                {
                    return;
                }

                _supportOnlineOrdering = value;
                RaisePropertyChanged();
            }
        }

        public bool IsFavorite
        {
            get { return _isFavorite; }
            set
            {
                if (_isFavorite == value)
                {
                    return;
                }

                _isFavorite = value;
                RaisePropertyChanged();
            }
        }

        public bool IsDistanceFaulted
        {
            get { return _isDistanceFaulted; }
            set
            {
                if (_isDistanceFaulted == value)
                {
                    return;
                }

                _isDistanceFaulted = value;
                RaisePropertyChanged();
            }
        }

        public bool IsOpen
        {
            get { return _isOpen; }
            private set
            {
                if (_isOpen == value)
                {
                    return;
                }

                _isOpen = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Depends only on IsOpen, not on the working hours or the clock.
        /// </summary>
        public string GetOpenState()
        {
            if (!IsOpen)
            {
                return Strings.StoreShortInfo_Closed_Text;
            }

            return Strings.StoreShortInfo_Open_Text;
        }

        /// <summary>
        /// Looks up today's entry by the local DayOfWeek and returns an empty string when there is
        /// none. When open it shows the closing time, and when closed the opening time. The time is
        /// added to DateTime's default value only so it can be formatted. For example, open with a
        /// closing time of 21:30 gives "09:30 PM" in a culture using those designators, placed into
        /// the open-until format.
        /// </summary>
        public string GetCurrentWorkHoursStateString()
        {
            var currentDateTime = DateTime.Now;

            var currentWorkHours = WorkingHours.FirstOrDefault(w => w.Day == currentDateTime.DayOfWeek);

            if (currentWorkHours is null)
            {
                return string.Empty;
            }

            var isOpen = IsOpen;

            var workingTime = default(DateTime) + (isOpen
                ? currentWorkHours.ClosingTime
                : currentWorkHours.OpeningTime);

            var formattedTime = workingTime.ToString("hh:mm tt");
            var format = isOpen
                ? Strings.StoreShortInfo_WorkHours_OpenUntil
                : Strings.StoreShortInfo_WorkHours_ClosedUntil;

            return string.Format(format, formattedTime);
        }

        public string GetDistanceText()
        {
            // A faulted distance hides the text even when Distance has a value.
            if (IsDistanceFaulted)
            {
                return string.Empty;
            }

            if (Distance.HasValue)
            {
                // "F" with the invariant culture gives two decimals and a dot in any locale, so
                // 1.5 becomes "1.50".
                var distance = Distance.Value.ToString("F", CultureInfo.InvariantCulture);

                return string.Format(Strings.Locations_DistanceFormat_Text, distance);
            }

            return string.Empty;
        }

        /// <summary>
        /// Joins address, city and "state zip" with commas, dropping blank pieces and trimming the
        /// rest. For example, Address "X", City null, State "S" and ZipCode "Z" give "X, S Z". With
        /// State null, the last piece trims to "Z"; with both null it is a single space and is
        /// dropped.
        /// </summary>
        public string GetDetailsString()
        {
            var zipWithState = $"{State} {ZipCode}";
            var lastLinePieces = new[] {Address, City, zipWithState};
            var linePieces = lastLinePieces
                .Where(info => !string.IsNullOrWhiteSpace(info))
                .Select(info => info.Trim());

            return string.Join(", ", linePieces);
        }

        public string GetErrorText()
        {
            // Non-empty only for stores without online ordering; an empty string means there is
            // nothing to show.
            if (!SupportOnlineOrdering)
            {
                return Strings.Locations_OnlineOrderingIsNotAvailable_Text;
            }

            return string.Empty;
        }
    }
}

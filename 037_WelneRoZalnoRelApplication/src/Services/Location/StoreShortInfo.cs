using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Location
{
	/// <summary>
	/// Stores shorted information about store.
	/// </summary>
	public class StoreShortInfo
    {
        /// <summary>
        /// Get or Set Id of store.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Get or Set Owner System Id of store
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Get or Set name of store.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Get or Set coordinates of store location.
        /// </summary>
        public Point Coordinates { get; set; }


        /// <summary>
        /// Get or Set information about state name where store located in
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Get or Set city name
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Get or Set address of store.
        /// </summary>
        public string Address { get; set; }


        /// <summary>
        /// Get or Set zip code
        /// </summary>
        public string ZipCode { get; set; }

        /// <summary>
        /// Get or Set phone number of store.
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// Get or Set information about work hours of store.
        /// </summary>
        private List<DayWorkHours> _workingHours;
        /// <summary>
        /// The getter never returns null: after a null is set, the next read stores and returns a
        /// new empty list.
        /// </summary>
        public List<DayWorkHours> WorkingHours
        {
            get => _workingHours ?? (_workingHours = new List<DayWorkHours>());
            set => _workingHours = value;
        }

        /// <summary>
        /// Get or set information about pickup hours
        /// </summary>
        private List<DayWorkHours> _dispatchWorkingHours;
        public List<DayWorkHours> DispatchWorkingHours
        {
            get => _dispatchWorkingHours ?? (_dispatchWorkingHours = new List<DayWorkHours>());
            set => _dispatchWorkingHours = value;
        }

        /// <summary>
        /// Get or set information about day-specific work hours (i.e. for Labor Day)
        /// </summary>
        private List<DayWorkHours> _specialWorkingHours;
        public List<DayWorkHours> SpecialWorkingHours
        {
            get => _specialWorkingHours ?? (_specialWorkingHours = new List<DayWorkHours>());
            set => _specialWorkingHours = value;
        }

        /// <summary>
        /// Gets or set distance to store.
        /// </summary>
        public double? Distance { get; set; }

        /// <summary>
        /// Indicates whether the store supports online ordering or not
        /// </summary>
        public bool SupportOnlineOrdering { get; set; }

		/// <summary>
		/// Only the factory methods below set this, so a store's status follows the server's
		/// status.
		/// </summary>
		public LocationStatusType Status { get; private set; }

		/// <summary>
		/// Whole hours only; LocationDateTime converts it with TimeSpan.FromHours.
		/// </summary>
		public int UtcOffset { get; set; }

		/// <summary>
		/// Gets a value indicating whether store is open or no.
		/// </summary>
		public bool IsOpen => Status == LocationStatusType.Open;

		/// <summary>
		/// Get a value indicating concatenated Name and Address fields, which could be
		/// used instead of non-existent name provided by e.g. Mapbox SDK.
		/// </summary>
		public string ShortInfo
		{
			get
			{
				// Blank parts are skipped, so Name "Main" with Address null gives "Main", and both
				// blank gives an empty string.
				IEnumerable<string> list = new[] { Name, Address }.Where(part => !string.IsNullOrWhiteSpace(part));
				return string.Join(", ", list);
			}
		}

		/// <summary>
		/// Date and time of current location (according to UtcOffset)
		/// </summary>
		public DateTimeOffset LocationDateTime =>
			// It's kind of a hack to convert formatted datetimeoffset to needed datetimeoffset.
			// There's probably a better way to do this, but I'd rather not dig through their API.
			new DateTimeOffset(DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local)).ToOffset(TimeSpan.FromHours(UtcOffset));

		#region Statics
		/// <summary>
		/// LocationInfo must not be null, since it is read directly for RestaurantId. The status
		/// mapping throws for an unknown status, so one bad record fails the whole conversion.
		/// </summary>
		public static StoreShortInfo CreateFromLocationShort(LocationShort locationShort)
		{
			// TrimEnd removes every trailing comma, so "1 Main St,," becomes "1 Main St". A
			// missing UtcOffset falls back to 0.
			LocationInfoShort locationInfo = locationShort.LocationInfo;
			StoreShortInfo info = new StoreShortInfo
			{
				Id				= locationInfo.RestaurantId, 
				ExternalId		= locationShort.LocationInfo?.ExternalId,
				Name			= locationInfo.Name,
				Address			= locationInfo.Address?.TrimEnd(','),
				WorkingHours	= new List<DayWorkHours>(),
				DispatchWorkingHours     = new List<DayWorkHours>(),
				SpecialWorkingHours     = new List<DayWorkHours>(),
				Phone			= locationInfo.PhoneNumber,
				Distance		= locationShort.Distance,
				SupportOnlineOrdering = locationShort.SupportOnlineOrdering,
				Status			= locationShort.Status.ToApplicationEnum(),
				State			= locationInfo.State,
				City			= locationInfo.City,
				ZipCode			= locationInfo.ZipCode,
				UtcOffset		= locationShort.LocationInfo?.UtcOffset ?? 0,
			};

			// Coordinates are set only when both values parse; if either is missing or malformed,
			// Coordinates stays null.
			if (double.TryParse(locationInfo.Latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out double latitude) &&
			    double.TryParse(locationInfo.Longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out double longitude))
			{
				info.Coordinates = new Point { Latitude = latitude, Longitude = longitude };
			}

			// Hour lists start empty and are filled only from a non-empty source, so a null source
			// list gives an empty list, never null.
			if (locationInfo.WorkHours != null && locationInfo.WorkHours.Any())
			{
				info.WorkingHours.AddRange(locationInfo.WorkHours.Select(DayWorkHours.CreateFromWorkHours));
			}

			if (locationInfo.SpecialWorkHours != null && locationInfo.SpecialWorkHours.Any())
			{
                info.SpecialWorkingHours.AddRange(locationInfo.SpecialWorkHours.Select(DayWorkHours.CreateFromWorkHours));
			}

			if (locationInfo.DispatchWorkHours != null && locationInfo.DispatchWorkHours.Any())
			{
				info.DispatchWorkingHours.AddRange(locationInfo.DispatchWorkHours.Select(DayWorkHours.CreateFromWorkHours));
			}

			return info;
		}

        public static StoreShortInfo CreateFromLocation(WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.Location location)
        {
            LocationInfo locationInfo = location.LocationInfo;
            // Address and AddressExtended are joined with one space and are not trimmed here.
            StoreShortInfo info = new StoreShortInfo
            {
                Id = locationInfo.RestaurantId,
                ExternalId = location.LocationInfo?.ExternalId,
                Name = locationInfo.Name,
                Address = locationInfo.Address + ' ' + locationInfo.AddressExtended,
                Phone = locationInfo.PhoneNumber,
                WorkingHours = new List<DayWorkHours>(),
                DispatchWorkingHours = new List<DayWorkHours>(),
				SpecialWorkingHours = new List<DayWorkHours>(),
                Distance = location.Distance,
                SupportOnlineOrdering = location.SupportOnlineOrdering,
                Status = location.Status.ToApplicationEnum(),
                State = locationInfo.State,
                City = locationInfo.City,
                ZipCode = locationInfo.ZipCode,
                UtcOffset = locationInfo.UtcOffset,
            };

            if (double.TryParse(locationInfo.Latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out double latitude) &&
                double.TryParse(locationInfo.Longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out double longitude))
            {
                info.Coordinates = new Point { Latitude = latitude, Longitude = longitude };
            }

            if (locationInfo.WorkHours != null && locationInfo.WorkHours.Any())
            {
                info.WorkingHours.AddRange(locationInfo.WorkHours.Select(DayWorkHours.CreateFromWorkHours));
            }

            if (locationInfo.SpecialWorkHours != null && locationInfo.SpecialWorkHours.Any())
            {
                info.SpecialWorkingHours.AddRange(locationInfo.SpecialWorkHours.Select(DayWorkHours.CreateFromWorkHours));
            }

            if (locationInfo.DispatchWorkHours != null && locationInfo.DispatchWorkHours.Any())
            {
                info.DispatchWorkingHours.AddRange(locationInfo.DispatchWorkHours.Select(DayWorkHours.CreateFromWorkHours));
            }

            return info;
        }

		#endregion

		/// <summary>
		/// Creates string describing state of the store (is it open or closed).
		/// </summary>
		public string GetOpenState() => IsOpen ? Strings.StoreShortInfo_Open_Text : Strings.StoreShortInfo_Closed_Text;

        /// <summary>
        /// Creates string describing its open/close state and the time it opens/closes
        /// </summary>
        public string GetCurrentWorkHoursStateString()
        {
            // The weekday comes from the device clock, not from LocationDateTime, and only the
            // first entry for that day is used.
            var currentDateTime = DateTime.Now;
            var currentDayWorkHours = WorkingHours.FirstOrDefault(w => w.Day == currentDateTime.DayOfWeek);


            // Returns an empty string when no hours are listed for today.
            if (currentDayWorkHours == null)
            {
                return string.Empty;
            }
			var storeIsOpened = IsOpen;
            // Adding the TimeSpan to DateTime.MinValue lets only the time part be formatted: an
            // open store closing at 21:30 shows "09:30 PM" in an en-US culture; a closed store
            // shows its opening time instead.
            var returnSTime = new DateTime() + (storeIsOpened ? currentDayWorkHours.ClosingTime : currentDayWorkHours.OpeningTime);
            var returnTimeString = returnSTime.ToString("hh:mm tt");

			return string.Format(storeIsOpened ? Strings.StoreShortInfo_WorkHours_OpenUntil : Strings.StoreShortInfo_WorkHours_ClosedUntil, returnTimeString);
        }

		#region IEquatable<StoreShortInfo>

		/// <summary>
		/// Identity is the ExternalId alone, compared ordinally and case-sensitively; two stores
		/// that both have a null ExternalId are equal.
		/// </summary>
		public bool Equals(StoreShortInfo other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			// Id, Name and every other field are ignored here.
			return string.Equals(ExternalId, other.ExternalId);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((StoreShortInfo) obj);
		}

		/// <summary>
		/// A null ExternalId hashes as an empty string, which matches the Equals rule that two
		/// nulls are equal.
		/// </summary>
		public override int GetHashCode() => (ExternalId ?? string.Empty).GetHashCode();

		#endregion

	}
}

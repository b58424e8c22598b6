/*
 * Holds a mutable record of one location: identity, address, contact, schedule and delivery data.
 * It can be built empty, from an id, name and address, or from a full field set. The 15-argument
 * constructor derives Coordinates by parsing the latitude and longitude strings, while the
 * 24-argument one takes a Point as given. Collection arguments are copied into private lists and
 * exposed read-only; a list still null when first read is replaced by an empty one. Hashing uses
 * only LocationId, and Equals matches only the same instance or a Location whose LocationInfo it
 * passes on for comparison.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Locations
{
    public class LocationInfo
    {
        public LocationInfo()
        {
        }

        public LocationInfo(long locationId, string name, string address)
        {
            LocationId = locationId;
            Name = name;
            Address = address;
        }

        public LocationInfo(
            long locationId,
            string externalId,
            string name,
            string state,
            string city,
            string address,
            string zipCode,
            string latitude,
            string longitude,
            string country,
            string phoneNumber,
            int utcOffset,
            IEnumerable<DayWorkHours>? workingHours,
            IEnumerable<WorkHours>? specialWorkingHours,
            IEnumerable<DeliveryMode>? supportedDeliveryModes)
        {
            LocationId = locationId;
            ExternalId = externalId;
            Name = name;
            State = state;
            City = city;
            Address = address;
            ZipCode = zipCode;
            Latitude = latitude;
            Longitude = longitude;
            Country = country;
            PhoneNumber = phoneNumber;
            UtcOffset = utcOffset;
            // ToList copies the caller's sequence, so later changes to it are not seen here; a
            // null argument leaves the field null until the property is first read.
            _workingHours = workingHours?.ToList();
            _specialWorkingHours = specialWorkingHours?.ToList();
            _supportedDeliveryModes = supportedDeliveryModes?.ToList();
            // Runs after Latitude and Longitude are assigned. For example, "51.5" and "-0.12" give
            // Point(51.5, -0.12), while an unparsable or null string on either side leaves
            // Coordinates null.
            Coordinates = ConvertToCoordinates(Latitude, Longitude);
        }

        public LocationInfo(
            long locationId,
            string externalId,
            string name,
            Point coordinates,
            string state,
            string city,
            string address,
            string zipCode,
            string addressExtended,
            string continent,
            string webSite,
            string orderUrl,
            string menuUrl,
            string openDate,
            string reopenDate,
            double? accuracyScore,
            string latitude,
            string longitude,
            string country,
            string phoneNumber,
            int utcOffset,
            IEnumerable<DayWorkHours>? workingHours,
            IEnumerable<WorkHours>? specialWorkingHours,
            IEnumerable<DeliveryMode>? supportedDeliveryModes)
        {
            LocationId = locationId;
            ExternalId = externalId;
            Name = name;
            // Stored as passed. The latitude and longitude strings are set separately below and
            // are not parsed in this constructor.
            Coordinates = coordinates;
            State = state;
            City = city;
            Address = address;
            ZipCode = zipCode;
            AddressExtended = addressExtended;
            Continent = continent;
            WebSite = webSite;
            OrderUrl = orderUrl;
            MenuUrl = menuUrl;
            OpenDate = openDate;
            ReopenDate = reopenDate;
            AccuracyScore = accuracyScore;
            Latitude = latitude;
            Longitude = longitude;
            Country = country;
            PhoneNumber = phoneNumber;
            UtcOffset = utcOffset;
            _workingHours = workingHours?.ToList();
            _specialWorkingHours = specialWorkingHours?.ToList();
            _supportedDeliveryModes = supportedDeliveryModes?.ToList();
        }

        public long LocationId { get; set; }

        public string? ExternalId { get; set; }

        public string Name { get; set; }

        public Point? Coordinates { get; set; }

        public string? State { get; set; }

        public string? City { get; set; }

        public string Address { get; set; }

        public string? ZipCode { get; set; }

        public string? AddressExtended { get; set; }

        public string? Continent { get; set; }

        public string? WebSite { get; set; }

        public string? OrderUrl { get; set; }

        public string? MenuUrl { get; set; }

        public string? OpenDate { get; set; }

        public string? ReopenDate { get; set; }

        public double? AccuracyScore { get; set; }

        public string? Latitude { get; set; }

        public string? Longitude { get; set; }

        public string? Country { get; set; }

        public string? PhoneNumber { get; set; }

        public int UtcOffset { get; set; }

        /// <summary>
        /// The first read of a null backing field stores a new empty list, so callers get an empty
        /// collection instead of null.
        /// </summary>
        public IReadOnlyCollection<DayWorkHours> WorkingHours => _workingHours ?? (_workingHours = new List<DayWorkHours>());

        public IReadOnlyCollection<WorkHours> SpecialWorkingHours
            => _specialWorkingHours ?? (_specialWorkingHours = new List<WorkHours>());

        public IReadOnlyCollection<DeliveryMode> SupportedDeliveryModes
        {
            get
            {
                if (_supportedDeliveryModes == null)
                {
                    _supportedDeliveryModes = new List<DeliveryMode>();
                }

                // Each read strips null entries from the stored list itself. For example, [a,
                // null, b] becomes [a, b], and later reads see that trimmed list.
                if (_supportedDeliveryModes.Contains(null))
                {
                    _supportedDeliveryModes.RemoveAll(m => m == null);
                }

                return _supportedDeliveryModes;
            }
        }

        /// <summary>
        /// Takes the machine's current local time and re-expresses it at a fixed offset of
        /// UtcOffset hours. For example, with UtcOffset -5 and a current time of 15:00 UTC, it
        /// returns 10:00-05:00. Daylight rules of the location are not applied; only the stored
        /// offset is used.
        /// </summary>
        public DateTimeOffset LocationDateTime
        {
            get
            {
                var now = new DateTimeOffset(
                    DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local));
                return now.ToOffset(TimeSpan.FromHours(UtcOffset));
            }
        }

        /// <summary>
        /// Only LocationId feeds the hash, so two instances with the same id hash alike even if
        /// other fields differ.
        /// </summary>
        public override int GetHashCode()
            => EqualityComparer<long>.Default.GetHashCode(LocationId);

        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj is null)
            {
                return false;
            }

            // A non-Location argument gives false. For a Location, this instance and that
            // Location's LocationInfo are handed to the static object.Equals.
            return obj is Location objAsParent && Equals(this, objAsParent.LocationInfo);
        }

        /// <summary>
        /// Both strings must parse as invariant-culture numbers, or the result is null.
        /// </summary>
        private Point? ConvertToCoordinates(string latitude, string longitude)
        {
            Point? coordinates = null;
            if (double.TryParse(latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var latNumber)
                && double.TryParse(longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var lonNumber))
            {
                coordinates = new Point(latNumber, lonNumber);
            }

            return coordinates;
        }

        private List<DayWorkHours>? _workingHours;
        private List<WorkHours>? _specialWorkingHours;
        private List<DeliveryMode>? _supportedDeliveryModes;
    }
}

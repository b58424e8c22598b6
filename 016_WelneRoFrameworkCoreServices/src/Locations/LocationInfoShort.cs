/*
 * Holds a reduced snapshot of a location whose values are fixed once the constructor runs, since
 * every setter is private. Every constructor argument is optional: numbers default to 0, and
 * strings and collections default to null. Latitude and longitude stay as strings; nothing here
 * parses them into a Point. Collection arguments are copied, and each collection property lazily
 * turns a null field into an empty list. Unlike LocationInfo.SupportedDeliveryModes, null
 * delivery-mode entries are kept as given.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Locations
{
    public class LocationInfoShort
    {
        /// <summary>
        /// Named arguments let callers fill only the fields they have. An omitted locationId or
        /// utcOffset becomes 0, which callers cannot tell apart from an explicit 0.
        /// </summary>
        public LocationInfoShort(
            long locationId = 0,
            string externalId = null,
            string name = null,
            string latitude = null,
            string longitude = null,
            string address = null,
            string zipCode = null,
            string city = null,
            string state = null,
            string country = null,
            string phoneNumber = null,
            int utcOffset = 0,
            IEnumerable<DayWorkHours> workingHours = null,
            IEnumerable<WorkHours> specialWorkingHours = null,
            IEnumerable<DeliveryMode> supportedDeliveryModes = null)
        {
            LocationId = locationId;
            ExternalId = externalId;
            Name = name;
            Latitude = latitude;
            Longitude = longitude;
            Address = address;
            ZipCode = zipCode;
            City = city;
            State = state;
            Country = country;
            PhoneNumber = phoneNumber;
            UtcOffset = utcOffset;
            // Copies each sequence so later changes to the caller's collection are not reflected
            // here; a null argument stays null until the property is read.
            _workingHours = workingHours?.ToList();
            _specialWorkingHours = specialWorkingHours?.ToList();
            _supportedDeliveryModes = supportedDeliveryModes?.ToList();
        }

        public long LocationId { get; private set; }

        public string ExternalId { get; private set; }
        
        public string Name { get; private set; }

        public string Latitude { get; private set; }

        public string Longitude { get; private set; }

        public string Address { get; private set; }

        public string ZipCode { get; private set; }

        public string City { get; private set; }

        public string State { get; private set; }

        public string Country { get; private set; }

        public string PhoneNumber { get; private set; }

        public int UtcOffset { get; private set; }

        /// <summary>
        /// The first read of a null field stores and returns an empty list, so these properties
        /// never return null.
        /// </summary>
        public IReadOnlyCollection<DayWorkHours> WorkingHours => _workingHours ?? (_workingHours = new List<DayWorkHours>());

        public IReadOnlyCollection<WorkHours> SpecialWorkingHours => _specialWorkingHours ?? (_specialWorkingHours = new List<WorkHours>());

        /// <summary>
        /// Null entries inside the list are returned as they are.
        /// </summary>
        public IReadOnlyCollection<DeliveryMode> SupportedDeliveryModes => _supportedDeliveryModes ?? (_supportedDeliveryModes = new List<DeliveryMode>());

        private List<DayWorkHours> _workingHours;
        private List<WorkHours> _specialWorkingHours;
        private List<DeliveryMode> _supportedDeliveryModes;
    }
}

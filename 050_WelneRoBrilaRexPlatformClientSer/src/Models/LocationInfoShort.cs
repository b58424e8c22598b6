/*
 * Holds one location's summary, which Newtonsoft.Json reads from and writes to camelCase keys, and
 * exposes it as ILocationInfoShort. The interface's WorkHours and SpecialWorkHours are explicit
 * implementations over the concrete lists. Reading one wraps the stored list in a new list of
 * IWorkHours. Writing one passes each element through WorkHoursMapper into the concrete WorkHours
 * type. LocationId has no JSON attribute and shares its value with RestaurantId.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class LocationInfoShort : ILocationInfoShort
    {
        [JsonProperty(PropertyName = "restaurantId")]
        public long RestaurantId { get; set; }

        /// <summary>
        /// LocationId is an alias with no storage of its own. Setting LocationId to 42 makes
        /// RestaurantId 42, and the reverse holds too.
        /// </summary>
        public long LocationId
        {
            get => RestaurantId;
            set => RestaurantId = value;
        }

        [JsonProperty(PropertyName = "externalId")]
        public string ExternalId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "latitude")]
        public string Latitude { get; set; }

        [JsonProperty(PropertyName = "longitude")]
        public string Longitude { get; set; }

        [JsonProperty(PropertyName = "address")]
        public string Address { get; set; }

        [JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }

        [JsonProperty(PropertyName = "country")]
        public string Country { get; set; }

        [JsonProperty(PropertyName = "phoneNumber")]
        public string PhoneNumber { get; set; }

        [JsonProperty(PropertyName = "workHours")]
        public IList<WorkHours> WorkHours { get; set; }

        IList<IWorkHours> ILocationInfoShort.WorkHours
        {
            // A null list stays null. Otherwise the result is a new list holding the same element
            // objects, so adding or removing entries through the interface leaves WorkHours
            // unchanged.
            get => WorkHours == null ? null : new List<IWorkHours>(WorkHours);
            // Null input sets WorkHours to null. Otherwise each interface item is converted by
            // WorkHoursMapper and the results are collected into a new List.
            set => WorkHours = value?.Select(WorkHoursMapper.ToPlatform<WorkHours>).ToList();
        }

        [JsonProperty(PropertyName = "specialWorkHours")]
        public IList<WorkHours> SpecialWorkHours { get; set; }

        IList<IWorkHours> ILocationInfoShort.SpecialWorkHours
        {
            // Works the same way as the WorkHours pair: null stays null, and the copy is a
            // separate list over the same elements.
            get => SpecialWorkHours == null ? null : new List<IWorkHours>(SpecialWorkHours);
            set => SpecialWorkHours = value?.Select(WorkHoursMapper.ToPlatform<WorkHours>).ToList();
        }

        [JsonProperty(PropertyName = "utcOffset")]
        public int UtcOffset { get; set; }

        [JsonProperty(PropertyName = "supportedDeliveryModes")]
        public IList<string> SupportedDeliveryModes { get; set; }

        public LocationInfoShort()
        {
        }

        /// <summary>
        /// Every parameter is optional, so callers name only the fields they need. Omitted ones
        /// keep the type defaults: 0 for RestaurantId and UtcOffset, and null for strings and
        /// lists.
        /// </summary>
        public LocationInfoShort(long restaurantId = default, string externalId = default, string name = default, string latitude = default, string longitude = default, string address = default, string zipCode = default, string city = default, string state = default, string country = default, string phoneNumber = default, IList<WorkHours> workHours = default, IList<WorkHours> specialWorkHours = default, int utcOffset = default, IList<string> supportedDeliveryModes = default)
        {
            RestaurantId = restaurantId;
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
            WorkHours = workHours;
            SpecialWorkHours = specialWorkHours;
            UtcOffset = utcOffset;
            SupportedDeliveryModes = supportedDeliveryModes;
        }
    }
}

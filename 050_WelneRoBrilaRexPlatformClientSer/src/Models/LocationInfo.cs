using Microsoft.Rest;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// The response model for the location information.
    /// </summary>
    public partial class LocationInfo : ILocationInfo
    {
        /// <summary>
        /// Returns a fresh copy, so adding or removing entries through the interface never changes
        /// WorkHours. A null WorkHours is read as null.
        /// </summary>
        IList<IWorkHours> ILocationInfo.WorkHours
        {
            // Each entry is upcast from WorkHours to IWorkHours; the entries themselves are shared
            // with WorkHours, not cloned.
            get => WorkHours == null ? null : new List<IWorkHours>(WorkHours);
            // A null value clears WorkHours to null. Any other value is rebuilt entry by entry as
            // platform WorkHours through the mapper, so the stored list holds only the concrete
            // type that is serialized.
            set => WorkHours = value?.Select(WorkHoursMapper.ToPlatform<WorkHours>).ToList();
        }

        /// <summary>
        /// Follows the same rules as the WorkHours mapping above. Reads copy the list or return
        /// null for a null SpecialWorkHours, and writes convert each entry to platform WorkHours.
        /// </summary>
        IList<IWorkHours> ILocationInfo.SpecialWorkHours
        {
            // Only the list is copied; the WorkHours entries are the same objects as in
            // SpecialWorkHours.
            get => SpecialWorkHours == null ? null : new List<IWorkHours>(SpecialWorkHours);
            // A null value clears SpecialWorkHours to null instead of leaving an empty list.
            set => SpecialWorkHours = value?.Select(WorkHoursMapper.ToPlatform<WorkHours>).ToList();
        }

        /// <summary>
        /// Initializes a new instance of the LocationInfo class.
        /// </summary>
        public LocationInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LocationInfo class.
        /// </summary>
        /// <param name="addressExtended">Gets or sets the AddressExtended
        /// property.</param>
        /// <param name="continent">Gets or sets the Continent property.</param>
        /// <param name="webSite">Gets or sets the WebSite property.</param>
        /// <param name="orderUrl">Gets or sets the OrderUrl property.</param>
        /// <param name="menuUrl">Gets or sets the MenuUrl property.</param>
        /// <param name="openDate">Gets or sets the OpenDate property.</param>
        /// <param name="reopenDate">Gets or sets the ReopenDate property.</param>
        /// <param name="accuracyScore">Gets or sets the AccuracyScore
        /// property.</param>
        /// <param name="locationId">Gets or sets the LocationId property.
        /// </param>
        /// <param name="externalId">Gets or sets the ExternalId property.
        /// </param>
        /// <param name="name">Gets or sets the Name property.</param>
        /// <param name="latitude">Gets or sets the Latitude property.</param>
        /// <param name="longitude">Gets or sets the Longitude property.</param>
        /// <param name="address">Gets or sets the Address property.</param>
        /// <param name="zipCode">Gets or sets the ZipCode property.</param>
        /// <param name="city">Gets or sets the City property.</param>
        /// <param name="state">Gets or sets the State property.</param>
        /// <param name="country">Gets or sets the Country property.</param>
        /// <param name="phoneNumber">Gets or sets the PhoneNumber property.
        /// </param>
        /// <param name="workHours">Gets or sets the WorkHours property.
        /// </param>
        /// <param name="specialWorkHours">Gets or sets the SpecialWorkHours
        /// property.</param>
        /// <param name="utcOffset">Gets or sets the UtcOffset property.
        /// </param>
        /// <param name="supportedDeliveryModes">Gets or sets the
        /// SupportedDeliveryModes property.</param>
        public LocationInfo(
            string addressExtended = default,
            string continent = default,
            string webSite = default,
            string orderUrl = default,
            string menuUrl = default,
            string openDate = default,
            string reopenDate = default,
            double? accuracyScore = default,
            long locationId = default,
            string externalId = default,
            string name = default,
            string latitude = default,
            string longitude = default,
            string address = default,
            string zipCode = default,
            string city = default,
            string state = default,
            string country = default,
            string phoneNumber = default,
            IList<WorkHours> workHours = default,
            IList<WorkHours> specialWorkHours = default,
            int utcOffset = default,
            IList<string> supportedDeliveryModes = default)
        {
            // Every argument is stored as given, with no copying or checks. Lists passed in are
            // shared with the caller, and omitted arguments leave nulls, zero LocationId and zero
            // UtcOffset.
            AddressExtended = addressExtended;
            Continent = continent;
            WebSite = webSite;
            OrderUrl = orderUrl;
            MenuUrl = menuUrl;
            OpenDate = openDate;
            ReopenDate = reopenDate;
            // AccuracyScore is nullable, so an omitted score stays null rather than 0.
            AccuracyScore = accuracyScore;
            // LocationId and UtcOffset are value types, so an omitted value becomes 0 and cannot
            // be told apart from a real 0.
            LocationId = locationId;
            ExternalId = externalId;
            Name = name;
            // Latitude and Longitude are kept as strings exactly as given, with no parsing or
            // range check.
            Latitude = latitude;
            Longitude = longitude;
            Address = address;
            ZipCode = zipCode;
            City = city;
            State = state;
            Country = country;
            PhoneNumber = phoneNumber;
            // The list instances are kept by reference, so later changes through the caller's list
            // show up here.
            WorkHours = workHours;
            SpecialWorkHours = specialWorkHours;
            UtcOffset = utcOffset;
            SupportedDeliveryModes = supportedDeliveryModes;
        }

        /// <summary>
        /// Gets or sets the AddressExtended property.
        /// </summary>
        [JsonProperty(PropertyName = "addressExtended")]
        public string AddressExtended { get; set; }

        /// <summary>
        /// Gets or sets the Continent property.
        /// </summary>
        [JsonProperty(PropertyName = "continent")]
        public string Continent { get; set; }

        /// <summary>
        /// Gets or sets the WebSite property.
        /// </summary>
        [JsonProperty(PropertyName = "webSite")]
        public string WebSite { get; set; }

        /// <summary>
        /// Gets or sets the OrderUrl property.
        /// </summary>
        [JsonProperty(PropertyName = "orderUrl")]
        public string OrderUrl { get; set; }

        /// <summary>
        /// Gets or sets the MenuUrl property.
        /// </summary>
        [JsonProperty(PropertyName = "menuUrl")]
        public string MenuUrl { get; set; }

        /// <summary>
        /// Gets or sets the OpenDate property.
        /// </summary>
        [JsonProperty(PropertyName = "openDate")]
        public string OpenDate { get; set; }

        /// <summary>
        /// Gets or sets the ReopenDate property.
        /// </summary>
        [JsonProperty(PropertyName = "reopenDate")]
        public string ReopenDate { get; set; }

        /// <summary>
        /// Gets or sets the AccuracyScore property.
        /// </summary>
        [JsonProperty(PropertyName = "accuracyScore")]
        public double? AccuracyScore { get; set; }

        /// <summary>
        /// Gets or sets the LocationId property.
        /// </summary>
        [JsonProperty(PropertyName = "locationId")]
        public long LocationId { get; set; }

        /// <summary>
        /// Gets or sets the ExternalId property.
        /// </summary>
        [JsonProperty(PropertyName = "externalId")]
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the Name property.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Latitude property.
        /// </summary>
        [JsonProperty(PropertyName = "latitude")]
        public string Latitude { get; set; }

        /// <summary>
        /// Gets or sets the Longitude property.
        /// </summary>
        [JsonProperty(PropertyName = "longitude")]
        public string Longitude { get; set; }

        /// <summary>
        /// Gets or sets the Address property.
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public string Address { get; set; }

        /// <summary>
        /// Gets or sets the ZipCode property.
        /// </summary>
        [JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }

        /// <summary>
        /// Gets or sets the City property.
        /// </summary>
        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the State property.
        /// </summary>
        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the Country property.
        /// </summary>
        [JsonProperty(PropertyName = "country")]
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets the PhoneNumber property.
        /// </summary>
        [JsonProperty(PropertyName = "phoneNumber")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets the WorkHours property.
        /// </summary>
        [JsonProperty(PropertyName = "workHours")]
        public IList<WorkHours> WorkHours { get; set; }

        /// <summary>
        /// Gets or sets the SpecialWorkHours property.
        /// </summary>
        [JsonProperty(PropertyName = "specialWorkHours")]
        public IList<WorkHours> SpecialWorkHours { get; set; }

        /// <summary>
        /// Gets or sets the UtcOffset property.
        /// </summary>
        [JsonProperty(PropertyName = "utcOffset")]
        public int UtcOffset { get; set; }

        /// <summary>
        /// Gets or sets the SupportedDeliveryModes property.
        /// </summary>
        [JsonProperty(PropertyName = "supportedDeliveryModes")]
        public IList<string> SupportedDeliveryModes { get; set; }
    }
}

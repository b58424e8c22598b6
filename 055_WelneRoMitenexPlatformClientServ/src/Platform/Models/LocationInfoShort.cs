namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using WelneRo.Framework.Client.Services.Platform.Locations;
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The short model for a location information.
    /// </summary>
    public partial class LocationInfoShort : ILocationInfoShort
    {
        /// <summary>
        /// Returns a fresh copy, so changes made through the interface never reach WorkHours. A
        /// null WorkHours is read as null.
        /// </summary>
        IList<IWorkHours> ILocationInfoShort.WorkHours
        {
            get => WorkHours == null ? null : new List<IWorkHours>(WorkHours);
            // A null value clears WorkHours. Other values are converted entry by entry to platform
            // WorkHours, so only that concrete type is stored and serialized.
            set => WorkHours = value?.Select(WorkHoursMapper.ToPlatform<WorkHours>).ToList();
        }

        /// <summary>
        /// Follows the same rules as the WorkHours mapping above: reads copy the list or return
        /// null for a null value, and writes convert each entry through the mapper.
        /// </summary>
        IList<IWorkHours> ILocationInfoShort.SpecialWorkHours
        {
            get => SpecialWorkHours == null ? null : new List<IWorkHours>(SpecialWorkHours);
            // A null value clears SpecialWorkHours to null.
            set => SpecialWorkHours = value?.Select(WorkHoursMapper.ToPlatform<WorkHours>).ToList();
        }

        /// <summary>
        /// Initializes a new instance of the LocationInfoShort class.
        /// </summary>
        public LocationInfoShort()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LocationInfoShort class.
        /// </summary>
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
        public LocationInfoShort(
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
            // Arguments are stored as given, with no copying or checks. Omitted value-type
            // arguments become 0, and omitted reference arguments become null.
            LocationId = locationId;
            ExternalId = externalId;
            Name = name;
            // Latitude and Longitude stay as strings, with no parsing or range check.
            Latitude = latitude;
            Longitude = longitude;
            Address = address;
            ZipCode = zipCode;
            City = city;
            State = state;
            Country = country;
            PhoneNumber = phoneNumber;
            // The lists are kept by reference, so they are shared with the caller.
            WorkHours = workHours;
            SpecialWorkHours = specialWorkHours;
            UtcOffset = utcOffset;
            SupportedDeliveryModes = supportedDeliveryModes;
        }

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

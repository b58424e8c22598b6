/*
 * Describes one location as returned by GetLocationByRestaurantId and GetLocationsByRestaurantIds.
 * It combines a LocationInfo and LocationAmenities with free text, string tags, name/data
 * CustomField pairs, a LocationStatus, an optional distance and an online-ordering flag. Json.NET
 * maps each property to the camel-case key in its JsonProperty attribute.
 */
namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Runtime;

    public class Location
    {
        /// <summary>
        /// Initializes a new instance of the Location class.
        /// </summary>
        public Location()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Location class.
        /// </summary>
        public Location(LocationInfo locationInfo = default(LocationInfo), LocationAmenities locationAmenities = default(LocationAmenities), string description = default(string), IList<string> tags = default(IList<string>), IList<CustomField> customFields = default(IList<CustomField>), LocationStatus status = LocationStatus.Open, double? distance = default(double?), bool supportOnlineOrdering = default(bool))
        {
            // The tags and customFields lists are kept by reference, exactly as passed.
            this.LocationInfo = locationInfo;
            this.LocationAmenities = locationAmenities;
            this.Description = description;
            this.Tags = tags;
            this.CustomFields = customFields;
            // Only this constructor defaults status to LocationStatus.Open. The parameterless
            // constructor leaves Status at the enum's zero value instead.
            this.Status = status;
            this.Distance = distance;
            this.SupportOnlineOrdering = supportOnlineOrdering;
        }

        [JsonProperty(PropertyName = "locationInfo")]
        public LocationInfo LocationInfo { get; set; }

        [JsonProperty(PropertyName = "locationAmenities")]
        public LocationAmenities LocationAmenities { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "tags")]
        public IList<string> Tags { get; set; }

        [JsonProperty(PropertyName = "customFields")]
        public IList<CustomField> CustomFields { get; set; }

        [JsonProperty(PropertyName = "status")]
        public LocationStatus Status { get; set; }

        /// <summary>
        /// Distance is nullable, so a response without a distance keeps it null, whereas a missing
        /// supportOnlineOrdering reads as false.
        /// </summary>
        [JsonProperty(PropertyName = "distance")]
        public double? Distance { get; set; }

        [JsonProperty(PropertyName = "supportOnlineOrdering")]
        public bool SupportOnlineOrdering { get; set; }

    }
}

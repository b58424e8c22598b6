/*
 * Descriptive and contact data for one location: identifiers, name, address parts, phone, web
 * links, open and reopen dates as strings, regular and special work hours, a UTC offset and
 * supported delivery modes. ILocationInfoShort repeats the identity, address, hours, offset and
 * mode members, but leaves out the extended address, continent, links, dates and accuracy score.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface ILocationInfo
    {
        string AddressExtended { get; set; }
        string Continent { get; set; }
        string WebSite { get; set; }
        string OrderUrl { get; set; }
        string MenuUrl { get; set; }
        string OpenDate { get; set; }
        string ReopenDate { get; set; }
        double? AccuracyScore { get; set; }
        long LocationId { get; set; }
        string ExternalId { get; set; }
        string Name { get; set; }
        /// <summary>
        /// Latitude and longitude are strings here, unlike the double pair in ICoordinate.
        /// </summary>
        string Latitude { get; set; }
        string Longitude { get; set; }
        string Address { get; set; }
        string ZipCode { get; set; }
        string City { get; set; }
        string State { get; set; }
        string Country { get; set; }
        string PhoneNumber { get; set; }
        System.Collections.Generic.IList<IWorkHours> WorkHours { get; set; }
        System.Collections.Generic.IList<IWorkHours> SpecialWorkHours { get; set; }
        /// <summary>
        /// UTC Offset in minutes
        /// </summary>
        int UtcOffset { get; set; }
        System.Collections.Generic.IList<string> SupportedDeliveryModes { get; set; }

    }
}

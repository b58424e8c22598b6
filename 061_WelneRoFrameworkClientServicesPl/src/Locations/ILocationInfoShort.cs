/*
 * Reduced location details used by ILocationShort: identifiers, name, string coordinates, address
 * parts, phone, weekly and special IWorkHours lists, the UTC offset and delivery modes.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface ILocationInfoShort
    {
        long LocationId { get; set; }
        string ExternalId { get; set; }
        string Name { get; set; }
        /// <summary>
        /// Coordinates stay strings, as in ILocationInfo, so callers must parse them before any
        /// numeric use.
        /// </summary>
        string Latitude { get; set; }
        string Longitude { get; set; }
        string Address { get; set; }
        string ZipCode { get; set; }
        string City { get; set; }
        string State { get; set; }
        string Country { get; set; }
        string PhoneNumber { get; set; }
        IList<IWorkHours> WorkHours { get; set; }
        IList<IWorkHours> SpecialWorkHours { get; set; }
        /// <summary>
        /// UTC Offset in minutes
        /// </summary>
        int UtcOffset { get; set; }
        IList<string> SupportedDeliveryModes { get; set; }

    }
}

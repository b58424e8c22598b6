/*
 * Holds search input for a delivery-address location search: an ICoordinate point, an optional
 * radius and wanted UTC time, street-level address fields, and page settings.
 */
namespace WelneRo.Framework.Client.Services.Platform.Delivery
{
    public interface ILocationDeliveryAddressSearchParams
    {
        Locations.ICoordinate AddressCoordinate { get; set; }
        long? Radius { get; set; }
        string UnitMode { get; set; }
        System.DateTime? TimeWantedUtc { get; set; }
        string StreetAddress { get; set; }
        string City { get; set; }        
        string ZipCode { get; set; }
        int Page { get; set; }
        int PageSize { get; set; }

    }
}

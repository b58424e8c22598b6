/*
 * Stored delivery address with an Id plus the same label, coordinate, street detail and
 * instruction fields as the add/update payload.
 */
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Delivery
{
    public interface IDeliveryAddressInfo
    {
        string Id { get; set; }

        string Label { get; set; }

        ICoordinate AddressCoordinate { get; set; }

        string Address { get; set; }

        string City { get; set; }

        string ZipCode { get; set; }

        string BuildingName { get; set; }

        string Apartment { get; set; }

        string Floor { get; set; }

        string SpecialInstructions { get; set; }

    }
}

/*
 * Pairs a street, city and zip code with an ICoordinate position.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface IAddressInfo
    {
        string Street { get; set; }
        string City { get; set; }
        string ZipCode { get; set; }
        ICoordinate Coordinate { get; set; }

    }
}

/*
 * Mutable holder for street, city, zip code and a coordinate kept as a string.
 */
namespace WelneRo.ZalnoRel.Application.Domain.OrderOptions
{
    public class DispatchAddressSearchInfo
    {
        public string Street { get; set; }

        public string City { get; set; }

        public string ZipCode { get; set; }

        public string AddressCoordinate { get; set; }
    }
}

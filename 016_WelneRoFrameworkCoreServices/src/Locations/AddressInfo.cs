namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// A street address found by an address search, with its coordinate.
    /// </summary>
    public class AddressInfo
    {
        public AddressInfo(string street, string city, string zipCode, Coordinate coordinate)
        {
            Street = street;
            City = city;
            ZipCode = zipCode;
            Coordinate = coordinate;
        }

        public string Street { get; private set; }

        public string City { get; private set; }

        public string ZipCode { get; private set; }

        public Coordinate Coordinate { get; private set; }
    }
}

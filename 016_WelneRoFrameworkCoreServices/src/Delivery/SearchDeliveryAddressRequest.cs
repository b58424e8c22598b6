/*
 * Immutable input for a delivery address search. The constructor is the only place values are set,
 * and the three optional values stay null when left out.
 */
using System;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Address to find delivering stores for. Coordinate, wanted time and radius are optional.
    /// </summary>
    public class SearchDeliveryAddressRequest
    {
        /// <summary>
        /// The address parameter becomes StreetAddress. Nothing is checked, so null or blank
        /// strings and a negative radius pass straight through.
        /// </summary>
        public SearchDeliveryAddressRequest(
            string address,
            string city,
            string zipCode,
            Coordinate addressCoordinate = null,
            DateTime? timeWantedUtc = null,
            long? radius = null)
        {
            StreetAddress = address;
            City = city;
            ZipCode = zipCode;
            AddressCoordinate = addressCoordinate;
            TimeWantedUtc = timeWantedUtc;
            Radius = radius;
        }

        public string StreetAddress { get; private set; }

        public string City { get; private set; }

        public string ZipCode { get; private set; }

        public Coordinate AddressCoordinate { get; private set; }

        public DateTime? TimeWantedUtc { get; private set; }

        public long? Radius { get; private set; }
    }
}

/*
 * A mutable bag of search settings in which every property is settable and none is checked. Unset
 * nullable members stay null, meaning not given, while Page and PageSize stay 0 unless assigned.
 */
using System;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Paged query for stores delivering to an address.
    /// </summary>
    public class LocationDeliveryAddressSearchParams
    {
        public Coordinate AddressCoordinate { get; set; }

        public long? Radius { get; set; }

        public string UnitMode { get; set; }

        public DateTime? TimeWantedUtc { get; set; }

        public string StreetAddress { get; set; }

        public string City { get; set; }

        public string ZipCode { get; set; }

        public int Page { get; set; }

        public int PageSize { get; set; }
    }
}

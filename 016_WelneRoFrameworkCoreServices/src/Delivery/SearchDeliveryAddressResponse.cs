using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Stores that deliver to the searched address; none found means no delivery there.
    /// </summary>
    public class SearchDeliveryAddressResponse
    {
        public SearchDeliveryAddressResponse(IEnumerable<LocationShort> locationsToDeliverFrom)
        {
            LocationsToDeliverFrom = locationsToDeliverFrom?.ToList() ?? new List<LocationShort>();
        }

        public IReadOnlyCollection<LocationShort> LocationsToDeliverFrom { get; private set; }

        public bool IsAvailableForDelivery => LocationsToDeliverFrom.Any();
    }
}

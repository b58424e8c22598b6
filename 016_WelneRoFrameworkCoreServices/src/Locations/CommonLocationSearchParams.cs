using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Locations
{
    public class CommonLocationSearchParams
    {
        /// <summary>
        /// The delivery modes are copied into a new list, so later changes to the caller's sequence
        /// do not show here. A lazily built sequence is enumerated once, at construction, and an
        /// empty sequence gives an empty list. Paging and string values are taken as given, without
        /// checks.
        /// </summary>
        public CommonLocationSearchParams(
            string search,
            bool includeOfflineLocations,
            IEnumerable<DeliveryMode> supportedDeliveryModes,
            string userCoordinate,
            string unitMode,
            int page,
            int pageSize)
        {
            Search = search;
            IncludeOfflineLocations = includeOfflineLocations;
            // Null input leaves SupportedDeliveryModes null rather than empty.
            SupportedDeliveryModes = supportedDeliveryModes?.ToList();
            UserCoordinate = userCoordinate;
            UnitMode = unitMode;
            Page = page;
            PageSize = pageSize;
        }

        public string Search { get; }

        public bool IncludeOfflineLocations { get; }

        public IReadOnlyCollection<DeliveryMode> SupportedDeliveryModes { get; }

        public string UserCoordinate { get; }

        public string UnitMode { get; }

        public int Page { get; }

        public int PageSize { get; }
    }
}

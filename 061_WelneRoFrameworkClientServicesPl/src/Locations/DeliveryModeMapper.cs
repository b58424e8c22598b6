/*
 * Translates delivery modes between framework DeliveryMode values and the platform's string codes
 * through one shared table. Both directions fall back to Unspecified when a value is not
 * recognized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Domain.Base;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public static class DeliveryModeMapper
    {
        /// <summary>
        /// A null mode yields null. A mode that is not a key in _mappings yields the Unspecified
        /// code, so the indexer below relies on that entry being present.
        /// </summary>
        public static string? ToPlatform(this Core.Services.Locations.DeliveryMode model)
            => model == null
                ? null
                : _mappings.TryGetValue(model, out var platformCode)
                    ? platformCode
                    : _mappings[Core.Services.Locations.DeliveryMode.Unspecified];
        
        /// <summary>
        /// The reverse lookup is a linear, case-insensitive scan of the table values; for example
        /// "DriveThru" maps to PickUpWindow. Null or empty input gives Unspecified.
        /// </summary>
        public static Core.Services.Locations.DeliveryMode ToFramework(this string platformCode)
        {
            if (string.IsNullOrEmpty(platformCode))
                return Core.Services.Locations.DeliveryMode.Unspecified;
            
            // When nothing matches, FirstOrDefault returns a default pair whose Key is null, and
            // ?? turns that into Unspecified.
            return _mappings.FirstOrDefault(entry => string.Equals(entry.Value, platformCode, StringComparison.OrdinalIgnoreCase)).Key ?? Core.Services.Locations.DeliveryMode.Unspecified;
        }
        
        /// <summary>
        /// Removing the Unspecified entry would make ToPlatform throw KeyNotFoundException for
        /// unmapped modes. Duplicate codes would make ToFramework return whichever entry the scan
        /// meets first.
        /// </summary>
        private static readonly Dictionary<Core.Services.Locations.DeliveryMode, string> _mappings = new Dictionary<Core.Services.Locations.DeliveryMode, string>
        {
            { Core.Services.Locations.DeliveryMode.Curbside, "curbside" },
            { Core.Services.Locations.DeliveryMode.Dispatch, "dispatch" },
            { Core.Services.Locations.DeliveryMode.PickUpStation, "pickUp" },
            { Core.Services.Locations.DeliveryMode.PickUpWindow, "driveThru" },
            { Core.Services.Locations.DeliveryMode.TableSide, "tableSide" },
            { Core.Services.Locations.DeliveryMode.Unspecified, "unspecified" }
        };
    }
}

using System;

using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    /// <summary>
    /// Mapper of <see cref="ILocationShort"/> status from platform type to framework type.
    /// </summary>
    public static class LocationStatusMapper
    {
        /// <summary>
        /// Convert from platform <see cref="string"/> to <see cref="LocationStatusType"/>.
        /// </summary>
        /// <param name="locationStatus">The <see cref="string"/>.</param>
        /// <returns>The <see cref="LocationStatusType"/>.</returns>
        public static LocationStatusType ToFramework(this string locationStatus)
        {
            // The return value of TryParse is ignored, so a null or unrecognised status maps to
            // default(LocationStatusType). Matching is case-sensitive.
            Enum.TryParse(locationStatus, out LocationStatusType enumValue);
            return enumValue;
        }
    }
}

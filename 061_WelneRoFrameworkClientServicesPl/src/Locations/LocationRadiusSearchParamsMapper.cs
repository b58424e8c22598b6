/*
 * Maps the framework radius and rectangle location search parameters onto platform objects of
 * caller-chosen classes. Both mappers copy the shared fields (offline flag, user coordinate, unit
 * mode, paging) unchanged and convert only the supported delivery modes. The radius variant adds a
 * center coordinate and a radius, and the rectangle variant adds a set of coordinates.
 */
using System.Linq;

using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    /// <summary>
    /// Location radius search params mapper.
    /// </summary>
    public static class LocationRadiusSearchParamsMapper
    {
        /// <summary>
        /// Mapper from <see cref="LocationRadiusSearchParams"/> to <see cref="ILocationRadiusSearchParams"/>.
        /// </summary>
        /// <param name="searchParams">The <see cref="LocationRadiusSearchParams"/>.</param>
        /// <returns>The <see cref="ILocationRadiusSearchParams"/>.</returns>
        public static TLocationRadiusSearchParams ToPlatform<TLocationRadiusSearchParams>(this LocationRadiusSearchParams searchParams)
            where TLocationRadiusSearchParams : ILocationRadiusSearchParams, new()
        {
            // Each delivery mode is converted through its own ToPlatform and gathered into a new
            // list. The null-conditional keeps a null mode list null instead of making it empty:
            // two modes in give a two-item list out, and null in gives null out. CenterCoordinate
            // and UserCoordinate are assigned as they are, not rebuilt as platform coordinates.
            // The type argument needs a public parameterless constructor, per the new()
            // constraint.
            return new TLocationRadiusSearchParams
            {
                CenterCoordinate = searchParams.CenterCoordinate,
                Radius = searchParams.Radius,
                IncludeOfflineLocations = searchParams.IncludeOfflineLocations,
                SupportedDeliveryModes = searchParams.SupportedDeliveryModes?
                    .Select(modes => modes.ToPlatform()).ToList(),
                UserCoordinate = searchParams.UserCoordinate,
                UnitMode = searchParams.UnitMode,
                Page = searchParams.Page,
                PageSize = searchParams.PageSize
            };
        }
    }

    /// <summary>
    /// Location rectangle search params mapper.
    /// </summary>
    public static class LocationRectangleSearchParamsMapper
    {
        /// <summary>
        /// Mapper from <see cref="LocationRectangleSearchParams"/> to <see cref="ILocationRectangleSearchParams"/>.
        /// </summary>
        /// <param name="searchParams">The <see cref="LocationRectangleSearchParams"/>.</param>
        /// <returns>The <see cref="ILocationRectangleSearchParams"/>.</returns>
        public static TLocationRectangleSearchParams ToPlatform<TLocationRectangleSearchParams>(this LocationRectangleSearchParams searchParams)
            where TLocationRectangleSearchParams : ILocationRectangleSearchParams, new()
        {
            // Same mapping as the radius case, with Coordinates in place of CenterCoordinate and
            // Radius. The Coordinates value is assigned as it is, and delivery modes follow the
            // same null-stays-null rule.
            return new TLocationRectangleSearchParams
            {
                Coordinates = searchParams.Coordinates,
                IncludeOfflineLocations = searchParams.IncludeOfflineLocations,
                SupportedDeliveryModes = searchParams.SupportedDeliveryModes?
                    .Select(modes => modes.ToPlatform()).ToList(),
                UserCoordinate = searchParams.UserCoordinate,
                UnitMode = searchParams.UnitMode,
                Page = searchParams.Page,
                PageSize = searchParams.PageSize
            };
        }
    }
}

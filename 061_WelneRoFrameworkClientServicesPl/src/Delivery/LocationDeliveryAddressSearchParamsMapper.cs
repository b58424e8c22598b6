/*
 * Converts framework LocationDeliveryAddressSearchParams into a platform search-params object of a
 * caller-chosen class. The address coordinate is rebuilt as a caller-chosen coordinate class.
 * Every other field, including paging, radius, unit mode and the wanted time, is copied without
 * change.
 */
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Core.Services.Delivery;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Delivery
{
    /// <summary>
    /// Location delivery address search params mapper.
    /// </summary>
    public static class LocationDeliveryAddressSearchParamsMapper
    {
        /// <summary>
        /// Mapper from <see cref="LocationDeliveryAddressSearchParams"/> to <see cref="ILocationDeliveryAddressSearchParams"/>.
        /// </summary>
        /// <param name="searchParams">The <see cref="LocationDeliveryAddressSearchParams"/>.</param>
        /// <returns>The <see cref="ILocationDeliveryAddressSearchParams"/>.</returns>
        public static TLocationDeliveryAddressSearchParams ToPlatform<TLocationDeliveryAddressSearchParams, TCoordinates>(this LocationDeliveryAddressSearchParams searchParams)
            where TLocationDeliveryAddressSearchParams : ILocationDeliveryAddressSearchParams, new()
            where TCoordinates : ICoordinate, new()
        {
            // Both type arguments need a public parameterless constructor, per the new()
            // constraints. Paging and radius values pass through unchecked, so this method
            // enforces no range on them. A null AddressCoordinate is left to the coordinate
            // ToPlatform extension.
            return new TLocationDeliveryAddressSearchParams
            {
                AddressCoordinate = (ICoordinate)searchParams.AddressCoordinate.ToPlatform<TCoordinates>(),
                City = searchParams.City,
                Page = searchParams.Page,
                PageSize = searchParams.PageSize,
                Radius = searchParams.Radius,
                StreetAddress = searchParams.StreetAddress,
                TimeWantedUtc = searchParams.TimeWantedUtc,
                UnitMode = searchParams.UnitMode,
                ZipCode = searchParams.ZipCode
            };
        }
    }
}

/*
 * Converts a framework AddUpdateDeliveryAddressInfo into a platform request object whose concrete
 * class the caller picks through the first type argument. The second type argument picks the
 * concrete coordinate class. Each scalar field is copied unchanged. Only the address coordinate is
 * rebuilt, through the Locations coordinate ToPlatform extension, so both the request and its
 * nested coordinate end up as platform types.
 */
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Core.Services.Delivery;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Delivery
{
    /// <summary>
    /// Add update delivery address info mapper.
    /// </summary>
    public static class AddUpdateDeliveryAddressInfoMapper
    {
        /// <summary>
        /// Mapper from <see cref="AddUpdateDeliveryAddressInfo"/> to <see cref="IAddUpdateDeliveryAddressInfo"/>.
        /// </summary>
        /// <param name="addUpdateDeliveryAddressRequest">The <see cref="AddUpdateDeliveryAddressInfo"/>.</param>
        /// <returns>The <see cref="IAddUpdateDeliveryAddressInfo"/>.</returns>
        public static TAddUpdateDeliveryAddressInfo ToPlatform<TAddUpdateDeliveryAddressInfo, TCoordinates>(this AddUpdateDeliveryAddressInfo addUpdateDeliveryAddressRequest)
            where TAddUpdateDeliveryAddressInfo : IAddUpdateDeliveryAddressInfo, new()
            where TCoordinates : ICoordinate, new()
        {
            // Both type arguments need a public parameterless constructor, per the new()
            // constraints. AddressCoordinate is handed to an extension method, so a null
            // coordinate is dealt with by that ToPlatform and not by this method.
            return new TAddUpdateDeliveryAddressInfo
            {
                Address = addUpdateDeliveryAddressRequest.Address,
                Apartment = addUpdateDeliveryAddressRequest.Apartment,
                BuildingName = addUpdateDeliveryAddressRequest.BuildingName,
                Floor = addUpdateDeliveryAddressRequest.Floor,
                Label = addUpdateDeliveryAddressRequest.Label,
                SpecialInstructions = addUpdateDeliveryAddressRequest.SpecialInstructions,
                ZipCode = addUpdateDeliveryAddressRequest.ZipCode,
                AddressCoordinate = (ICoordinate)addUpdateDeliveryAddressRequest.AddressCoordinate.ToPlatform<TCoordinates>(),
                City = addUpdateDeliveryAddressRequest.City
            };
        }
    }
}

/*
 * Turns a platform IDeliveryAddressInfo into the framework DeliveryAddressInfo. The delivery
 * invokers call it on each single-address response and on each element of list responses.
 */
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Core.Services.Delivery;

namespace WelneRo.Framework.Client.Services.Platform.Delivery
{
    /// <summary>
    /// Delivery address info mapper.
    /// </summary>
    public static class DeliveryAddressInfoMapper
    {
        /// <summary>
        /// Mapper from platform <see cref="IDeliveryAddressInfo"/> to <see cref="DeliveryAddressInfo"/>.
        /// </summary>
        /// <param name="deliveryAddressInfo">The <see cref="IDeliveryAddressInfo"/>.</param>
        /// <returns>The <see cref="DeliveryAddressInfo"/>.</returns>
        public static DeliveryAddressInfo? ToFramework(this IDeliveryAddressInfo deliveryAddressInfo)
        {
            // Extension methods can run on a null receiver, so a null response from the delivery
            // service reaches this check instead of throwing.
            if (deliveryAddressInfo == null)
            {
                // In list responses this puts a null entry in the returned list rather than
                // dropping the item.
                return null;
            }

            // Arguments are positional, so their order must match the DeliveryAddressInfo
            // constructor. The coordinate goes through its own mapper and is not null-checked
            // here.
            return new DeliveryAddressInfo(
                deliveryAddressInfo.Id,
                deliveryAddressInfo.Label,
                deliveryAddressInfo.AddressCoordinate.ToFramework(),
                deliveryAddressInfo.Address,
                deliveryAddressInfo.City,
                deliveryAddressInfo.ZipCode,
                deliveryAddressInfo.BuildingName,
                deliveryAddressInfo.Apartment,
                deliveryAddressInfo.Floor,
                deliveryAddressInfo.SpecialInstructions);
        }
    }
}

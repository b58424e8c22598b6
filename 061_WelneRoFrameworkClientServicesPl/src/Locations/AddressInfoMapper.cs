/*
 * Converts a platform address into the framework AddressInfo, returning null for null input and
 * converting its coordinate with the CoordinateMapper extension.
 */
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public static class AddressInfoMapper
    {
        public static AddressInfo? ToFramework(this IAddressInfo? addressInfo)
        {
            return addressInfo != null
                ? new AddressInfo(addressInfo.Street, addressInfo.City, addressInfo.ZipCode, addressInfo.Coordinate.ToFramework())
                : null;
        }
    }
}

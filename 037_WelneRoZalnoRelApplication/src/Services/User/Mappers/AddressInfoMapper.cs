/*
 * Extension methods that convert between the platform client address models, the application's own
 * Location.AddressInfo and DispatchAddressSearchInfo. Mapping to DispatchAddressSearchInfo keeps
 * only street, city, zip code and coordinate. Mapping into Location.AddressInfo copies whatever
 * fields each source model offers.
 */
using WelneRo.ZalnoRel.Application.Domain.OrderOptions;
using WelneRo.ZalnoRel.Application.Services.Location;
using AddressInfo = WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.AddressInfo;
using DeliveryAddress = WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models.DeliveryAddress;
using SearchAddress = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.AddressInfo;

namespace WelneRo.ZalnoRel.Application.Services.User.Mappers
{
    public static class AddressInfoMapper
    {
        /// <summary>
        /// The source is the LocationsService client model named by the AddressInfo alias, not
        /// Location.AddressInfo. There is no null guard, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public static DispatchAddressSearchInfo MapToDispatchAddressSearchInfo(this AddressInfo addressInfo) =>
            new DispatchAddressSearchInfo
            {
                Street = addressInfo.Street,
                City = addressInfo.City,
                ZipCode = addressInfo.ZipCode,
                AddressCoordinate = addressInfo.AddressCoordinate
            };

        /// <summary>
        /// Takes the same field set from the application's Location.AddressInfo. Any floor,
        /// apartment, alias or building name it carries is dropped.
        /// </summary>
        public static DispatchAddressSearchInfo MapToDispatchAddressSearchInfo(this Location.AddressInfo addressInfo) =>
            new DispatchAddressSearchInfo
            {
                Street = addressInfo.Street,
                City = addressInfo.City,
                ZipCode = addressInfo.ZipCode,
                AddressCoordinate = addressInfo.AddressCoordinate
            };

        /// <summary>
        /// Returns null for null input, unlike the two overloads above.
        /// </summary>
        public static Location.AddressInfo MapToAddressInfo(this DispatchAddressSearchInfo searchInfoAddress) =>
            searchInfoAddress == null ? null : new Location.AddressInfo
            {
                Street = searchInfoAddress.Street,
                City = searchInfoAddress.City,
                ZipCode = searchInfoAddress.ZipCode,
                AddressCoordinate = searchInfoAddress.AddressCoordinate
            };

        /// <summary>
        /// StreetAddress becomes Street. AddressCoordinate is not assigned, so it keeps whatever
        /// default Location.AddressInfo gives it.
        /// </summary>
        public static Location.AddressInfo MapToAddressInfo(this DeliveryAddress deliveryAddress) =>
            deliveryAddress == null ? null : new Location.AddressInfo
            {
                Street = deliveryAddress.StreetAddress,
                City = deliveryAddress.City,
                ZipCode = deliveryAddress.ZipCode
            };

        /// <summary>
        /// The richest mapping: Address becomes Street and Label becomes Alias, and floor,
        /// apartment and building name are added. There is no null guard.
        /// </summary>
        public static Location.AddressInfo MapToAddressInfo(this SearchAddress addressInfo) =>
            new Location.AddressInfo
            {
                Street = addressInfo.Address,
                City = addressInfo.City,
                ZipCode = addressInfo.ZipCode,
                Floor = addressInfo.Floor,
                Apartment = addressInfo.Apartment,
                Alias = addressInfo.Label,
                BuildingName = addressInfo.BuildingName,
                AddressCoordinate = addressInfo.AddressCoordinate
            };
    }
}

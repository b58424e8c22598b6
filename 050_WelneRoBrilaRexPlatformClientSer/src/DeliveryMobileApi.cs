/*
 * Exposes a delivery-address location search and create, read, update and delete operations for
 * delivery addresses through the platform mobile API. Request objects are converted to platform
 * models by mappers that are given the platform Coordinate type. Collection results are copied
 * into lists so they can be returned as IReadOnlyCollection. The null-conditional operator keeps a
 * null API result null instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Delivery;
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Core.Services.Delivery;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform
{
    public class DeliveryMobileApi : IDeliveryMobileApi
    {
        private readonly IBrilaRexMobileAPI _mobileApi;

        public DeliveryMobileApi(IPlatformClient platformClient)
        {
            // The API instance is read once here and shared by every method of this class.
            _mobileApi = platformClient.PlatformService;
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<ILocationShort>> SearchByDeliveryAddressAsync(LocationDeliveryAddressSearchParams parameters, CancellationToken cancellationToken = default)
        {
            // The mapper gets both the target parameter type and the platform Coordinate type used
            // for its coordinates.
            Models.LocationDeliveryAddressSearchParams model = LocationDeliveryAddressSearchParamsMapper.ToPlatform<Models.LocationDeliveryAddressSearchParams, Models.Coordinate>(parameters);
            // ToList materializes the enumerable once, so callers can count it and iterate it more
            // than once without repeating work.
            return (await _mobileApi.SearchByDeliveryAddressAsync(model, cancellationToken).ConfigureAwait(false))?.ToList();
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<IDeliveryAddressInfo>> GetDeliveryAddressesAsync(CancellationToken cancellationToken = default)
        {
            // A null collection from the API yields null rather than an empty list.
            return (await _mobileApi.GetDeliveryAddressesAsync(cancellationToken).ConfigureAwait(false))?.ToList();
        }

        /// <inheritdoc />
        public async Task<IDeliveryAddressInfo> CreateDeliveryAddressAsync(AddUpdateDeliveryAddressInfo addAddressRequest, CancellationToken cancellationToken = default)
        {
            // Create and update share this mapper and target model, so a change to one request
            // shape affects both.
            var model = AddUpdateDeliveryAddressInfoMapper.ToPlatform<Models.AddUpdateDeliveryAddressInfo, Models.Coordinate>(addAddressRequest);
            return await _mobileApi.CreateDeliveryAddressAsync(model, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<IDeliveryAddressInfo> UpdateDeliveryAddressAsync(string addressId, AddUpdateDeliveryAddressInfo updateRequest, CancellationToken cancellationToken = default)
        {
            var model = AddUpdateDeliveryAddressInfoMapper.ToPlatform<Models.AddUpdateDeliveryAddressInfo, Models.Coordinate>(updateRequest);
            // The address id goes to the API as a separate argument, next to the mapped model.
            return await _mobileApi.UpdateDeliveryAddressAsync(addressId, model, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<IDeliveryAddressInfo> GetDeliveryAddressByIdAsync(string addressId, CancellationToken cancellationToken = default)
        {
            // Returns the API's result as it is, with no conversion.
            return await _mobileApi.GetDeliveryAddressByIdAsync(addressId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<IDeliveryAddressInfo>> DeleteDeliveryAddressAsync(string addressId, CancellationToken cancellationToken = default)
        {
            // Returns the address collection the API sends back after deletion, materialized in
            // the same way as the other list results.
            return (await _mobileApi.DeleteDeliveryAddressAsync(addressId, cancellationToken).ConfigureAwait(false))?.ToList();
        }
    }
}

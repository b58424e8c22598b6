/*
 * Adapts framework delivery calls to the generated mobile API taken from the platform client.
 * Search and address create/update requests are mapped to platform models, with coordinates as a
 * Coordinate model, before the call, and string ids are passed through. Calls that return several
 * addresses or locations copy the API result into a List so it can be returned as a read-only
 * collection. Single-address calls return the API object directly.
 */
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Delivery;
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Core.Services.Delivery;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform
{

    public class DeliveryMobileApi : IDeliveryMobileApi
    {
        private readonly IMitenexMobileAPI _mobileApi;

        public DeliveryMobileApi(IPlatformClient platformClient)
        {
            _mobileApi = platformClient.PlatformService;
        }

        public async Task<IReadOnlyCollection<ILocationShort>> SearchByDeliveryAddressAsync(
            LocationDeliveryAddressSearchParams parameters,
            CancellationToken cancellationToken = default)
        {
            var result =
                await _mobileApi.SearchByDeliveryAddressAsync(LocationDeliveryAddressSearchParamsMapper
                    .ToPlatform<Models.LocationDeliveryAddressSearchParams, Models.Coordinate>(parameters), cancellationToken)
                    .ConfigureAwait(false);

            // ToList reads the sequence once, so callers can count and enumerate it repeatedly.
            // The null-conditional makes a null API result come back as null instead of throwing.
            return result?.ToList();
        }

        public async Task<IReadOnlyCollection<IDeliveryAddressInfo>> GetDeliveryAddressesAsync(CancellationToken cancellationToken = default)
        {
            var result =
                await _mobileApi.GetDeliveryAddressesAsync(cancellationToken)
                    .ConfigureAwait(false);

            // Same rule as the search: a null from the API becomes a null collection, not an empty
            // one.
            return result?.ToList();
        }
        public async Task<IDeliveryAddressInfo> CreateDeliveryAddressAsync(
            AddUpdateDeliveryAddressInfo addAddressRequest,
            CancellationToken cancellationToken = default)
        {
            // Create and update share the same mapper and model types, so a field added to the
            // request is mapped for both calls.
            var result =
                await _mobileApi.CreateDeliveryAddressAsync(AddUpdateDeliveryAddressInfoMapper
                    .ToPlatform<Models.AddUpdateDeliveryAddressInfo, Models.Coordinate>(addAddressRequest), cancellationToken)
                    .ConfigureAwait(false);

            return result;
        }

        public async Task<IDeliveryAddressInfo> UpdateDeliveryAddressAsync(
            string addressId, AddUpdateDeliveryAddressInfo updateRequest,
            CancellationToken cancellationToken = default)
        {
            var result =
              await _mobileApi.UpdateDeliveryAddressAsync(addressId, AddUpdateDeliveryAddressInfoMapper
                  .ToPlatform<Models.AddUpdateDeliveryAddressInfo, Models.Coordinate>(updateRequest), cancellationToken)
                  .ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// The id is passed through unchecked; what an empty or unknown id returns depends on the
        /// API.
        /// </summary>
        public async Task<IDeliveryAddressInfo> GetDeliveryAddressByIdAsync(
            string addressId, 
            CancellationToken cancellationToken = default)
        {
            var result =
              await _mobileApi.GetDeliveryAddressByIdAsync(addressId, cancellationToken)
                  .ConfigureAwait(false);

            return result;
        }

        public async Task<IReadOnlyCollection<IDeliveryAddressInfo>> DeleteDeliveryAddressAsync(string addressId, CancellationToken cancellationToken = default)
        {
            var result =
                await _mobileApi.DeleteDeliveryAddressAsync(addressId, cancellationToken)
                    .ConfigureAwait(false);

            // The delete call yields a collection of addresses rather than the single deleted one,
            // copied with the same null rule as the other list calls.
            return result?.ToList();
        }
    }
}

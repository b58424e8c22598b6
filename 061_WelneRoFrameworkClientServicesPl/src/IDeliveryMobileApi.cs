/*
 * Asynchronous delivery calls. They search locations by delivery address and list, create, update,
 * fetch and delete delivery addresses, returning platform interfaces.
 */
using WelneRo.Framework.Client.Services.Platform.Delivery;
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Core.Services.Delivery;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Client.Services.Platform
{
    public interface IDeliveryMobileApi
    {
        /// <summary>
        /// Returns short location records, the same type the location search calls return.
        /// </summary>
        Task<IReadOnlyCollection<ILocationShort>> SearchByDeliveryAddressAsync(LocationDeliveryAddressSearchParams parameters, CancellationToken cancellationToken = default(CancellationToken));
        Task<IReadOnlyCollection<IDeliveryAddressInfo>> GetDeliveryAddressesAsync(CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Takes the concrete core request model rather than the platform
        /// IAddUpdateDeliveryAddressInfo interface.
        /// </summary>
        Task<IDeliveryAddressInfo> CreateDeliveryAddressAsync(AddUpdateDeliveryAddressInfo addUpdateRequest, CancellationToken cancellationToken = default(CancellationToken));
        Task<IDeliveryAddressInfo> UpdateDeliveryAddressAsync(string addressId, AddUpdateDeliveryAddressInfo updateRequest, CancellationToken cancellationToken = default(CancellationToken));
        Task<IDeliveryAddressInfo> GetDeliveryAddressByIdAsync(string addressId, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a collection of addresses, unlike create and update, which each return one
        /// address.
        /// </summary>
        Task<IReadOnlyCollection<IDeliveryAddressInfo>> DeleteDeliveryAddressAsync(string addressId, CancellationToken cancellationToken = default(CancellationToken));

    }
}

/*
 * Declares the delivery operations: search by address, list, get one, create, update and delete.
 * Every method is asynchronous and takes an optional cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    public interface IDeliveryService
    {
        /// <summary>
        /// Only search has its own response type, SearchDeliveryAddressResponse.
        /// </summary>
        Task<SearchDeliveryAddressResponse> SearchByDeliveryAddressAsync(
            SearchDeliveryAddressRequest request,
            CancellationToken cancellationToken = default);

        Task<IReadOnlyCollection<DeliveryAddressInfo>> GetDeliveryAddressesAsync(
            CancellationToken cancellationToken = default);

        Task<DeliveryAddressInfo> GetDeliveryAddressAsync(
            GetAddressRequest request,
            CancellationToken cancellationToken = default);

        Task<DeliveryAddressInfo> CreateDeliveryAddressAsync(
            AddUpdateDeliveryAddressInfo addAddressRequest,
            CancellationToken cancellationToken = default);

        Task<DeliveryAddressInfo> UpdateDeliveryAddressAsync(
            UpdateDeliveryAddressRequest updateAddressRequest,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Like the list call, delete resolves to a read-only collection of DeliveryAddressInfo
        /// rather than to a single address.
        /// </summary>
        Task<IReadOnlyCollection<DeliveryAddressInfo>> DeleteDeliveryAddressAsync(
            DeleteAddressRequest deleteAddressRequest,
            CancellationToken cancellationToken = default);
    }
}

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Represents command that performs deleting delivery address and getting all ramaining delivery addresses using the Delivery API.
    /// </summary>
    public interface IDeleteDeliveryAddressCommand
    {
        /// <summary>
        /// Delete delivery address command.
        /// </summary>
        /// <param name="deleteAddressRequest">Delete address request.</param>
        /// <param name="cancellationToken">Cancellation token to check here.</param>
        /// <returns>Task of IReadOnlyCollection{DeliveryAddressInfo}.</returns>
        Task<IReadOnlyCollection<DeliveryAddressInfo>> Invoke(DeleteAddressRequest deleteAddressRequest, CancellationToken cancellationToken = default);
    }
}

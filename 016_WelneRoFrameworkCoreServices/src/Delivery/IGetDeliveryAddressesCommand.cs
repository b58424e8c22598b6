using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Represents command that performs getting all delivery address using the Delivery API.
    /// </summary>
    public interface IGetDeliveryAddressesCommand
    {
        /// <summary>
        /// Get delivery addresses command.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token to check here.</param>
        /// <returns>Task of IReadOnlyCollection{DeliveryAddressInfo}.</returns>
        Task<IReadOnlyCollection<DeliveryAddressInfo>> Invoke(CancellationToken cancellationToken = default);
    }
}

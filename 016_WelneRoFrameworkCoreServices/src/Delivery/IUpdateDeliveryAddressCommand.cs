using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Represents command that performs updating delivery address using the Delivery API.
    /// </summary>
    public interface IUpdateDeliveryAddressCommand
    {
        /// <summary>
        /// Update delivery address command.
        /// </summary>
        /// <param name="updateAddressRequest">Update delivery address request.</param>
        /// <param name="cancellationToken">Cancellation token to check here.</param>
        /// <returns>Task of DeliveryAddressInfo.</returns>
        Task<DeliveryAddressInfo> Invoke(UpdateDeliveryAddressRequest updateAddressRequest, CancellationToken cancellationToken = default);
    }
}

using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Represents command that performs getting delivery user address using the Delivery API.
    /// </summary>
    public interface IGetDeliveryAddressCommand
    {
        /// <summary>
        /// Get delivery user address command.
        /// </summary>
        /// <param name="request">Get delivery address request.</param>
        /// <param name="cancellationToken">Cancellation token to check here.</param>
        /// <returns>Task of DeliveryAddressInfo.</returns>
        Task<DeliveryAddressInfo> Invoke(GetAddressRequest request, CancellationToken cancellationToken = default);
    }
}

using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Represents command that performs creating delivery address using the Delivery API.
    /// </summary>
    public interface ICreateDeliveryAddressCommand
    {
        /// <summary>
        /// Create new delivery address command.
        /// </summary>
        /// <param name="addAddressRequest">Add delivery address request.</param>
        /// <param name="cancellationToken">Cancellation token to check here.</param>
        /// <returns>Task of DeliveryAddressInfo.</returns>
        Task<DeliveryAddressInfo> Invoke(AddUpdateDeliveryAddressInfo addAddressRequest, CancellationToken cancellationToken = default);
    }
}

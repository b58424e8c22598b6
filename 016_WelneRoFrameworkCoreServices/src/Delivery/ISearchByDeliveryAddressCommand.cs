using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Represents command that performs search locations using the Delivery API.
    /// </summary>
    public interface ISearchByDeliveryAddressCommand
    {
        /// <summary>
        /// Search by delivery address command.
        /// </summary>
        /// <param name="searchDeliveryAddressRequest">Search delivery address request.</param>
        /// <param name="cancellationToken">Cancellation token to check here.</param>
        /// <returns>Task of SearchDeliveryAddressResponse.</returns>
        Task<SearchDeliveryAddressResponse> Invoke(SearchDeliveryAddressRequest searchDeliveryAddressRequest, CancellationToken cancellationToken = default);
    }
}

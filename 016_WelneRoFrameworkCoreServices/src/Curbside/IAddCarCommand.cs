using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Curbside
{
    /// <summary>
    /// Represents command that performs adding car in the Curbside API.
    /// </summary>
    public interface IAddCarCommand
    {
        /// <summary>
        /// Adds car using curbside API.
        /// </summary>
        /// <param name="request">Request parameters.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of CarsState.</returns>
        Task<CarsState> InvokeAsync(AddCarRequest request, CancellationToken cancellationToken = default);
    }
}

using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Curbside
{
    /// <summary>
    /// Represents command that performs removing car in the Curbside API.
    /// </summary>
    public interface IRemoveCarCommand
    {
        /// <summary>
        /// Removes car via curbside API.
        /// </summary>
        /// <param name="request">Request parameters.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of CarsState.</returns>
        Task<CarsState> InvokeAsync(RemoveCarRequest request, CancellationToken cancellationToken = default);
    }
}

using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using WelneRo.Framework.Core.AppConstants;

namespace WelneRo.Framework.Core.Services.Curbside
{
    /// <summary>
    /// Represents invoker for RemoveCar API method. Invoker is a part of SDK and primary need is building API calls.
    /// </summary>
    public interface IRemoveCarInvoker
    {
        /// <summary>
        /// Calls RemoveCar API method and returns the response from API.
        /// </summary>
        /// <param name="car" cref="Car">Request parameters.</param>
        /// <param name="cancellationToken" cref="CancellationToken">Cancellation token.</param>
        /// <returns>Task of IEnumerable{Car}.</returns>
        Task<IEnumerable<Car>> CallRemoveCarAsync(Car car, CancellationToken cancellationToken = default);
    }
}

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.AppConstants;

namespace WelneRo.Framework.Core.Services.Curbside
{
    /// <summary>
    /// Represents invoker for GetCars API method. Invoker is a part of SDK and primary need is building API calls.
    /// </summary>
    public interface IGetCarsInvoker
    {
        /// <summary>
        /// Calls GetCars API method and returns response from API.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IEnumerable{Car}.</returns>
        Task<IEnumerable<Car>> CallGetCarsAsync(
            CancellationToken cancellationToken = default);
    }
}

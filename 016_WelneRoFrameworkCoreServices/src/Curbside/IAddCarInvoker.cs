using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Curbside
{
    /// <summary>
    /// Represents invoker for AddCar API method. Invoker is a part of SDK and primary need is building API calls.
    /// </summary>
    public interface IAddCarInvoker
    {
        /// <summary>
        /// Calls AddCar API method and returns the response from API.
        /// </summary>
        /// <param name="car" cref="Car">Request parameters.</param>
        /// <param name="cancellationToken" cref="CancellationToken">Cancellation token.</param>
        /// <returns>Task of IEnumerable{Car}.</returns>
        Task<IEnumerable<Car>> CallAddCarAsync(Car car, CancellationToken cancellationToken = default);
    }
}

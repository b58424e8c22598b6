/*
 * Asynchronous calls that list, add and remove cars; each of them, add and remove included,
 * returns a collection of cars.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Curbside.Models;
using WelneRo.Framework.Core.Services.Curbside;

namespace WelneRo.Framework.Client.Services.Platform
{
    public interface ICurbsideMobileApi
    {
        Task<IEnumerable<ICar>> GetCarsAsync(CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Takes the concrete core Car model but returns the platform ICar interface.
        /// </summary>
        Task<IEnumerable<ICar>> AddCarAsync(Car car, CancellationToken cancellationToken = default(CancellationToken));
        Task<IEnumerable<ICar>> RemoveCarAsync(Car car, CancellationToken cancellationToken = default(CancellationToken));
    }
}

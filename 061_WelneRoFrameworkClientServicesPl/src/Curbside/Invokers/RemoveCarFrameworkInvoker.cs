using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Client.Services.Platform.Curbside.Models;
using WelneRo.Framework.Core.Services.Curbside;

namespace WelneRo.Framework.Client.Services.Platform.Curbside.Invokers
{
    /// <summary>
    /// Call Framework API Remove car.
    /// </summary>
    public class RemoveCarFrameworkInvoker : IRemoveCarInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoveCarFrameworkInvoker"/> class.
        /// </summary>
        /// <param name="platformClient">The <see cref="IFrameworkClient"/>.</param>
        public RemoveCarFrameworkInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient;
        }

        /// <inheritdoc/>
        public async Task<IEnumerable<Car>> CallRemoveCarAsync(Car car, CancellationToken cancellationToken = default)
        {
            // The car is identified by its make, model and colour values. The service returns the
            // cars that remain.
            var result = await _frameworkClient.CurbsideService.RemoveCarAsync(car, cancellationToken).ConfigureAwait(false);

            // The list is materialised straight away. A null result throws ArgumentNullException.
            return result.Select(cr => cr.ToDomain()).ToList();
        }
    }
}

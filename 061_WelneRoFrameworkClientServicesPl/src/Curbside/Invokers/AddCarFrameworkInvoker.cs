using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Client.Services.Platform.Curbside.Models;
using WelneRo.Framework.Core.Services.Curbside;

namespace WelneRo.Framework.Client.Services.Platform.Curbside.Invokers
{
    /// <summary>
    /// Call Framework API Add car.
    /// </summary>
    public class AddCarFrameworkInvoker : IAddCarInvoker
    {
        /// <summary>
        /// The client is injected through the constructor and is never replaced after that.
        /// </summary>
        private readonly IFrameworkClient _frameworkClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddCarFrameworkInvoker"/> class.
        /// </summary>
        /// <param name="platformClient">The <see cref="IFrameworkClient"/>.</param>
        public AddCarFrameworkInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient;
        }

        /// <inheritdoc/>
        public async Task<IEnumerable<Car>> CallAddCarAsync(Car car, CancellationToken cancellationToken = default)
        {
            // The service returns the updated list of cars after the add.
            var result = await _frameworkClient.CurbsideService.AddCarAsync(car, cancellationToken).ConfigureAwait(false);

            // A null result throws ArgumentNullException from Select. The list is materialised
            // immediately.
            return result.Select(cr => cr.ToDomain()).ToList();
        }
    }
}

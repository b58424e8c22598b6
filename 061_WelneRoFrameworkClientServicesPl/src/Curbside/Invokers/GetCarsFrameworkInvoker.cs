using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Client.Services.Platform.Curbside.Models;
using WelneRo.Framework.Core.Services.Curbside;

namespace WelneRo.Framework.Client.Services.Platform.Curbside.Invokers
{
    /// <summary>
    /// Call Framework API Get cars.
    /// </summary>
    public class GetCarsFrameworkInvoker : IGetCarsInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetCarsFrameworkInvoker"/> class.
        /// </summary>
        /// <param name="platformClient">The <see cref="IFrameworkClient"/>.</param>
        public GetCarsFrameworkInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient;
        }

        /// <inheritdoc/>
        public async Task<IEnumerable<Car>> CallGetCarsAsync(CancellationToken cancellationToken = default)
        {
            // The list is fetched for the current user, and only a cancellation token is passed.
            var result = await _frameworkClient.CurbsideService.GetCarsAsync(cancellationToken).ConfigureAwait(false);

            // A null result throws here, unlike the delivery invokers, which fall back to an empty
            // list.
            return result.Select(cr => cr.ToDomain()).ToList();
        }
    }
}

/*
 * Passes default-location requests through to the client's locations service and converts each
 * returned platform location into a framework Location. The instance holds only the injected
 * client.
 */
using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public class DefaultLocationFrameworkInvoker : IDefaultLocationInvoker
    {
        public DefaultLocationFrameworkInvoker(IFrameworkClient platformClient)
        {
            _platformClient = platformClient;
        }

        public async Task<Location?> GetDefaultLocationAsync(CancellationToken cancellationToken = default)
        {
            // ConfigureAwait(false) lets the rest of the method resume off the caller's context.
            var rawResult = await _platformClient.LocationsService.GetDefaultLocationAsync(cancellationToken).ConfigureAwait(false);
            // A null service result stays null instead of being mapped.
            return rawResult?.ToFramework();
        }

        public async Task<Location?> SetDefaultLocationAsync(long locationId, CancellationToken cancellationToken = default)
        {
            var rawResult = await _platformClient.LocationsService.SetDefaultLocationAsync(locationId, cancellationToken).ConfigureAwait(false);
            return rawResult?.ToFramework();
        }

        private readonly IFrameworkClient _platformClient;
    }
}

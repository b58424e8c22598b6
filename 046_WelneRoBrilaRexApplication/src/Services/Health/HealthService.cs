using System.Threading;
using System.Threading.Tasks;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;

namespace WelneRo.BrilaRex.Application.Services.Health
{
    /// <summary>
    /// Asks the platform for its health status; an unhealthy platform answers with an error, which
    /// the call passes on.
    /// </summary>
    public class HealthService : IHealthService
    {
        private readonly IPlatformClient _platformClient;

        public HealthService(IPlatformClient platformClient)
        {
            _platformClient = platformClient;
        }

        public Task CheckHealthAsync(CancellationToken cancellationToken = default)
        {
            return _platformClient.PlatformService.GetHealthStatusAsync(cancellationToken);
        }
    }
}

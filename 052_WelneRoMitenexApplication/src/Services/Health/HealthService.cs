/*
 * Implements IHealthService around an injected platform client; the check awaits
 * Task.CompletedTask, so it finishes immediately on the calling thread without any backend
 * request.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Mitenex.Platform.Client.Services;

namespace WelneRo.Mitenex.Application.Services.Health
{
    /// <summary>
    /// Service for checking connection with the backend    
    /// </summary>
    public class HealthService : IHealthService
    {
        private readonly IPlatformClient _platformClient;

        public HealthService(IPlatformClient platformClient)
        {
            _platformClient = platformClient;
        }

        public async Task CheckHealthAsync(CancellationToken cancellationToken = default)
        {
            await Task.CompletedTask;
        }
    }
}

using System.Threading.Tasks;
using WelneRo.Framework.ApiClient.Platform.HealthCheck;

namespace WelneRo.Framework.HealthCheck
{
    /// <summary>
    /// Runs the platform health check; a failure surfaces as the client's exception.
    /// </summary>
    public sealed class HealthCheckService : IHealthCheckService
    {
        private readonly IHealthCheckClient _healthCheckClient;

        public HealthCheckService(IHealthCheckClient healthCheckClient)
        {
            _healthCheckClient = healthCheckClient;
        }

        public Task CheckAsync() => _healthCheckClient.CheckAsync();
    }
}

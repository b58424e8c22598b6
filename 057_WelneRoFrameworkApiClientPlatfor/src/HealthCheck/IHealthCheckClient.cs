/*
 * Contract for a health check whose only operation, CheckAsync, returns a Task with no result.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.ApiClient.Platform.HealthCheck
{
    public interface IHealthCheckClient
    {
        Task CheckAsync();
    }
}

/*
 * Service-level contract with one awaitable, parameterless CheckAsync that returns nothing.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.HealthCheck
{
    public interface IHealthCheckService
    {
        Task CheckAsync();
    }
}

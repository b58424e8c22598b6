/*
 * Contract exposing a single awaitable CheckAsync with no arguments or result.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.HealthCheck
{
    public interface IHealthCheckRepository
    {
        Task CheckAsync();
    }
}

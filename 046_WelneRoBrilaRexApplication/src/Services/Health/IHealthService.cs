/*
 * Declares one awaitable health check that returns no value and can be cancelled.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Application.Services.Health
{
    public interface IHealthService
    {
        Task CheckHealthAsync(CancellationToken cancellationToken = default);
    }
}

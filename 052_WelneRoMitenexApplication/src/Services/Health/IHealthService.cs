/*
 * Contract for an asynchronous health check that callers can cancel through the optional token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Mitenex.Application.Services.Health
{
    public interface IHealthService
    {
        Task CheckHealthAsync(CancellationToken cancellationToken = default);
    }
}

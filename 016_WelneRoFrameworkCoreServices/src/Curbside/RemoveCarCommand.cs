/*
 * Exposes car removal as an injectable command. InvokeAsync forwards the removal request and
 * cancellation token to the curbside service and returns the resulting car list state, continuing
 * without the captured synchronization context.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Curbside
{
    public class RemoveCarCommand : IRemoveCarCommand
    {
        private readonly ICurbsideService _curbsideService;

        public RemoveCarCommand(ICurbsideService curbsideService)
        {
            _curbsideService = curbsideService;
        }

        public async Task<CarsState> InvokeAsync(RemoveCarRequest request, CancellationToken cancellationToken = default)
        {
            return await _curbsideService.RemoveCarAsync(request, cancellationToken).ConfigureAwait(
                continueOnCapturedContext: false);
        }
    }
}

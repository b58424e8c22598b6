/*
 * Exposes fetching the current car list as an injectable command. Invoke awaits the curbside
 * service's GetCarsAsync with the caller's token and returns its state without resuming on the
 * captured context.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Curbside
{
    public class GetCarsCommand : IGetCarsCommand
    {
        private readonly ICurbsideService _curbsideService;

        public GetCarsCommand(ICurbsideService curbsideService)
        {
            _curbsideService = curbsideService;
        }

        public async Task<CarsState> Invoke(CancellationToken cancellationToken = default)
        {
            return await _curbsideService.GetCarsAsync(cancellationToken).ConfigureAwait(
                continueOnCapturedContext: false);
        }
    }
}

/*
 * Wraps adding a car as an injectable command. InvokeAsync passes the request and token straight
 * to the curbside service and returns the car list state it reports, without resuming on the
 * captured context.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Curbside
{
    public class AddCarCommand : IAddCarCommand
    {
        private readonly ICurbsideService _curbsideService;

        public AddCarCommand(ICurbsideService curbsideService)
        {
            _curbsideService = curbsideService;
        }

        public async Task<CarsState> InvokeAsync(AddCarRequest car, CancellationToken cancellationToken = default)
        {
            return await _curbsideService.AddCarAsync(car, cancellationToken).ConfigureAwait(
                continueOnCapturedContext: false);
        }
    }
}

/*
 * Command that hands out the curbside service's CarsStateChanged observable unchanged, so
 * subscribers receive whatever car list states the service publishes.
 */
using System;

namespace WelneRo.Framework.Core.Services.Curbside
{
    public class GetCarsStateChangedCommand : IGetCarsStateChangedCommand
    {
        private readonly ICurbsideService _curbsideService;

        public GetCarsStateChangedCommand(ICurbsideService curbsideService)
        {
            _curbsideService = curbsideService;
        }

        public IObservable<CarsState> Invoke()
        {
            return _curbsideService.CarsStateChanged;
        }
    }
}

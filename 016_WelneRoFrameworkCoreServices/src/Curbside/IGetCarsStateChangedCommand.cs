/*
 * Returns an observable stream of CarsState values from a synchronous Invoke.
 */
using System;

namespace WelneRo.Framework.Core.Services.Curbside
{
    public interface IGetCarsStateChangedCommand
    {
        IObservable<CarsState> Invoke();
    }
}

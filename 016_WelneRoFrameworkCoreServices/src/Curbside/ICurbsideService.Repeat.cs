/*
 * Declares the curbside car operations. Fetching, adding and removing cars each resolve to a
 * CarsState, and CarsStateChanged gives an observable stream of CarsState values.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Curbside
{
    public interface ICurbsideService
    {
        IObservable<CarsState> CarsStateChanged { get; }
        
        Task<CarsState> GetCarsAsync(CancellationToken cancellationToken = default);
        
        Task<CarsState> AddCarAsync(AddCarRequest request, CancellationToken cancellationToken = default);

        Task<CarsState> RemoveCarAsync(RemoveCarRequest request, CancellationToken cancellationToken = default);
        
    }
}

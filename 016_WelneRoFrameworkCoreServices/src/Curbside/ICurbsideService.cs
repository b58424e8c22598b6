using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Curbside
{
    /// <summary>
    /// Carside information service abstraction.
    /// </summary>
    public interface ICurbsideService
    {
        /// <summary>
        /// Called when cars list state changed.
        /// </summary>
        IObservable<CarsState> CarsStateChanged { get; }

        /// <summary>
        /// Method to get cars list.
        /// </summary>
        /// <param name="cancellationToken">Token to cancel current execution.</param>
        /// <returns>Return actual cars list state.</returns>
        Task<CarsState> GetCarsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Method to remove car from profile.
        /// </summary>
        /// <param name="request">Information on the request to remove the car.</param>
        /// <param name="cancellationToken">Token to cancel current execution.</param>
        /// <returns>Return actual cars list state.</returns>
        Task<CarsState> RemoveCarAsync(RemoveCarRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Method to add car to profile.
        /// </summary>
        /// <param name="request">Information on the request to add a car.</param>
        /// <param name="cancellationToken">Token to cancel current execution.</param>
        /// <returns>Return actual cars list state.</returns>
        Task<CarsState> AddCarAsync(AddCarRequest request, CancellationToken cancellationToken = default);
    }
}

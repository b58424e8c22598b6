using System.Threading.Tasks;
using JetBrains.Annotations;

namespace WelneRo.Framework.RemoteConfig
{
    /// <summary>
    /// Provides an abstraction for the remote config service.
    /// </summary>
    /// <seealso cref="IRemoteConfig"/>
    /// <seealso cref="IRemoteConfigReadOnlyStorage"/>
    public interface IRemoteConfigService
    {
        /// <summary>
        /// Retrieve config data.
        /// </summary>
        /// <param name="force">If set to <c>true</c> forces fetch call; otherwise if set to <c>false</c>
        /// honors the expiration duration and it might not invoke the actual fetch call.</param>
        /// <returns>
        /// Awaitable task.
        /// </returns>
        /// <exception cref="System.TimeoutException">Thrown when the timeout occurs while waiting for the method to return even when the cancellationToken is not signaled.</exception>
        /// <exception cref="System.UnauthorizedAccessException">Thrown when an internal access error occurs while attempting to retrieve the data.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the cancellationToken is signaled.</exception>
        Task FetchAsync(bool force = false);

        /// <summary>
        /// Retrieve config data but does not raise an exception.
        /// </summary>
        /// <param name="force">If set to <c>true</c> forces fetch call; otherwise if set to <c>false</c>
        /// honors the expiration duration and it might not invoke the actual fetch call.</param>
        /// <returns>
        /// Awaitable task.
        /// </returns>
        Task FetchSafelyAsync(bool force = false);

        /// <summary>
        /// Applies the new data from <see cref="FetchAsync" /> or <see cref="FetchSafelyAsync"/> making it
        /// available to the					parameter accessors on this object
        /// or in its dependencies.
        /// </summary>
        /// <returns>
        /// Returns whether the apply operation succeeded.
        /// </returns>
        /// <exception cref="System.TimeoutException">Thrown when the timeout occurs while waiting for the method to return even when the cancellationToken is not signaled.</exception>
        /// <exception cref="System.UnauthorizedAccessException">Thrown when an internal access error occurs while attempting to retrieve the data.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the cancellationToken is signaled.</exception>
        Task<bool> ActivateAsync();

        /// <summary>
        /// Applies the new data from <see cref="FetchAsync" /> or <see cref="FetchSafelyAsync"/> making it
        /// available to the					parameter accessors on this object
        /// or in its dependencies but does not raise an exception.
        /// </summary>
        /// <returns>
        /// Returns whether the apply operation succeeded.
        /// </returns>
        Task<bool> ActivateSafelyAsync();
    }
}

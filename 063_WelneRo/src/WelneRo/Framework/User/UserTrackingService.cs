using System;

namespace WelneRo.Framework.User 
{
    /// <summary>
    /// Represents a default implementation of <see cref="IUserTrackingService"/>.
    /// </summary>
    public sealed class UserTrackingService : IUserTrackingService
    {
        /// <summary>
        /// Lazy with its default thread-safe mode builds exactly one instance even when the first
        /// accesses race.
        /// </summary>
        private static readonly Lazy<UserTrackingService> LazyInstance = new Lazy<UserTrackingService>(() => new UserTrackingService());
        /// <summary>
        /// Starts false, so tracking counts as not allowed until something sets it. The value lives
        /// only in memory and resets when the process restarts.
        /// </summary>
        private bool _allowUserTracking;

        /// <summary>
        /// The private constructor makes Instance the only way to obtain this type.
        /// </summary>
        private UserTrackingService()
        {
        }

        /// <summary>
        /// Gets the shared instance of <see cref="UserTrackingService"/> as thread-safe singleton instance.
        /// </summary>
        public static UserTrackingService Instance => LazyInstance.Value;

        /// <inheritdoc />
        public bool GetUserTrackingStatus() => _allowUserTracking;

        /// <inheritdoc />
        public void SetUserTrackingStatus(bool status) => _allowUserTracking = status;
    }
}

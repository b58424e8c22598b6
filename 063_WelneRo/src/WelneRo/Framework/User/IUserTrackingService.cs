namespace WelneRo.Framework.User
{
    /// <summary>
    /// Represents an interface to handle user tracking.
    /// </summary>
    public interface IUserTrackingService
    {
        /// <summary>
        /// Gets the user tracking status.
        /// </summary>
        /// <returns>
        /// <c>true</c> if tracking is allowed otherwise <c>false</c>.
        /// </returns>
        bool GetUserTrackingStatus();

        /// <summary>
        /// Sets the user tracking status.
        /// </summary>
        /// <param name="status">The specific status.</param>
        void SetUserTrackingStatus(bool status);
    }
}

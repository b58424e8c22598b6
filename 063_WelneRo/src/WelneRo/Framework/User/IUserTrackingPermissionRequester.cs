namespace WelneRo.Framework.User
{
    /// <summary>
    /// Represents an interface to request user tracking permission.
    /// </summary>
    public interface IUserTrackingPermissionRequester
    {
        /// <summary>
        /// Request user tracking permission if needed.
        /// </summary>
        void RequestUserTrackingPermissionIfNeeded();
    }
}

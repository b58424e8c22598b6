namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    /// <summary>
    /// Push notification tokens sent with sign-in and sign-up so the server can reach this device.
    /// </summary>
    public abstract class UserClaimsBase
    {
        /// <summary>
        /// Notification token received from Google for registered devices
        /// </summary>
        public string GoogleNotificationToken { get; set; }

        /// <summary>
        /// Notification token received from Apple for registered devices
        /// </summary>
        public string AppleNotificationToken { get; set; }
    }
}

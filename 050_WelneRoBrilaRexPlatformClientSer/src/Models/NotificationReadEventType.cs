namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Defines the constants of the notification read event types.
    /// </summary>
    public static class NotificationReadEventType
    {
        /// <summary>
        /// Event type: <c>Read Via App</c>.
        /// </summary>
        public const string ReadThroughApp = @"ReadThroughApp";

        /// <summary>
        /// Event type: <c>App Opened Via Push Notification</c>.
        /// </summary>
        public const string AppOpenViaPush = @"AppOpenViaPush";
    }
}

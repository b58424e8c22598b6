namespace WelneRo.Framework.Infrastructure.Logs.Constants
{
    /// <summary>
    /// Logs constants.
    /// </summary>
    public static class LogConstants
    {
        /// <summary>
        /// Uri request key.
        /// </summary>
        public const string RequestUri = "RequestUri";

        /// <summary>
        /// Response key.
        /// </summary>
        public const string Response = "Response";

        /// <summary>
        /// Request Id key.
        /// </summary>
        public const string RequestId = "Request-Id";

        /// <summary>
        /// App Version key.
        /// </summary>
        public const string AppVersion = "AppVersion";
    }
}

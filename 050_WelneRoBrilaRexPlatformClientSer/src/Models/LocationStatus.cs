namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Defines the constants that can be used to identify the location status.
    /// </summary>
    public static class LocationStatus
    {
        /// <summary>
        /// Location status: <c>Open</c>.
        /// </summary>
        public const string Open = @"Open";

        /// <summary>
        /// Location status: <c>Closed</c>.
        /// </summary>
        public const string Closed = @"Closed";

        /// <summary>
        /// Location status: <c>Coming soon</c>.
        /// </summary>
        public const string ComingSoon = @"ComingSoon";

        /// <summary>
        /// Location status: <c>Temporarily closed</c>.
        /// </summary>
        public const string TempClosed = @"TempClosed";
    }
}

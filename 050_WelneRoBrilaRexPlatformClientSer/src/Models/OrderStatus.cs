namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Defines the order status.
    /// </summary>
    public static class OrderStatus
    {
        /// <summary>
        /// Order status: <c>Completed</c>.
        /// </summary>
        public const string Completed = @"Completed";

        /// <summary>
        /// Order status: <c>Canceled</c>.
        /// </summary>
        public const string Canceled = @"Canceled";

        /// <summary>
        /// Order status: <c>Transmitting</c>.
        /// </summary>
        public const string Transmitting = @"Transmitting";

        /// <summary>
        /// Order status: <c>Scheduled</c>.
        /// </summary>
        public const string Scheduled = @"Scheduled";

        /// <summary>
        /// Order status: <c>Pending Manual Fire</c>.
        /// </summary>
        public const string PendingManualFire = @"PendingManualFire";

        /// <summary>
        /// Order status: <c>In Progress</c>.
        /// </summary>
        public const string InProgress = @"InProgress";
    }
}

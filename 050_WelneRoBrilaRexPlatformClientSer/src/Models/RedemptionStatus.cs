namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Defines the constants that can be used to identify the loyalty redemption transaction's status.
    /// </summary>
    public static class RedemptionStatus
    {
        /// <summary>
        /// Transaction status: <c>Unknown</c>.
        /// </summary>
        public const string Unknown = @"Unknown";

        /// <summary>
        /// Transaction status: <c>Redeemable</c>.
        /// </summary>
        public const string Redeemable = @"Redeemable";

        /// <summary>
        /// Transaction status: <c>Expired</c>.
        /// </summary>
        public const string Expired = @"Expired";

        /// <summary>
        /// Transaction status: <c>Honored</c>.
        /// </summary>
        public const string Honored = @"Honored";

        /// <summary>
        /// Transaction status: <c>Cancelled</c>.
        /// </summary>
        public const string Cancelled = @"Cancelled";
    }
}

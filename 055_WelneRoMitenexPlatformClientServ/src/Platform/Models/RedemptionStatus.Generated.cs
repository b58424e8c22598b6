
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    #nullable disable

    /// <summary>
    /// The possible redemption statuses.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Essential Platform Client", "10.9.13.0")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::Essential.Interfaces.EnumConstantsGenerator(GeneratorVersion = "10.9.13.0")]
    public static class RedemptionStatus
    {
        /// <summary>
        /// The current status of the redemption is unknown.
        /// </summary>
        public const string Unknown = "Unknown";

        /// <summary>
        /// The redemption can be honored.
        /// </summary>
        public const string Redeemable = "Redeemable";

        /// <summary>
        /// The redemption is expired and cannot be honored.
        /// </summary>
        public const string Expired = "Expired";

        /// <summary>
        /// The redemption has been honored and applied to an order.
        /// </summary>
        public const string Honored = "Honored";

        /// <summary>
        /// The redemption was cancelled and cannot be honored.
        /// </summary>
        public const string Cancelled = "Cancelled";

        /// <summary>
        /// The redemption has been processed and applied to an order.
        /// </summary>
        public const string Processed = "Processed";
    }
}           

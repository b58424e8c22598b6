
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    #nullable disable

    /// <summary>
    /// An enumeration representing the lifecycle of an order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Essential Platform Client", "10.9.13.0")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::Essential.Interfaces.EnumConstantsGenerator(GeneratorVersion = "10.9.13.0")]
    public static class OrderStatus
    {
        /// <summary>
        /// Represents a completed order.
        /// </summary>
        public const string Completed = "Completed";
      
        /// <summary>
        /// Represents a canceled order.
        /// </summary>
        public const string Canceled = "Canceled";
      
        /// <summary>
        /// Represents an order which has not been completed or canceled yet.
        /// </summary>
        public const string Transmitting = "Transmitting";
      
        /// <summary>
        /// Status values are plain strings rather than an enum, so an unknown status from elsewhere
        /// still fits in a string field.
        /// </summary>
        public const string Scheduled = "Scheduled";
      
        /// <summary>
        /// Matching is on exact text and case, so this spelling must not change.
        /// </summary>
        public const string PendingManualFire = "PendingManualFire";
      
        /// <summary>
        /// Represents an order to be made now
        /// </summary>
        public const string InProgress = "InProgress";

    }
}


namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    #nullable disable
    /// <summary>
    /// Represents the status of a Location.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Essential Platform Client", "10.9.13.0")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::Essential.Interfaces.EnumConstantsGenerator(GeneratorVersion = "10.9.13.0")]
    public static class LocationStatus
    {
        /// <summary>
        /// The Location is currently open and available for orders.
        /// </summary>
        public const string Open = "Open";

        /// <summary>
        /// The Location is currently closed and available for view only.
        /// </summary>
        public const string Closed = "Closed";

        /// <summary>
        /// The Location is currently not open, but is visible to customers.
        /// </summary>
        public const string ComingSoon = "ComingSoon";


        /// <summary>
        /// The Location is temporarily closed.
        /// </summary>
        public const string TempClosed = "TempClosed";
    }
}

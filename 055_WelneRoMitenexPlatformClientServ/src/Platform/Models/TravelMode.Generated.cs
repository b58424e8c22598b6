
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    #nullable disable
    /// <summary>
    /// Represents how the user is travelling to the Location.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Essential Platform Client", "10.9.13.0")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::Essential.Interfaces.EnumConstantsGenerator(GeneratorVersion = "10.9.13.0")]
    public static class TravelMode
    {
        /// <summary>
        /// The user is traveling by automobile or other motorized means.
        /// </summary>
        public const string Driving = "Driving";

        /// <summary>
        /// The user is traveling on foot.
        /// </summary>
        public const string Walking = "Walking";

        /// <summary>
        /// The user is traveling by bicycle.
        /// </summary>
        public const string Bicycling = "Bicycling";

        /// <summary>
        /// The user is taking public transit to arrive.
        /// </summary>
        public const string Transit = "Transit";
    }
}

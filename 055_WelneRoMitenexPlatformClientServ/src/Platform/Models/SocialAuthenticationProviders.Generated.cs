
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    #nullable disable

    /// <summary>
    /// The list of social authentication mechanisms supported by the system.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Essential Platform Client", "10.9.13.0")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::Essential.Interfaces.EnumConstantsGenerator(GeneratorVersion = "10.9.13.0")]
    public static class SocialAuthenticationProviders
    {
        /// <summary>
        /// Facebook authentication.
        /// </summary>
        public const string Facebook = "Facebook";

        /// <summary>
        /// Apple authentication.
        /// </summary>
        public const string Apple = "Apple";
    }
}

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Defines the constants used for social authentication providers.
    /// </summary>
    public static class SocialAuthenticationProviders
    {
        /// <summary>
        /// Constant to identify a social authenticaiton provider as <c>Facebook</c>.
        /// </summary>
        public const string Facebook = @"Facebook";

        /// <summary>
        /// Constant to identify a social authenticaiton provider as <c>Apple</c>.
        /// </summary>
        public const string Apple = @"Apple";
    }
}

namespace WelneRo.Framework.Core.Services.Authentication.HttpHandlers.PlatformAuthentication
{
    /// <summary>
    /// Settings of <see cref="PlatformAuthenticationHandler"/>: the platform API key.
    /// </summary>
    public class PlatformAuthenticationHandlerOptions
    {
        public PlatformAuthenticationHandlerOptions(string apiKey)
        {
            ApiKey = apiKey;
        }

        public string ApiKey { get; }
    }
}

using WelneRo.Mitenex.Platform.Client.Services.Platform;

namespace WelneRo.Mitenex.Platform.Client.Services
{
    /// <summary>
    /// Hands out the platform's mobile API client.
    /// </summary>
    public interface IPlatformClient
    {
        IMitenexMobileAPI PlatformService { get; }
    }
}

using WelneRo.BrilaRex.Platform.Client.Services.Platform;

namespace WelneRo.BrilaRex.Platform.Client.Services
{
    /// <summary>
    /// Gives access to the brand's platform mobile API.
    /// </summary>
    public interface IPlatformClient
    {
        /// <summary>
        /// Gets the platform mobile API.
        /// </summary>
        IBrilaRexMobileAPI PlatformService { get; }
    }
}

using WelneRo.Framework.Configuration;

namespace WelneRo.Framework.Network.Http
{
    /// <summary>
    /// Provider of ssl pinning config.
    /// </summary>
    public interface ISslPinningConfigProvider
    {
        /// <summary>
        /// Gets the ssl pinning config.
        /// </summary>
        /// <returns>An <see cref="SslPinningConfig"/>.</returns>
        SslPinningConfig GetConfig();
    }
}

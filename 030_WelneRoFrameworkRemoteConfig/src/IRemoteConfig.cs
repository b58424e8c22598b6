using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelneRo.Framework.RemoteConfig
{
    /// <summary>
    /// Interface to a backend remote config service.
    /// </summary>
    public interface IRemoteConfig
    {
        /// <summary>
        /// Sets the defaults.
        /// </summary>
        /// <param name="defaults">The defaults.</param>
        void SetDefaults(IReadOnlyDictionary<string, object> defaults);

        /// <summary>
        /// Fetches with the expiration duration in seconds.
        /// </summary>
        /// <param name="expirationDurationInSeconds">The expiration duration in seconds or 0 to ignore expiration and force.</param>
        Task FetchAsync(long expirationDurationInSeconds);

        /// <summary>
        /// Activates this instance allowing parameters to get updated values.
        /// </summary>
        /// <returns>True on success, ohterwise false.</returns>
        Task<bool> ActivateAsync();

        /// <summary>
        /// Gets the bool value by key.
        /// </summary>
        /// <param name="key">The key to get value by.</param>
        bool GetBoolValue(string key);

        /// <summary>
        /// Gets the long value by key.
        /// </summary>
        /// <param name="key">The key to get value by.</param>
        long GetLongValue(string key);

        /// <summary>
        /// Gets the string value by key.
        /// </summary>
        /// <param name="key">The key to get value by.</param>
        string GetStringValue(string key);

        /// <summary>
        /// Gets the optional string value by key.
        /// </summary>
        /// <param name="key">The key to get value by.</param>
        string GetOptionalStringValue(string key);
    }
}

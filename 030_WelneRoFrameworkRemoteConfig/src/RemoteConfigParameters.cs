using System.Collections.Generic;

namespace WelneRo.Framework.RemoteConfig
{
    /// <summary>
    /// Remote config's parameters.
    /// Use <see cref="RemoteConfigParametersBuilder"/> to build full parameter set.
    /// </summary>
    /// <seealso cref="RemoteConfigParametersBuilder"/>
    /// <seealso cref="IRemoteConfigDefaultParametersFactory"/>
    public sealed class RemoteConfigParameters
    {
        internal Dictionary<string, object> ParametersDictionary { get; } = new Dictionary<string, object>();

        internal RemoteConfigParameters(long minFetchIntervalInSeconds)
        {
            // The fetch interval is stored as an ordinary parameter so the backend can override it
            // like any other value.
            ParametersDictionary.Add("remote_config_min_fetch_interval_in_seconds", minFetchIntervalInSeconds);
        }
    }
}

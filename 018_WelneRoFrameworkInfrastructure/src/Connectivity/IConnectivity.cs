using System;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace WelneRo.Framework.Infrastructure.Connectivity
{
    /// <summary>
    ///     Monitors connectivity for network access and connection type.
    /// </summary>
    public interface IConnectivity
    {
        /// <summary>
        ///     An event raised when connectivity conditions change.
        /// </summary>
        event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        /// <summary>
        ///     The current network access for the app. See NetworkAccess for possible values.
        /// </summary>
        NetworkAccess NetworkAccess { get; }

        /// <summary>
        ///     The current set of ConnectionProfiles the app is aware of. Some devices may have multiple types of network
        ///     connections.
        ///     The ConnectionProfile properties to determine the type of network connection.
        /// </summary>
        IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
    }
}

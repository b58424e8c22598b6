/*
 * Exposes Xamarin.Essentials connectivity through IConnectivity; each property reads the static
 * API on every access, and event handlers are attached directly to the static ConnectivityChanged
 * event.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace WelneRo.Framework.Infrastructure.Connectivity
{
    internal class ConnectivityAdapter : IConnectivity
    {
        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
        {
            add => Xamarin.Essentials.Connectivity.ConnectivityChanged += value;

            remove => Xamarin.Essentials.Connectivity.ConnectivityChanged -= value;
        }

        public NetworkAccess NetworkAccess => Xamarin.Essentials.Connectivity.NetworkAccess;

        public IEnumerable<ConnectionProfile> ConnectionProfiles => Xamarin.Essentials.Connectivity.ConnectionProfiles;
    }
}

/*
 * Turns a missing network into an exception: only NetworkAccess.None throws ConnectivityException,
 * and every other access level passes.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.Connectivity;

public static class ConnectivityExtensions
{
    public static void ThrowIfNotConnected(this IConnectivity connectivity)
    {
        if (connectivity is null)
        {
            throw new ArgumentNullException(nameof(connectivity));
        }

        if (connectivity.NetworkAccess == NetworkAccess.None)
        {
            throw new ConnectivityException();
        }
    }
}

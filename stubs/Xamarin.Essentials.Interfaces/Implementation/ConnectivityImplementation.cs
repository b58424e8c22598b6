// Stand-in for Xamarin.Essentials.Implementation.ConnectivityImplementation: this machine is taken
// to be online, so it reports internet access.
using Xamarin.Essentials.Interfaces;

namespace Xamarin.Essentials.Implementation
{
    public class ConnectivityImplementation : IConnectivity
    {
        public NetworkAccess NetworkAccess => NetworkAccess.Internet;
    }
}

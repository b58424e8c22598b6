/*
 * Reports whether the device has network access via the injected IConnectivity, and lets callers
 * fail fast: CheckConnection throws ConnectivityException when not connected.
 */
using WelneRo.Framework.Connectivity;
using WelneRo.Framework.Infrastructure.Connectivity;
using Xamarin.Essentials;

namespace WelneRo.Framework.Core.Services.Connectivity {
    public class ConnectivityService : IConnectivityService {
        private readonly IConnectivity _connectivity;

        public ConnectivityService(IConnectivity connectivity) {
            _connectivity = connectivity;
        }

        /// <summary>
        /// Only None counts as offline; Unknown, Local and constrained access all count as
        /// connected.
        /// </summary>
        public bool IsConnected => _connectivity.NetworkAccess != NetworkAccess.None;

        public void CheckConnection() {
            if (!IsConnected) {
                throw new ConnectivityException();
            }
        }
    }
}

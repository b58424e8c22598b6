using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Infrastructure.Connectivity;

namespace WelneRo.Framework.Core.Services.Connectivity {
    public static class ConnectivityServiceContainerExtensions {
        /// <summary>
        /// Registers connectivity service.
        /// </summary>
        /// <param name="ioc">Ioc container to be used.</param>
        /// <param name="connectivityProvider">Connectivity provider to be used.</param>
        /// <returns>Ioc container with registered service.</returns>
        public static ISimpleIoc RegisterOrderService (this ISimpleIoc ioc, Func<ISimpleIoc, IConnectivity> connectivityProvider) {
            // The provider runs once, on first resolve; the service is then reused as a singleton.
            ioc.Register<IConnectivityService> (() => new ConnectivityService(connectivityProvider (ioc)), Reuse.Singleton);
            return ioc;
        }
    }
}

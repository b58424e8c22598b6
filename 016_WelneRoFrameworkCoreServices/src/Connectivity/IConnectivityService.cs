using System.Reactive;
using WelneRo.Framework.Connectivity;

namespace WelneRo.Framework.Core.Services.Connectivity
{
    public interface IConnectivityService
    {
        /// <summary>
        /// Reports connectivity; CheckConnection is the call that throws when offline.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Checks the api connection.
        /// </summary>
        void CheckConnection();
    }
}

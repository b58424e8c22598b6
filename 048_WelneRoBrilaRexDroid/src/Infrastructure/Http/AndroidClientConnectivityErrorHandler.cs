using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Connectivity;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Network.Http;

namespace WelneRo.BrilaRex.Droid.Infrastructure.Http
{
    /// <summary>
    /// Turns a request that could not reach the server into a connectivity error, which the
    /// framework's error handlers show to the user.
    /// </summary>
    public class AndroidClientConnectivityErrorHandler : DelegatingHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            try
            {
                return await base.SendAsync(request, cancellationToken);
            }
            catch (HttpRequestException exception) when (!(exception is SslPeerUnverifiedException))
            {
                throw new ConnectivityException(Strings.Connectivity_NoInternetConnection_Error, exception);
            }
        }
    }
}

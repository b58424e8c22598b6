/*
 * HTTP pipeline step that stamps each outgoing request with the device id, then passes it down the
 * handler chain.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Infrastructure.DeviceInfo;

namespace WelneRo.Framework.Core.Services.Authentication.HttpHandlers.PlatformAuthentication
{
    /// <summary>
    /// Adds the device id to every request.
    /// </summary>
    public class DeviceIdHandler : DelegatingHandler
    {
        private const string DeviceIdHeader = "X-FOCUS-DEVICE-ID";

        private readonly IDeviceInfoService _deviceInfoService;

        public DeviceIdHandler(IDeviceInfoService deviceInfoService)
        {
            _deviceInfoService = deviceInfoService;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var deviceId = await _deviceInfoService.GetDeviceGuidAsync().ConfigureAwait(false);
            // Removing first keeps exactly one value when the same request passes through again,
            // such as on a resend. TryAddWithoutValidation alone would append a second value.
            request.Headers.Remove(DeviceIdHeader);
            request.Headers.TryAddWithoutValidation(DeviceIdHeader, deviceId);

            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}

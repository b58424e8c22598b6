/*
 * Adapts a framework check-in request to the platform's barcode check-in call and maps the
 * platform's result back to the framework's CheckInResult.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Loyalty.Models;
using WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.User.Invokers
{
    /// <summary>
    /// Checks the user in with a restaurant receipt's barcode through the platform and returns the
    /// points earned.
    /// </summary>
    public class CheckInBarcodePlatformInvoker : ICheckInBarcodePlatformInvoker
    {
        private readonly IPlatformClient _platformClient;

        public CheckInBarcodePlatformInvoker(IPlatformClient platformClient)
        {
            _platformClient = platformClient;
        }

        /// <summary>
        /// The return type is written fully qualified so that it names the framework's
        /// CheckInResult.
        /// </summary>
        public async Task<WelneRo.Framework.Core.Services.Loyalty.Models.CheckInResult> CreateCheckInBarcodeAsync(CheckInBarcodeRequest request, CancellationToken cancellationToken = default)
        {
            // A field-for-field copy. Any new field on the request must also be added here, or it
            // never reaches the platform.
            var barcodeCheckInInfo = new BarcodeCheckInInfo
            {
                Barcode = request.Barcode,
                Manual = request.Manual,
                LocationId = request.LocationId,
                Latitude = request.Latitude,
                Longitude = request.Longitude,
                GpsAccuracy = request.GpsAccuracy
            };

            var checkInResult = await _platformClient.PlatformService
                .CreateCheckInByBarcodeAsync(barcodeCheckInInfo, cancellationToken)
                .ConfigureAwait(false);

            // A null platform result yields a null CheckInResult and not an exception, so callers
            // have to handle null.
            return checkInResult?.ToDomain();
        }
    }
}

/*
 * Creates a loyalty check-in from a scanned barcode. It copies the request into the platform
 * BarcodeCheckInInfo, sends it to the client's rewards service and converts the response to the
 * domain CheckInResult.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Loyalty.Models;
using WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode;
using WelneRo.Framework.Core.Services.Loyalty.Models;

namespace WelneRo.Framework.Client.Services.Platform.Loyalty.Invokers.CheckInBarcode
{
    public class CheckInBarcodeFrameworkInvoker : ICheckInBarcodePlatformInvoker
    {
        public CheckInBarcodeFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            // The client is passed through NotNull before it is stored.
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<CheckInResult?> CreateCheckInBarcodeAsync(CheckInBarcodeRequest request, CancellationToken cancellationToken = default)
        {
            // The request's LocationId is sent as the platform's RestaurantId, and the other
            // fields are copied unchanged.
            var barcodeCheckInInfo = new BarcodeCheckInInfo
            {
                Barcode = request.Barcode,
                Manual = request.Manual,
                RestaurantId = request.LocationId,
                Latitude = request.Latitude,
                Longitude = request.Longitude,
                GpsAccuracy = request.GpsAccuracy
            };
            var rawResult = await _frameworkClient.RewardsService.CreateCheckInByBarcodeAsync(barcodeCheckInInfo, cancellationToken).ConfigureAwait(false);

            return rawResult?.ToDomain();
        }

        private readonly IFrameworkClient _frameworkClient;
    }
}

/*
 * Rejects a check-in request that has no usable barcode and otherwise hands it to the check-in
 * barcode service, returning its result.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode;
using WelneRo.Framework.Core.Services.Loyalty.Models;

namespace WelneRo.Framework.Core.Services.Loyalty.Commands
{
    public class CheckInBarcodeCommand : ICheckInBarcodeCommand
    {
        #region Constructors

        public CheckInBarcodeCommand(ICheckInBarcodeService checkInBarcodeService)
        {
            _checkInBarcodeService = checkInBarcodeService.NotNull();
        }

        #endregion

        #region ICheckInBarcodeCommand impl

        /// <inheritdoc />
        public async Task<CheckInResult> InvokeAsync(CheckInBarcodeRequest request,
            CancellationToken cancellationToken = default)
        {
            // Null, empty or whitespace-only barcodes fail with BarcodeNotFoundException before
            // any cancellation check or service call.
            if (string.IsNullOrWhiteSpace(request.Barcode))
            {
                throw new BarcodeNotFoundException(Strings.Exception_CheckInBarcode_Barcode_Not_Found);
            }

            cancellationToken.ThrowIfCancellationRequested();
            // Connectivity checks, error mapping and logging happen inside the service; this
            // command adds none of its own.
            return await _checkInBarcodeService.CreateCheckInBarcode(request, cancellationToken).ConfigureAwait(false);
        }

        #endregion

        #region Properties       

        private readonly ICheckInBarcodeService _checkInBarcodeService;           

        #endregion
    }
}

/*
 * Command wrapper for creating a check-in barcode, with one InvokeAsync that takes the request and
 * an optional cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode;
using WelneRo.Framework.Core.Services.Loyalty.Models;

namespace WelneRo.Framework.Core.Services.Loyalty.Commands
{
    public interface ICheckInBarcodeCommand 
    {
        Task<CheckInResult> InvokeAsync(CheckInBarcodeRequest request, CancellationToken cancellationToken = default);
    }
}

/*
 * Platform-side call that turns a CheckInBarcodeRequest into a CheckInResult, with optional
 * cancellation.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Loyalty.Models;

namespace WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode
{
    public interface ICheckInBarcodePlatformInvoker
    {
        Task<CheckInResult> CreateCheckInBarcodeAsync(CheckInBarcodeRequest request, CancellationToken cancellationToken = default);    
    }
}

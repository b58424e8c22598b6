/*
 * Service contract matching the platform invoker: a CheckInBarcodeRequest yields a CheckInResult,
 * though the method lacks an Async suffix.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Loyalty.Models;

namespace WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode
{
    public interface ICheckInBarcodeService
    {
        Task<CheckInResult> CreateCheckInBarcode(CheckInBarcodeRequest request, CancellationToken cancellationToken = default);
    }
}

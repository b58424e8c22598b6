/*
 * Scans a barcode while showing the given description text and returns it as a string. It also
 * checks and requests scanner permissions and cancels an open scan.
 */
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Services.Barcode
{
    public interface IBarcodeService
    {
        Task<string> ScanBarcodeAsync(string descriptionText);

        bool IsBarcodeTrackingPermissionsGranted();

        Task<bool> RequestBarcodePermissionsAsync();

        void CancelScanner();
    }
}

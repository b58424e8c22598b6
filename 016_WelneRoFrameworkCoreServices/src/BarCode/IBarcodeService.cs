/*
 * Declares barcode scanning that resolves to a string, permission checking and requesting, and
 * cancelling the scanner.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.BarCode
{
    public interface IBarcodeService
    {
        Task<string> ScanBarcodeAsync();

        bool IsBarcodeTrackingPermissionsGranted();

        Task<bool> RequestBarcodePermissionsAsync();

        void CancelScanner();
    }
}

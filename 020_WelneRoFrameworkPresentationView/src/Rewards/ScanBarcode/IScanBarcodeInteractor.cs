/*
 * Declares barcode scanning actions for any lifecycle view model; the scan itself yields a string
 * asynchronously.
 */
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Rewards.ScanBarcode
{
    public interface IScanBarcodeInteractor
    {
        void Initialize(ILifecycleViewModel viewModel);

        void Back();

        Task<string> ScanBarcodeAsync();
    }
}

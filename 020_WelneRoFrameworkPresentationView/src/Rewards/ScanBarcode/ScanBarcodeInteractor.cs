/*
 * Provides the services behind barcode scanning. It keeps the lifecycle view model given to
 * Initialize for back navigation and hands scanning off to the barcode service, returning the text
 * that comes back.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.BarCode;
using WelneRo.Framework.Core.Services.Loyalty.Commands;
using WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode;
using Strings = WelneRo.Framework.Resources.Strings;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Rewards.ScanBarcode
{
    public class ScanBarcodeInteractor : IScanBarcodeInteractor
    {
        private readonly IRewardsNavigationService _navigationService;
        private readonly IBarcodeService _barcodeService;
        /// <summary>
        /// This is null until Initialize runs, and Back navigates from it.
        /// </summary>
        private ILifecycleViewModel _viewModel;

        public ScanBarcodeInteractor(
            IRewardsNavigationService navigationService,
            IBarcodeService barcodeService)
        {
            _navigationService = navigationService;
            _barcodeService = barcodeService;
        }

        public virtual void Initialize(ILifecycleViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public virtual void Back()
        {
            _navigationService.NavigateBack(_viewModel);
        }

        public virtual async Task<string> ScanBarcodeAsync()
        {
            // Returns whatever the barcode service produces. The view model treats null or blank
            // text as no scan.
            return await _barcodeService.ScanBarcodeAsync();
        }
    }
}

/*
 * Runs a loyalty check-in screen where the user types or scans a receipt barcode and then
 * continues. The scan command fills Barcode from the barcode service and pushes an in-app notice.
 * The continue command checks Barcode locally first. It then verifies the barcode with the loyalty
 * service inside an operation from the operation factory, which also shows loading progress.
 * BarcodeValidationError and IsSuccess are the state the view binds to, and Close navigates back
 * through the navigation service.
 */
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.Barcode;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.Navigation;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Barcode
{
    /// <summary>
    /// Loyalty check-in by receipt barcode, typed or scanned. A blank barcode is rejected before
    /// any request; a verified one switches the screen to its success state.
    /// </summary>
    public class BarcodeViewModel : FrameworkViewModelBase<BarcodeViewModelParameters>, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IBarcodeService _barcodeService;
        private readonly ILoyaltyService _loyaltyService;
        private readonly IInAppNotificationService _inAppNotificationService;
        private readonly IOperationFactory _operationFactory;

        private string _barcode;
        private string _barcodeValidationError;
        private bool _isSuccess;

        public BarcodeViewModel(
            INavigationService navigationService,
            IBarcodeService barcodeService,
            ILoyaltyService loyaltyService,
            IInAppNotificationService inAppNotificationService,
            IOperationFactory operationFactory)
        {
            _navigationService = navigationService;
            _barcodeService = barcodeService;
            _loyaltyService = loyaltyService;
            _inAppNotificationService = inAppNotificationService;
            _operationFactory = operationFactory;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public Command CloseCommand => CommandProvider.Get(Close);

        public Command ContinueCommand => CommandProvider.GetForAsync(ContinueAsync);

        public Command ScanBarcodeCommand => CommandProvider.GetForAsync(ScanBarcodeAsync);

        public string Barcode
        {
            get => _barcode;
            set
            {
                // The static string.Equals compares ordinally and treats two nulls as equal, so
                // assigning the same text raises no change notification.
                if (string.Equals(_barcode, value))
                {
                    return;
                }

                _barcode = value;
                RaisePropertyChanged();
            }
        }

        public string BarcodeValidationError
        {
            get => _barcodeValidationError;
            set
            {
                if (string.Equals(_barcodeValidationError, value))
                {
                    return;
                }

                _barcodeValidationError = value;
                RaisePropertyChanged();
            }
        }

        public bool IsSuccess
        {
            get => _isSuccess;
            // The private setter means only a finished verification sets this. Nothing in this
            // class sets it back to false.
            private set
            {
                if (_isSuccess == value)
                {
                    return;
                }

                _isSuccess = value;
                RaisePropertyChanged();
            }
        }

        private void Close()
        {
            _navigationService.NavigateBack(this);
        }

        /// <summary>
        /// A blank scan result (scan closed or camera refused) leaves the typed text as it is.
        /// </summary>
        private async Task ScanBarcodeAsync()
        {
            var barcode = await _barcodeService.ScanBarcodeAsync(Strings.Barcode_Scan_Desciption_Text);
            if (!string.IsNullOrWhiteSpace(barcode))
            {
                // Assigning through the property raises the change, so the text field shows the
                // scanned value before the notification appears.
                Barcode = barcode;
                await _inAppNotificationService.PushNotificationAsync(Strings.Barcode_Successfully_Scane_Notification_Text);
            }
        }

        private async Task ContinueAsync()
        {
            // Clears an earlier error, so a valid retry shows no stale message.
            BarcodeValidationError = string.Empty;
            // Null, empty and whitespace-only input such as "   " all count as blank, so they
            // never reach the loyalty service.
            if (string.IsNullOrWhiteSpace(Barcode))
            {
                BarcodeValidationError = Strings.Barcode_Enter_Validation_BarcodeEmpty;
                return;
            }

            // The lambda reads Barcode when the operation runs and sends that value. IsSuccess
            // changes only in the success callback, so a failed verification leaves it as it was.
            // No cancellation token is passed to ExecuteAsync here.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _loyaltyService.VerifyBarcodeAsync(Barcode, cancellationToken))
                .OnSuccess(() => IsSuccess = true)
                .ExecuteAsync();
        }
    }
}

/*
 * Drives the barcode check-in screen. The barcode field's command opens the scanner through the
 * interactor, and a non-blank result fills the field. VerifyBarcodeCommand validates the field and
 * then sends its text as a manual check-in inside an operation that shows loading. On success a
 * notification is shown and the screen goes back unless its lifecycle is already cancelled.
 * Loyalty errors show their own message and every other error shows a generic one.
 */
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.Validation;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Loyalty;
using WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode;
using WelneRo.Framework.Core.Services.Loyalty.Commands;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views.TextInput;
using FluentValidation;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Rewards.ScanBarcode
{
    public class ScanBarcodeViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus, IValidatableViewModel
    {
        private readonly ICheckInBarcodeCommand _checkInBarcodeCommand;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IOperationFactory _operationFactory;
        private readonly IScanBarcodeInteractor _scanBarcodeInteractor;
        private readonly IViewModelValidator<ScanBarcodeViewModel> _viewModelValidator;
        /// <summary>
        /// Created on the first read of Barcode, so the field and the command attached to it remain
        /// a single shared instance.
        /// </summary>
        private TextInputViewModel _barcode;

        public ScanBarcodeViewModel(
            ICheckInBarcodeCommand checkInBarcodeCommand,
            IUserInteractionService userInteractionService,
            IOperationFactory operationFactory,
            IScanBarcodeInteractor scanBarcodeInteractor,
            IValidator<ScanBarcodeViewModel> validator)
        {
            _checkInBarcodeCommand = checkInBarcodeCommand;
            _userInteractionService = userInteractionService;
            _operationFactory = operationFactory;
            _scanBarcodeInteractor = scanBarcodeInteractor;
            // Validate reads the barcode's error from Errors immediately after running this
            // validator.
            _viewModelValidator = new ViewModelValidator<ScanBarcodeViewModel>(validator);
            AccessibilityDecorator = new ScanBarcodeAccessibilityDecorator(this);
        }

        public ObservableDictionary<string, string> Errors { get; } = new ObservableDictionary<string, string>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// The field uses a numeric keyboard. Its command opens the scanner, so whether it is
        /// enabled follows CanOpenScanner.
        /// </summary>
        public TextInputViewModel Barcode =>
            _barcode ?? (_barcode = new TextInputViewModel(nameof(Barcode), Strings.ScanBarcode_Hint, TextInputMask.None)
            {
                KeyboardType = TextInputKeyboardType.Number, 
                Command = OpenScannerCommand
            });

        public ScanBarcodeAccessibilityDecorator AccessibilityDecorator { get; }

        public Command BackCommand => CommandProvider.Get(Back);

        public Command OpenScannerCommand => CommandProvider.GetForAsync(OpenScanner, CanOpenScanner);

        public Command VerifyBarcodeCommand => CommandProvider.GetForAsync(VerifyBarcode);

        public override void Initialize(bool recreated)
        {
            base.Initialize(recreated);
            // Handing this view model to the interactor is what lets Back work, so Initialize has
            // to run before any command.
            _scanBarcodeInteractor.Initialize(this);
        }

        private void Back()
        {
            _scanBarcodeInteractor.Back();
        }

        private async Task OpenScanner()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => GetBarcodeByScanAsync())
                .OnSuccess(HandleBarcodeScanned)
                .ExecuteAsync();
        }

        private async Task<string> GetBarcodeByScanAsync()
        {
            return await _scanBarcodeInteractor.ScanBarcodeAsync();
        }

        private void HandleBarcodeScanned(string barcode)
        {
            // A null, empty or whitespace result leaves the field untouched and shows no message.
            if (!string.IsNullOrWhiteSpace(barcode))
            {
                Barcode.Text = barcode;
                _userInteractionService.ShowInAppMessageNotification(Strings.ScanBarcode_SuccessfulScanNotification);
            }
        }

        /// <summary>
        /// Disables the open-scanner command while the activity indicator reports loading.
        /// </summary>
        private bool CanOpenScanner() => !ActivityIndicatorViewModel.IsLoading;

        private async Task VerifyBarcode()
        {
            // Invalid input stops here, before any check-in request is sent, and Validate has
            // already put the error on the field.
            if (!Validate())
            {
                return;
            }

            // manual: true is sent even when the text came from the scanner, because scans only
            // fill the field. The operation's token is passed on to the check-in command.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken =>
                    _checkInBarcodeCommand.InvokeAsync(new CheckInBarcodeRequest(Barcode.Text, manual: true),
                        cancellationToken))
                .OnSuccess(OnSuccessBarcodeValidation)
                .OnError<Exception>(HandleError)
                .ExecuteAsync();
        }

        protected bool Validate()
        {
            var validationStatus = _viewModelValidator.Validate(this);
            // GetValueOrDefault returns null when Errors has no Barcode entry, which clears an
            // earlier error on the field.
            Barcode.ErrorMessage = Errors.GetValueOrDefault(nameof(Barcode));
            return validationStatus;
        }

        private void OnSuccessBarcodeValidation()
        {
            _userInteractionService.ShowInAppMessageNotification(Strings.ScanBarcode_SuccessfulAcceptedNotification);
            
            // The notification always shows, but navigating back is skipped once the screen's
            // lifecycle has been cancelled.
            if (!LifecycleCancellationToken.IsCancellationRequested)
            {
                Back();
            }
        }

        private void HandleError(OperationError<Exception> error)
        {
            // A LoyaltyException shows its own message as-is. Any other exception gets the generic
            // validation error text.
            if (error.Exception is LoyaltyException loyaltyException)
            {
                _userInteractionService.ShowInAppErrorNotification(loyaltyException.Message);
                return;
            }

            _userInteractionService.ShowInAppErrorNotification(Strings.ScanBarcode_Validation_Error);
        }
    }
}

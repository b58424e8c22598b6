/*
 * Requires the barcode text to be non-empty. The failure is reported under the Barcode property
 * name with the localized required message, so the view model's Errors lookup by nameof(Barcode)
 * finds it.
 */
using FluentValidation;

namespace WelneRo.Framework.Presentation.Views.Rewards.ScanBarcode
{
    public class ScanBarcodeViewModelValidator : AbstractValidator<ScanBarcodeViewModel>
    {
        public ScanBarcodeViewModelValidator()
        {
            CascadeMode = CascadeMode.Stop;
            DefaultValidatorOptions.OverridePropertyName(
                DefaultValidatorOptions.WithMessage(RuleFor(barcodeViewModel => barcodeViewModel.Barcode.Text)
                    .NotEmpty(), Resources.Strings.ScanBarcode_Validation_RequiredMessage), nameof(ScanBarcodeViewModel.Barcode));
            
        }
    }
}

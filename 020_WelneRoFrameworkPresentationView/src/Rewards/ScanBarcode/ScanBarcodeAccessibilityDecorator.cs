/*
 * Accessibility data for the scan-barcode screen. It holds a single descriptor whose label is the
 * localized open-camera message; the constructor builds it once and exposes it for binding.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Rewards.ScanBarcode
{
    public class ScanBarcodeAccessibilityDecorator : AccessibilityDecoratorBase<ScanBarcodeViewModel>
    {
        private AccessibilityDescriptor _scanBarcodeAccessibilityDescriptor;

        public ScanBarcodeAccessibilityDecorator(ScanBarcodeViewModel viewModel)
            : base(viewModel)
        {
            ScanBarcodeAccessibilityDescriptor = CreateScanBarcodeAccessibilityDescriptor();
        }

        public AccessibilityDescriptor ScanBarcodeAccessibilityDescriptor
        {
            get => _scanBarcodeAccessibilityDescriptor;
            private set
            {
                // The change notification is skipped when an equal descriptor is assigned.
                // object.Equals defers to the descriptor's own equality.
                if (Equals(_scanBarcodeAccessibilityDescriptor, value))
                {
                    return;
                }

                _scanBarcodeAccessibilityDescriptor = value;
                RaisePropertyChanged(nameof(ScanBarcodeAccessibilityDescriptor));
            }
        }

        private AccessibilityDescriptor CreateScanBarcodeAccessibilityDescriptor()
        {
            return new AccessibilityDescriptor
            {
                Label = Strings.ScanBarcode_Accessibility_OpenCameraMessage,
            };
        }

        /// <summary>
        /// No view-model property feeds the descriptor, so changes on the view model require no
        /// update here.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
        }
    }
}

/*
 * Keeps a product item's accessibility descriptor in step with the item's name and selection. The
 * descriptor is built once in the constructor and rebuilt whenever the base class reports a change
 * to Name or IsSelected. Each new descriptor is published through a PropertyChanged notification
 * for ProductItemAccessibilityDescriptor.
 */
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector
{
    public class ProductItemAccessibilityDecorator : AccessibilityDecoratorBase<ProductItemViewModel>
    {
        private AccessibilityDescriptor _productItemAccessibilityDescriptor;

        public ProductItemAccessibilityDecorator(ProductItemViewModel viewModel) : base(viewModel)
        {
            // The viewmodel must already have Name set when this decorator is constructed, because
            // the descriptor reads it immediately.
            ProductItemAccessibilityDescriptor = CreateProductItemAccessibilityDescriptor();
        }

        public AccessibilityDescriptor ProductItemAccessibilityDescriptor
        {
            get => _productItemAccessibilityDescriptor;
            private set
            {
                if (Equals(_productItemAccessibilityDescriptor, value))
                {
                    return;
                }

                _productItemAccessibilityDescriptor = value;
                RaisePropertyChanged(nameof(ProductItemAccessibilityDescriptor));
            }
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            // Only Name and IsSelected feed the descriptor, so changes to any other property are
            // ignored.
            if (IsViewModelPropertyChanged(propertyName, nameof(ViewModel.Name), nameof(ViewModel.IsSelected)))
            {
                ProductItemAccessibilityDescriptor = CreateProductItemAccessibilityDescriptor();
            }
        }

        private AccessibilityDescriptor CreateProductItemAccessibilityDescriptor()
        {
            // The descriptor is always selectable and exposed as a button. Its label and selected
            // state mirror the item at the moment it is built.
            return new AccessibilityDescriptor
            {
                Label = ViewModel.Name,
                Selectable = true,
                IsSelected = ViewModel.IsSelected,
                AccessibilityTrait = AccessibilityTrait.Button
            };
        }
    }
}

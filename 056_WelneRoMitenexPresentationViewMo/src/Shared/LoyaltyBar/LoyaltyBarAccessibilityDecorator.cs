/*
 * Keeps an accessibility label for the loyalty bar in step with its current value and threshold.
 * The label is built once in the constructor. It is rebuilt whenever the base class reports a view
 * model property change that IsViewModelPropertyChanged accepts, and the new descriptor is
 * published through a notifying property.
 */
using WelneRo.Framework.Presentation.Views;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Shared.LoyaltyBar
{
    /// <summary>
    /// Represents an accessibility decorator of <see cref="LoyaltyBarViewModel"/>.
    /// </summary>
    public class LoyaltyBarAccessibilityDecorator : AccessibilityDecoratorBase<LoyaltyBarViewModel>
    {
        #region Fields

        private AccessibilityDescriptor _itemAccessibilityDescriptor;

        #endregion

        #region Constructors

        public LoyaltyBarAccessibilityDecorator(LoyaltyBarViewModel viewModel)
            : base(viewModel)
        {
            // Built eagerly so a label exists before any change arrives. LoyaltyBarViewModel
            // creates this decorator in its own constructor, while both values are still 0, so the
            // first label formats 0 and 0.
            ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets an item accessibility descriptor.
        /// </summary>
        public AccessibilityDescriptor ItemAccessibilityDescriptor
        {
            get => _itemAccessibilityDescriptor;
            private set
            {
                // Raises a notification only when Equals reports a different descriptor from the
                // one already held.
                if (Equals(_itemAccessibilityDescriptor, value))
                {
                    return;
                }

                _itemAccessibilityDescriptor = value;
                RaisePropertyChanged(); 
            }
        }

        #endregion

        #region Methods

        private AccessibilityDescriptor CreateItemAccessibilityDescriptor()
        {
            // CurrentValue fills the format's first argument and Threshold the second.
            return new AccessibilityDescriptor()
            {
                Label = string.Format(Strings.Accessibility_LoyaltyBar_Description_FormatText, ViewModel.CurrentValue, ViewModel.Threshold)
            };
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            if (IsViewModelPropertyChanged(propertyName))
            {
                ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
            }
        }

        #endregion
    }
}

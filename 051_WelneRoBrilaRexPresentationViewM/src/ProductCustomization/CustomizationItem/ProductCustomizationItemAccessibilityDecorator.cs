/*
 * Wraps a ProductCustomizationItemViewModel and exposes two accessibility descriptors: one whose
 * label and hint follow the item's action kind and name, and one whose label is the item's
 * quantity name. Both are built in the constructor from the wrapped model's state at that moment,
 * then rebuilt as new instances when the base class reports a matching property change through
 * OnViewModelPropertyChanged. Each descriptor setter notifies only when Equals reports a different
 * value.
 */
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem
{
    public class ProductCustomizationItemAccessibilityDecorator : AccessibilityDecoratorBase<ProductCustomizationItemViewModel>
    {
        public ProductCustomizationItemAccessibilityDecorator(ProductCustomizationItemViewModel viewModel)
            : base(viewModel)
        {
            // The base constructor runs first, so ViewModel is available when both descriptors are
            // first built.
            CustomizationActionKindDescriptor = CreateCustomizationActionKindDescriptor();
            CustomizationQuantityDescriptor = CreateCustomizationQuantityDescriptor();
        }

        private AccessibilityDescriptor customizationActionKindDescriptor;
        public AccessibilityDescriptor CustomizationActionKindDescriptor
        {
            get => customizationActionKindDescriptor;
            private set
            {
                if (Equals(customizationActionKindDescriptor, value))
                {
                    return;
                }

                customizationActionKindDescriptor = value;
                RaisePropertyChanged();
            }
        }

        private AccessibilityDescriptor customizationQuantityDescriptor;
        public AccessibilityDescriptor CustomizationQuantityDescriptor
        {
            get => customizationQuantityDescriptor;
            private set
            {
                if (Equals(customizationQuantityDescriptor, value))
                {
                    return;
                }

                customizationQuantityDescriptor = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Label and hint are chosen by the same flag order, so both always describe the same
        /// action.
        /// </summary>
        private AccessibilityDescriptor CreateCustomizationActionKindDescriptor()
        {
            return new AccessibilityDescriptor
            {
                Label = GetCustomizationActionKindLabel(),
                Hint = GetCustomizationActionKindHint(),
            };
        }

        /// <summary>
        /// Only a label is set here; the hint stays at the descriptor's default.
        /// </summary>
        private AccessibilityDescriptor CreateCustomizationQuantityDescriptor()
        {
            return new AccessibilityDescriptor
            {
                Label = ViewModel.ItemQuantityName,
            };
        }

        /// <summary>
        /// Only Name rebuilds the action descriptor, and only ItemCalories or ItemQuantityName rebuilds
        /// the quantity descriptor. Other property changes leave both descriptors as they are.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string? propertyName)
        {
            // nameof yields only the member name, so this check matches the string "Name"
            // whichever class is written in it; the same applies to the two names below.
            if (IsViewModelPropertyChanged(propertyName, nameof(ProductCustomizationInfoItemViewModel.Name)))
            {
                CustomizationActionKindDescriptor = CreateCustomizationActionKindDescriptor();
            }

            if (IsViewModelPropertyChanged(propertyName, nameof(ProductCustomizationInfoItemViewModel.ItemCalories))
                || IsViewModelPropertyChanged(propertyName, nameof(ProductCustomizationItemViewModel.ItemQuantityName)))
            {
                CustomizationQuantityDescriptor = CreateCustomizationQuantityDescriptor();
            }
        }

        /// <summary>
        /// The first flag found in the order Remove, Add, Swap decides the text, so a combination
        /// such as Remove with ChangeQuantity takes the Remove branch; a kind with none of these
        /// three flags gives an empty label.
        /// </summary>
        private string GetCustomizationActionKindLabel()
        {
            if (ViewModel.CustomizationActionKind.HasFlag(CustomizationActionKind.Remove))
            {
                return string.Format(Strings.Accessibility_ProductCustomization_AddIngredient_FormatText, ViewModel.Name);
            }

            if (ViewModel.CustomizationActionKind.HasFlag(CustomizationActionKind.Add))
            {
                return string.Format(Strings.Accessibility_ProductCustomization_RemoveIngredient_FormatText, ViewModel.Name);
            }

            if (ViewModel.CustomizationActionKind.HasFlag(CustomizationActionKind.Swap))
            {
                return string.Format(Strings.Accessibility_ProductCustomization_SwapIngredient_FormatText, ViewModel.Name);
            }

            return string.Empty;
        }

        /// <summary>
        /// Uses the same Remove, Add, Swap order as the label; a kind with none of them gives an
        /// empty hint.
        /// </summary>
        private string GetCustomizationActionKindHint()
        {
            if (ViewModel.CustomizationActionKind.HasFlag(CustomizationActionKind.Remove))
            {
                return Strings.Accessibility_ProductCustomization_AddIngredient_Hint;
            }

            if (ViewModel.CustomizationActionKind.HasFlag(CustomizationActionKind.Add))
            {
                return Strings.Accessibility_ProductCustomization_RemoveIngredient_Hint;
            }

            if (ViewModel.CustomizationActionKind.HasFlag(CustomizationActionKind.Swap))
            {
                return Strings.Accessibility_ProductCustomization_SwapIngredient_Hint;
            }

            return string.Empty;
        }
    }
}

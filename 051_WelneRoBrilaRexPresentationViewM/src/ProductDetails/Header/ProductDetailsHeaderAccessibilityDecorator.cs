/*
 * Builds one spoken label for the header's allergen flags and keeps it current. The constructor
 * computes it once from the header view model. OnViewModelPropertyChanged rebuilds it whenever the
 * header reports a change to ProductName or AllergenTagsCollection. The setter notifies listeners
 * only when the new descriptor differs from the old one.
 */
using System.Collections.Generic;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Header
{
    public class ProductDetailsHeaderAccessibilityDecorator : AccessibilityDecoratorBase<ProductDetailsHeaderViewModel>
    {
        private AccessibilityDescriptor _allergensAccessibilityDescriptor;

        public ProductDetailsHeaderAccessibilityDecorator(ProductDetailsHeaderViewModel viewModel) : base(viewModel)
        {
            AllergensAccessibilityDescriptor = CreateAllergenFlagAccessibilityDescriptor();
        }

        public AccessibilityDescriptor AllergensAccessibilityDescriptor
        {
            get => _allergensAccessibilityDescriptor;
            private set
            {
                if (Equals(_allergensAccessibilityDescriptor, value)) return;

                _allergensAccessibilityDescriptor = value;
                RaisePropertyChanged(nameof(AllergensAccessibilityDescriptor));
            }
        }

        public AccessibilityDescriptor CreateAllergenFlagAccessibilityDescriptor()
        {
            var flagAccessibilityLabels = new List<string>();

            foreach (var flag in ViewModel.AllergenTagsCollection)
            {
                // Any tag other than Vegetarian or Gluten keeps the undefined label, so every flag
                // adds exactly one entry.
                string flagAccessibilityLabel = Strings.Accessibility_AllergenTag_Undefined;

                if (flag.AllergenTag == AllergenTag.Vegetarian)
                {
                    flagAccessibilityLabel = Strings.Accessibility_AllergenTag_Vegetarian;
                }
                else if (flag.AllergenTag == AllergenTag.Gluten)
                {
                    flagAccessibilityLabel = Strings.Accessibility_AllergenTag_Gluten;
                }

                flagAccessibilityLabels.Add(flagAccessibilityLabel);
            }

            // The labels are joined with a bare comma and placed with the product name into the
            // resource format; for example, tags Gluten then Vegetarian give their two labels
            // separated by "," in that order.
            var descriptor = new AccessibilityDescriptor
            {
                Label = string.Format(Strings.Accessibility_ProductDetailsHeader_AllergenTagList,
                    ViewModel.ProductName,
                    string.Join(",", flagAccessibilityLabels))
            };

            return descriptor;
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            // Other header property changes are ignored, so only name and allergen updates rebuild
            // the descriptor.
            if (IsViewModelPropertyChanged(propertyName,
                nameof(ViewModel.ProductName),
                nameof(ViewModel.AllergenTagsCollection)))
            {
                AllergensAccessibilityDescriptor = CreateAllergenFlagAccessibilityDescriptor();
            }
        }
    }
}

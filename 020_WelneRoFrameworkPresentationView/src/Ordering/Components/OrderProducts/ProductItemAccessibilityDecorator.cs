/*
 * Builds screen-reader labels for a product row and keeps them current as the row's view model
 * changes. The constructor creates both labels once. After that, OnViewModelPropertyChanged
 * rebuilds only the label whose source properties changed. The item label joins name, size, price
 * and customization text. The favorite label is marked as a button and says whether activating it
 * adds or removes the favorite.
 */
using WelneRo.Framework.Resources;

// ReSharper disable once CheckNamespace

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
    public class ProductItemAccessibilityDecorator : AccessibilityDecoratorBase<ProductItemViewModel>
    {
        private AccessibilityDescriptor _itemAccessibilityDescriptor;
        private AccessibilityDescriptor _favoriteAccessibilityDescriptor;

        public ProductItemAccessibilityDecorator(ProductItemViewModel viewModel) : base(viewModel)
        {
            ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
            FavoriteAccessibilityDescriptor = CreateFavoriteAccessibilityDescriptor();
        }

        public AccessibilityDescriptor ItemAccessibilityDescriptor
        {
            get => _itemAccessibilityDescriptor;
            private set
            {
                if (Equals(_itemAccessibilityDescriptor, value))
                {
                    return;
                }

                _itemAccessibilityDescriptor = value;
                RaisePropertyChanged();
            }
        }

        public AccessibilityDescriptor FavoriteAccessibilityDescriptor
        {
            get => _favoriteAccessibilityDescriptor;
            private set
            {
                if (Equals(_favoriteAccessibilityDescriptor, value))
                {
                    return;
                }

                _favoriteAccessibilityDescriptor = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Parts are joined with single spaces, and a null part becomes empty text. For example,
        /// "Latte", a null size, "3.50" and "" give "Latte  3.50 ".
        /// </summary>
        private AccessibilityDescriptor CreateItemAccessibilityDescriptor()
        {
            return new AccessibilityDescriptor
            {
                Label = ViewModel.Name + " "
                                       + ViewModel.ItemSize + " "
                                       + ViewModel.ItemPriceString + " "
                                       + ViewModel.ItemCustomizationDescription
            };
        }

        private AccessibilityDescriptor CreateFavoriteAccessibilityDescriptor()
        {
            // Reads the state at build time: a favorite item offers removal, other items offer
            // adding, and both texts are formatted with the product name.
            var label = ViewModel.IsFavorite
                ? string.Format(Strings.Accessibility_RemoveFavoriteProduct_FormatText, ViewModel.Name)
                : string.Format(Strings.Accessibility_AddFavoriteProduct_FormatText, ViewModel.Name);

            return new AccessibilityDescriptor
            {
                Label = label,
                AccessibilityTrait = AccessibilityTrait.Button
            };
        }

        /// <summary>
        /// Name is in both checks, so a name change rebuilds both labels. An IsFavorite change
        /// rebuilds only the favorite label.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            if (IsViewModelPropertyChanged(
                propertyName,
                nameof(ViewModel.Name),
                nameof(ViewModel.ItemSize),
                nameof(ViewModel.ItemPriceString),
                nameof(ViewModel.ItemCustomizationDescription)))
            {
                ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
            }

            if (IsViewModelPropertyChanged(propertyName, nameof(ViewModel.Name), nameof(ViewModel.IsFavorite)))
            {
                FavoriteAccessibilityDescriptor = CreateFavoriteAccessibilityDescriptor();
            }
        }
    }
}

/*
 * Builds the header of the product details list from either a product or a category. It copies the
 * display texts and an image URL and fills ProductSizes with one item per size. Both Create
 * overloads fill the sizes first and then call ResetProductSize, so the default size is already
 * selected when the header is returned. Selecting a size, by id or by instance, updates IsSelected
 * across the whole list and sets SelectedProductSize. That setter raises the price, calories and
 * HasPriceOrCalories values derived from it.
 */
using System.Linq;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SizeGroup;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails
{
    /// <summary>
    /// Header of the product details list: the product's texts, image, first label and its sizes,
    /// one of which is selected. Price and calories follow the selected size.
    /// </summary>
    public class ProductDetailsHeaderViewModel : ViewModel
    {
        private ProductSizeItemViewModel _selectedProductSize;

        private ProductDetailsHeaderViewModel(string title, string description, string tipDescription, Images images, Label tag)
        {
            Title = title;
            Description = description;
            TipDescription = tipDescription;
            // The hero image is preferred and the plain image is the fallback; a null Images
            // leaves the URL null.
            BackgroundImageUrl = images?.HeroUrl ?? images?.ImageUrl;
            // A null tag leaves both the text and the colour null.
            TagDisplayText = tag?.Text;
            TagHexColor = tag?.ColorHex;
        }

        public static ProductDetailsHeaderViewModel Create(Product product)
        {
            // Only the first label becomes the tag; a product with no labels shows none.
            var header = new ProductDetailsHeaderViewModel(product.Name, product.Description, product.Tip, product.Images, product.Labels.FirstOrDefault());
            header.ProductSizes.AddRange(product.Sizes.Select(size => new ProductSizeItemViewModel(size)));
            header.ResetProductSize();
            return header;
        }

        /// <summary>
        /// A category shown as sizes: each of its items is one size, the first being the default.
        /// </summary>
        public static ProductDetailsHeaderViewModel Create(MenuItem category)
        {
            // Without a Category, the name and description fall back to the menu item's own.
            // TipDescription and the tag are always null on this path.
            var header = new ProductDetailsHeaderViewModel(category.Category?.Name ?? category.Name, category.Category?.Description ?? category.Description, null, category.Category?.Images, null);
            // index == 0 marks the first item as default: items A, B, C end with A selected after
            // the reset. An empty Items list leaves nothing selected.
            header.ProductSizes.AddRange(category.Items.Select((item, index) => new ProductSizeItemViewModel(item, index == 0)));
            header.ResetProductSize();
            return header;
        }

        public string Title { get; }

        public string Description { get; }

        public string TipDescription { get; }

        public string BackgroundImageUrl { get; }

        public string TagDisplayText { get; }

        public string TagHexColor { get; }

        public ObservableCollection<ProductSizeItemViewModel> ProductSizes { get; } = new ObservableCollection<ProductSizeItemViewModel>();

        public bool HasMultipleSizes => ProductSizes.Count > 1;

        public ProductSizeItemViewModel SelectedProductSize
        {
            get => _selectedProductSize;
            private set
            {
                // Equals copes with null on either side; selecting the current size again raises
                // nothing.
                if (Equals(_selectedProductSize, value))
                    return;

                _selectedProductSize = value;
                RaisePropertyChanged(nameof(ProductPriceText));
                RaisePropertyChanged(nameof(ProductCaloriesText));
                RaisePropertyChanged(nameof(HasPriceOrCalories));
                RaisePropertyChanged();
            }
        }

        public string ProductPriceText => SelectedProductSize?.PriceText ?? string.Empty;

        /// <summary>
        /// The pattern match fails for a null size or null calories, and either case gives an empty
        /// string.
        /// </summary>
        public string ProductCaloriesText => SelectedProductSize?.Calories is double calories
            ? string.Format(Strings.ProductDetailsHeader_Calories_Format, calories)
            : string.Empty;

        /// <summary>
        /// False only when both texts are empty, for example with no selection or a size without
        /// price and calories.
        /// </summary>
        public bool HasPriceOrCalories => !string.IsNullOrEmpty(ProductPriceText) || !string.IsNullOrEmpty(ProductCaloriesText);

        /// <summary>
        /// An unknown id leaves the selection unchanged.
        /// </summary>
        public void SelectProductSize(string sizeId)
        {
            // Ids are compared with ==, so the first size whose Id equals sizeId wins.
            var size = ProductSizes.FirstOrDefault(productSize => productSize.Id == sizeId);
            if (size != null)
            {
                SelectProductSize(size);
            }
        }

        public void SelectProductSize(ProductSizeItemViewModel size)
        {
            foreach (var productSize in ProductSizes)
            {
                // This is a reference comparison, so only the given instance is marked; a size
                // that is not in the list, or null, leaves every row unselected and is still
                // stored as SelectedProductSize.
                productSize.IsSelected = productSize == size;
            }

            SelectedProductSize = size;
        }

        /// <summary>
        /// Back to the default size; with none marked default the selection is left as it is.
        /// </summary>
        public void ResetProductSize()
        {
            // If several sizes are marked default, the first one in list order wins.
            var defaultSize = ProductSizes.FirstOrDefault(size => size.IsDefault);
            if (defaultSize != null)
            {
                SelectProductSize(defaultSize);
            }
        }
    }
}

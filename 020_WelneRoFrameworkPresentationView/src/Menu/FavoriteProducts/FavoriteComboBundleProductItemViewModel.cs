/*
 * Flattens one child product of a favorite combo bundle into display strings: the name, the text
 * from GetModifierModificationsString, the size name and the thumbnail URL, all read once by
 * Create and held read-only.
 */
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public class FavoriteComboBundleProductItemViewModel : ViewModel
    {
        private FavoriteComboBundleProductItemViewModel(string name,
            string allOptionsText,
            string sizeText,
            string productImageUrl)
        {
            Name = name;
            AllOptionsText = allOptionsText;
            SizeText = sizeText;
            ProductImageUrl = productImageUrl;
        }
        public string Name { get; }

        public string AllOptionsText { get; }

        public string SizeText { get; }

        public string ProductImageUrl { get; }

        /// <summary>
        /// The constructor is private, so this is the only way to build an instance. Size and
        /// Images are read without null checks, so both must be set on the product.
        /// </summary>
        public static FavoriteComboBundleProductItemViewModel Create(FavoriteProduct favoriteProduct)
        {
            return new FavoriteComboBundleProductItemViewModel(
                favoriteProduct.Name,
                favoriteProduct.GetModifierModificationsString(),
                favoriteProduct.Size.Name,
                favoriteProduct.Images.ThumbnailUrl);
        }
    }
}

/*
 * Turns a single favorite product into display data. Create copies its name, modifier text, size
 * name, thumbnail URL and availability into read-only properties, and keeps the FavoriteProduct
 * itself for later actions. It shares IFavoriteProductItemViewModel with the combo bundle item, so
 * code typed against that interface can handle both kinds.
 */
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public class FavoriteProductItemViewModel : ViewModel, IFavoriteProductItemViewModel
    {
        /// <summary>
        /// Size and Images are dereferenced directly, so a product without them makes Create throw
        /// a NullReferenceException.
        /// </summary>
        public static FavoriteProductItemViewModel Create(FavoriteProduct favoriteProduct)
        {
            return new FavoriteProductItemViewModel(
                favoriteProduct.Name,
                favoriteProduct.GetModifierModificationsString(),
                favoriteProduct.Size.Name,
                favoriteProduct.Images.ThumbnailUrl,
                favoriteProduct.Availability.IsAvailable,
                favoriteProduct);
        }
       
        private FavoriteProductItemViewModel(string name,
                                             string allOptionsText,
                                             string sizeText,
                                             string productImageUrl,
                                             bool isAvailable,
                                             FavoriteProduct favoriteProduct)
        {
            Name = name;
            AllOptionsText = allOptionsText;
            SizeText = sizeText;
            ProductImageUrl = productImageUrl;
            IsAvailable = isAvailable;
            FavoriteProduct = favoriteProduct;
        }
        public string Name { get; }

        public string AllOptionsText { get; }

        public string SizeText { get; }

        public string ProductImageUrl { get; }

        public bool IsAvailable { get; }

        public FavoriteProduct FavoriteProduct { get; }
    }
}

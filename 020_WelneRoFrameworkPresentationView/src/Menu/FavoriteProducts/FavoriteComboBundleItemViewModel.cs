/*
 * Wraps a favorite combo bundle for display. Create reads the name and availability from a
 * FavoriteProduct and turns each child product into a FavoriteComboBundleProductItemViewModel. It
 * also keeps the source product so callers can act on the original favorite. All values are set
 * once in the private constructor and are read-only afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public class FavoriteComboBundleItemViewModel : ViewModel, IFavoriteProductItemViewModel
    {
        public static FavoriteComboBundleItemViewModel Create(FavoriteProduct favoriteProduct)
        {
            var childProducts = favoriteProduct.ChildProducts
                .Select(child => FavoriteComboBundleProductItemViewModel.Create(child))
                .ToList();

            return new FavoriteComboBundleItemViewModel(
                favoriteProduct.Name,
                favoriteProduct.Availability.IsAvailable,
                childProducts,
                favoriteProduct);
        }

        private FavoriteComboBundleItemViewModel(
            string name,
            bool isAvailable,
            IEnumerable<FavoriteComboBundleProductItemViewModel> childProducts,
            FavoriteProduct favoriteProduct)
        {
            Name = name;
            IsAvailable = isAvailable;
            // ToList copies the given sequence into a new list, so ChildProducts stays fixed after
            // construction even if the caller's sequence changes later.
            ChildProducts = childProducts.ToList();
            FavoriteProduct = favoriteProduct;
        }

        public string Name { get; }

        public bool IsAvailable { get; }

        public FavoriteProduct FavoriteProduct { get; }

        public IReadOnlyCollection<FavoriteComboBundleProductItemViewModel> ChildProducts { get; }
    }
}

/*
 * An item in the favorite products list that raises property-change notifications and exposes its
 * name and the underlying FavoriteProduct.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;

using System.ComponentModel;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public interface IFavoriteProductItemViewModel : IViewModel, INotifyPropertyChanged
    {
        string Name { get; }
        
        FavoriteProduct FavoriteProduct { get; }
    }
}

/*
 * View model for the favorite products list. Its remove and add-to-basket commands each take an
 * item view model as their parameter and raise property-change notifications.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

using System.ComponentModel;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public interface IFavoriteProductsViewModel : IViewModel, INotifyPropertyChanged
    {
        Command<IFavoriteProductItemViewModel> RemoveFavoriteProductCommand { get;}

        Command<IFavoriteProductItemViewModel> AddToBasketCommand { get; }
    }
}

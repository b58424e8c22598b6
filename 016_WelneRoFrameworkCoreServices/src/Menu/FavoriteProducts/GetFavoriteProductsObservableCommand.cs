/*
 * Hands out the container's FavoriteProductsChanged stream unchanged, so subscribers get each
 * collection the container publishes; nothing is fetched or filtered here.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public class GetFavoriteProductsObservableCommand : IGetFavoriteProductsObservableCommand
    {
        private readonly IFavoriteProductsContainer _favoriteProductContainer;

        public GetFavoriteProductsObservableCommand(IFavoriteProductsContainer favoriteProductContainer)
        {
            _favoriteProductContainer = favoriteProductContainer;
        }

        public IObservable<IReadOnlyCollection<FavoriteProduct>> Invoke() => _favoriteProductContainer.FavoriteProductsChanged;
    }
}

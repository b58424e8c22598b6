/*
 * Refreshes the store details view whenever a bound boolean changes, but the pushed value itself
 * is ignored: the setter invokes the two supplied delegates to fetch the current store view model
 * and guest flag, then passes both to SetStoreInfo.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;
using System;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class StoreInfoBindingExtensions
    {
        public static TargetItemBinding<StoreDetailsView, bool> FavoriteBinding(this IItemReference<StoreDetailsView> viewReference,
            Func<StoreInfoViewModel> item,
            Func<bool> isGuest)
        {
            return new TargetItemOneWayCustomBinding<StoreDetailsView, bool>(
                viewReference,
                (view, value) => view.SetStoreInfo(item.Invoke(), isGuest.Invoke()),
                () => "IsFavorite");
        }
    }
}

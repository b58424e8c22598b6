/*
 * Shows one store row inside the locations list through a StoreDetailsView whose info image is
 * hidden and whose background is set to the content background color. Bind(item) pushes the store
 * data into that view, while the binding set keeps the favorite state in sync with IsFavorite,
 * passing the current item and the guest flag of the list's LocationsViewModel. Tapping the
 * favorite button runs the view model's toggle command for the store this holder currently shows.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Favorites;
using Serilog;
using System;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using Android.App;
using Android.Graphics;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;

namespace WelneRo.ZalnoRel.Droid.Views.Map.LocationsScreen
{
    public class StoreInfoCellViewHolder : RecyclerViewBindableItemViewHolder<LocationsViewModel, StoreInfoViewModel>
    {
        private StoreDetailsView _storeDetailsView;

        public StoreInfoCellViewHolder(View itemView) : base(itemView)
        {
            _storeDetailsView = itemView.FindViewById<StoreDetailsView>(Resource.Id.StoreDetailsNoDistanceView);
            
            _storeDetailsView.FavoriteImageButton.ClickWeakSubscribe(FavouriteClickEventHandler);
            _storeDetailsView.InfoImageView.Visibility = ViewStates.Gone;
            // The color is resolved through the application context, not through the themed item
            // view context.
            Color color = new Color(Android.App.Application.Context.GetColor(Resource.Color.pridetecColorContentBackground));
            itemView.SetBackgroundColor(color);
        }

        public override void Bind(BindingSet<StoreInfoViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            bindingSet.Bind(_storeDetailsView)
                .For(v => v.FavoriteBinding(() => Item, () => ItemsContext.IsGuest))
                .To(vm => vm.IsFavorite);
        }

        public override void Bind(StoreInfoViewModel item)
        {
            base.Bind(item);

            _storeDetailsView.SetStoreInfo(item, true);
        }

        /// <summary>
        /// ItemsContext must already be set when the button is tapped, because the command is
        /// looked up on it at click time.
        /// </summary>
        private void FavouriteClickEventHandler(object sender, EventArgs e)
        {
            ItemsContext.ToggleFavouriteStoreCommand.Execute(Item);
        }
    }
}

/*
 * Displays one location row in the selection list and forwards a tap on its details button to the
 * parent screen. The row's location info is bound into a nested LocationInfoViewHolder, while the
 * button click reads the currently bound item and the shared items context to run
 * StoreDetailsCommand.
 */
using System;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation.Views.LocationInfo;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Presentation.Views.Locations.LocationList;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryFromLocationsSelection
{
    public class DeliveryFromLocationsSelectionItemViewHolder : RecyclerViewBindableItemViewHolder<DeliveryFromLocationsSelectionViewModel, LocationListItemViewModel>
    {

        public DeliveryFromLocationsSelectionItemViewHolder(View itemView) : base(itemView)
        {
            var locationInfoContainerView = itemView.FindViewById(Resource.Id.location_list_item_location_info_view);
            LocationInfoViewHolder = new LocationInfoViewHolder(locationInfoContainerView);
            LocationDetailsImageButton = itemView.FindViewById<ImageButton>(Resource.Id.location_list_item_details_image_button);
            // Subscribed once at construction; because the handler reads Item at click time, it
            // acts on whichever item is bound when the holder is reused.
            LocationDetailsImageButton.ClickWeakSubscribe(LocationDetailsImageButtonOnClick);
        }

        private LocationInfoViewHolder LocationInfoViewHolder { get; }
        private ImageButton LocationDetailsImageButton { get; }

        public override void Bind(BindingSet<LocationListItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Forwards the item's LocationInfo view model to the nested holder, which renders the
            // location details.
            bindingSet
                .Bind(LocationInfoViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.LocationInfo);
        }

        private void LocationDetailsImageButtonOnClick(object sender, EventArgs e)
        {
            // When no items context is set, the null-conditional makes the click do nothing;
            // otherwise the current row's item is passed as the command parameter.
            ItemsContext?.StoreDetailsCommand.Execute(Item);
        }
    }
}

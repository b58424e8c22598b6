/*
 * Shows one location row: location info, a formatted distance and a details button. The
 * constructor finds the child views once and subscribes to the button's clicks. Bind connects the
 * distance text and the info sub-view to the row's LocationListItemViewModel. A click passes the
 * currently bound item to StoreDetailsCommand on the list view model held as ItemsContext.
 */
namespace WelneRo.Framework.Presentation.Views.Locations.LocationList
{
    using System;
    using Android.Views;
    using Android.Widget;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.Collections;
    using FlexiMvvm.Views;
    using WelneRo.Framework.Views;
    using WelneRo.Framework.Presentation.Views.LocationInfo;
    using Resource = WelneRo.Framework.Presentation.Resource;

    /// <summary>
    /// View holder for location list item.
    /// </summary>
    public class LocationListItemViewHolder : RecyclerViewBindableItemViewHolder<LocationListViewModel, LocationListItemViewModel>
    {
        public LocationListItemViewHolder(View itemView)
            : base(itemView)
        {
            var locationInfoView = itemView.FindViewById(Resource.Id.location_list_item_location_info_view);
            // The info view is found without a type argument and handed to its own holder, which
            // binds it to LocationInfo below.
            LocationInfoViewHolder = new LocationInfoViewHolder(locationInfoView);

            DistanceTextView = itemView.FindViewById<TextView>(Resource.Id.location_list_item_distance_text_view);
            LocationDetailsImageButton = itemView.FindViewById<ImageButton>(Resource.Id.location_list_item_details_image_button);

            // Subscribed once per holder rather than per bind, so a recycled holder does not
            // collect duplicate handlers.
            LocationDetailsImageButton.ClickWeakSubscribe(InfoButtonClickHandler);
        }

        private LocationInfoViewHolder LocationInfoViewHolder { get; set; }

        private ImageButton LocationDetailsImageButton { get; set; }

        private TextView DistanceTextView { get; set; }

        public override void Bind(BindingSet<LocationListItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The distance string arrives already formatted from the item view model.
            bindingSet
                .Bind(DistanceTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.DistanceFormatted);

            bindingSet
                .Bind(LocationInfoViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.LocationInfo);
        }

        private void InfoButtonClickHandler(object sender, EventArgs e)
        {
            // Item is whatever item the holder is bound to at click time, so recycling sends the
            // right row. With a null ItemsContext the click does nothing.
            ItemsContext?.StoreDetailsCommand.Execute(Item);
        }
    }
}

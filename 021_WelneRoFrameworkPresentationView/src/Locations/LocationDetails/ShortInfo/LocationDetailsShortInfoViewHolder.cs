/*
 * Binds the short information block of the location details screen. It finds a nested location
 * info view, which it wraps in its own LocationInfoViewHolder. It also finds a favourite toggle
 * button and a distance label. Bind passes the nested view model down to the inner holder, wires
 * the toggle to a command, and shows the distance text.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views.LocationInfo;
using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails.ShortInfo
{
    public class LocationDetailsShortInfoViewHolder : ViewHolderBase<View, LocationDetailsLocationInfoViewModel>
    {
        public LocationDetailsShortInfoViewHolder(View view) : base(view)
        {

            var locationInfoView = view.FindViewById(Resource.Id.location_details_locationinfo_view)!;
            // The shared location info part is delegated to its own holder. Here that holder only
            // receives LocationInfoViewModel through SetViewModelBinding.
            LocationInfoViewHolder = new LocationInfoViewHolder(locationInfoView);
            ToogleFavoriteImageButton = view.FindViewById<Android.Widget.ImageButton>(Resource.Id.location_details_toggle_favotite_imagebutton)!;
            DistanceTextView = view.FindViewById<Android.Widget.TextView>(Resource.Id.location_details_distance_textview)!;
        }

        private LocationInfoViewHolder LocationInfoViewHolder { get; set; }
        private Android.Widget.ImageButton ToogleFavoriteImageButton { get; set; }
        private Android.Widget.TextView DistanceTextView { get; set; }

        public override void Bind(BindingSet<LocationDetailsLocationInfoViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(LocationInfoViewHolder).For(v => v.SetViewModelBinding())
                .To(vm => vm.LocationInfoViewModel);

            bindingSet.Bind(ToogleFavoriteImageButton).For(v => v.ClickBinding())
                .To(vm => vm.ToggleFavoriteCommand);

            bindingSet.Bind(DistanceTextView).For(v => v.TextBinding())
                .To(vm => vm.Distance);

            // The same button is bound twice: once for clicks and once for its image.
            // FavoriteIconValueConverter turns IsFavorite into an image resource, so the icon
            // follows the favourite state after the command toggles it.
            bindingSet.Bind(ToogleFavoriteImageButton).For(v => v.SetImageResourceBinding())
                .To(vm => vm.IsFavorite)
                .WithConversion<FavoriteIconValueConverter>();

        }
    }
}

/*
 * Shows a short location summary made of a nested LocationInfoViewHolder and a distance label. The
 * same LocationInfoViewModel drives both parts: this holder binds only the distance itself and
 * hands the model down to the nested holder in SetViewModel.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using static WelneRo.Framework.Presentation.Resource;
using WelneRo.Framework.Presentation.Views.LocationInfo;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationMap
{
    public class ShortLocationInfoViewHolder : ViewHolderBase<View, LocationInfoViewModel>
    {
        public ShortLocationInfoViewHolder(View view) : base(view)
        {
            var locationInfoView = view.FindViewById(Id.short_location_info_location_info_view);
            LocationInfoViewHolder = new LocationInfoViewHolder(locationInfoView);
            DistanceTextView = view.FindViewById<TextView>(Id.short_location_info_distance_text_view);
        }

        private LocationInfoViewHolder LocationInfoViewHolder { get; set; }

        private TextView DistanceTextView { get; set; }
        public override void Bind(BindingSet<LocationInfoViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(DistanceTextView).For(v => v.TextBinding()).To(vm => vm.DistanceFormatted);
        }

        /// <summary>
        /// Calling base first sets the model for this holder's own bindings. Forwarding it
        /// afterwards gives the nested holder the same model; without the forward, the nested view
        /// would stay unbound.
        /// </summary>
        public override void SetViewModel(LocationInfoViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            LocationInfoViewHolder.SetViewModel(viewModel);
        }
    }
}

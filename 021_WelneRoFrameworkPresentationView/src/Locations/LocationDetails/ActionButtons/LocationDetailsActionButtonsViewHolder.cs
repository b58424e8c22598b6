/*
 * Wires the call and navigate buttons of the location details screen to commands. The constructor
 * finds both buttons inside the given view once, and Bind makes a tap on each button run the
 * matching command of the bound view model.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails.ActionButtons
{
    public class LocationDetailsActionButtonsViewHolder : ViewHolderBase<View, LocationDetailsActionButtonViewModel>
    {
        public LocationDetailsActionButtonsViewHolder(View view): base(view) 
        {
            CallToLocationButton = view.FindViewById<Android.Widget.Button>(Resource.Id.location_details_call_button);
            NavigateToLocationButton = view.FindViewById<Android.Widget.Button>(Resource.Id.location_details_navigate_button);
        }

        private Android.Widget.Button CallToLocationButton { get; set; }
        private Android.Widget.Button NavigateToLocationButton { get; set; }

        public override void Bind(BindingSet<LocationDetailsActionButtonViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // A click binding only forwards the tap, and the command it runs is read from
            // whichever view model is bound at that moment.
            bindingSet.Bind(CallToLocationButton).For(v => v.ClickBinding())
                .To(vm => vm.CallToLocationCommand);

            bindingSet.Bind(NavigateToLocationButton).For(v => v.ClickBinding())
                .To(vm => vm.NavigateToLocationCommand);
        }
    }
}

/*
 * Wires the pickup-later row to its view model. The constructor finds the time panel and the edit
 * button in the row's view. Bind fills the panel's time and description texts from the view model
 * and sends clicks on the button to EditCommand.
 */
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Views;
using Android.Views;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views.Ordering.PickupTime
{
    public class PickupTimeLaterViewHolder : ViewHolderBase<View, PickupTimeLaterViewModel>
    {
        public PickupTimeLaterViewHolder(View view) : base(view)
        {
            TimeInformationView = view.FindViewById<TimeInformationView>(Resource.Id.pickuptime_prepare_order_timeinformationview);
            EditButton = view.FindViewById<Button>(Resource.Id.pickup_time_later_edit_button);
        }

        private TimeInformationView TimeInformationView { get; }

        private Button EditButton { get; }

        public override void Bind(BindingSet<PickupTimeLaterViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Bindings
            bindingSet.Bind(TimeInformationView).For(v => v.SetTimeTextBinding()).To(vm => vm.DateAndTimeOfPrepare);
            bindingSet.Bind(TimeInformationView).For(v => v.SetDescriptionTextBinding()).To(vm => vm.Description);
            // The click binding runs EditCommand from the view model; no handler is attached in
            // this class.
            bindingSet.Bind(EditButton).For(v => v.ClickBinding()).To(vm => vm.EditCommand);
        }
    }
}

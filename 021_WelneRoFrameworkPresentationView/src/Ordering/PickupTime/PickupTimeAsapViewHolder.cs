/*
 * Wires the as-soon-as-possible pickup row to its view model. The constructor finds a time panel
 * and an error panel in the row's view, and Bind connects them: the time text comes from
 * MinuteToPrepare and the error text from ErrorMessage.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using Android.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.PickupTime
{
    public class PickupTimeAsapViewHolder : ViewHolderBase<View, PickupTimeAsapViewModel>
    {
        public PickupTimeAsapViewHolder(View view) : base(view)
        {
            TimeInformationView = view.FindViewById<TimeInformationView>(Resource.Id.pickup_time_asap_prepare_order_timeinformationview);
            ErrorInformationView = view.FindViewById<InformationView>(Resource.Id.pickup_time_asap_error_informationview);
        }

        private TimeInformationView TimeInformationView { get; }

        private InformationView ErrorInformationView { get; }

        public override void Bind(BindingSet<PickupTimeAsapViewModel> bindingSet)
        {
            // Calls the base class first so that its bindings are kept alongside the ones added
            // here.
            base.Bind(bindingSet);

            // Bindings
            bindingSet.Bind(TimeInformationView).For(v => v.SetTimeTextBinding()).To(vm => vm.MinuteToPrepare);
            bindingSet.Bind(ErrorInformationView).For(v => v.SetDescriptionTextBinding()).To(vm => vm.ErrorMessage);

            // Both panels take their visibility from ErrorMessage, one through the plain converter
            // and one through the inverted one, so they switch against each other as the error
            // message changes.
            bindingSet.Bind(TimeInformationView).For(v => v.VisibilityBinding()).To(vm => vm.ErrorMessage).WithConversion<InvertedVisibleGoneValueConverter>();
            bindingSet.Bind(ErrorInformationView).For(v => v.VisibilityBinding()).To(vm => vm.ErrorMessage).WithConversion<VisibleGoneValueConverter>();
        }
    }
}

/*
 * Shows a location summary card with title, address, open status and time, bound from a
 * TableSideLocationInfoViewModel. The holder also controls its own visibility: setting a view
 * model shows the card and passing null collapses it. This lets a host keep the card in its layout
 * and pass null when there is no location to show.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideLocationInfo
{
    public class TableSideLocationInfoViewHolder : ViewHolderBase<View, TableSideLocationInfoViewModel>
    {
        public TableSideLocationInfoViewHolder(View view)
            : base(view)
        {
            TitleTextView = view.FindViewById<TextView>(Resource.Id.table_side_location_info_title_text_view);
            AddressTextView = view.FindViewById<TextView>(Resource.Id.table_side_location_info_address_text_view);
            StatusTextView = view.FindViewById<TextView>(Resource.Id.table_side_location_info_status_text_view);
            TimeTextView = view.FindViewById<TextView>(Resource.Id.table_side_location_info_time_text_view);
        }

        private TextView TitleTextView { get; set; }
        private TextView AddressTextView { get; set; }
        private TextView StatusTextView { get; set; }
        private TextView TimeTextView { get; set; }

        public override void SetViewModel(TableSideLocationInfoViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            // The card is set to Gone rather than Invisible, so a null view model also frees the
            // card's space in the layout.
            View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<TableSideLocationInfoViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(AddressTextView).For(v => v.TextBinding()).To(vm => vm.Address);
            bindingSet.Bind(StatusTextView).For(v => v.TextBinding()).To(vm => vm.Status);
            // The status view takes its text from Status and its color from IsOpen, converted
            // through LocationStatusColorValueConverter.
            bindingSet.Bind(StatusTextView).For(v => v.SetTextColorBinding()).To(vm => vm.IsOpen).WithConversion<LocationStatusColorValueConverter>();
            bindingSet.Bind(TimeTextView).For(v => v.TextBinding()).To(vm => vm.Time);
        }
    }
}

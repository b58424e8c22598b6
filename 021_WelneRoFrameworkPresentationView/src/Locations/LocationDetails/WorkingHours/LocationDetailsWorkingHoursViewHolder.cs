/*
 * Shows a location's working hours as a vertical list. The constructor sets up the RecyclerView
 * with a linear layout manager and a WorkingHoursRecyclerAdapter, and Bind feeds the view model's
 * WorkingHours collection into that adapter.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;


namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails.WorkingHours
{
    public class LocationDetailsWorkingHoursViewHolder : ViewHolderBase<View, LocationDetailsWorkingHoursViewModel>
    {
        public LocationDetailsWorkingHoursViewHolder(Context context, View view): base(view) 
        {
            WorkingHoursRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.layout_location_details_working_hours_recyclerview)!;
            // The context is needed only to build this layout manager. The adapter must be
            // attached before binding so the items have somewhere to go.
            WorkingHoursRecyclerView.SetLayoutManager(new LinearLayoutManager(context));
            WorkHoursAdapter = new WorkingHoursRecyclerAdapter(WorkingHoursRecyclerView);
            WorkingHoursRecyclerView.SetAdapter(WorkHoursAdapter);
        }

        private RecyclerView WorkingHoursRecyclerView { get; }
        private WorkingHoursRecyclerAdapter WorkHoursAdapter { get; }

        public override void Bind(BindingSet<LocationDetailsWorkingHoursViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // ItemsBinding gives the adapter its items from WorkingHours, which then renders them.
            bindingSet.Bind<WorkingHoursRecyclerAdapter>(WorkHoursAdapter).For(v => v.ItemsBinding())
                .To(vm => vm.WorkingHours);
        }

    }
}

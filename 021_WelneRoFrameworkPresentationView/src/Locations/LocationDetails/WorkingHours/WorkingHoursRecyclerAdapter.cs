/*
 * Supplies working-hours rows to a RecyclerView. The base adapter manages the items, and this
 * subclass only inflates the cell_working_hours layout and wraps it in a
 * WorkingHoursCellViewHolder. The row is inflated unattached, because the list attaches it itself.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Views;
using FlexiMvvm.Collections;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails.WorkingHours
{
    public class WorkingHoursRecyclerAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public WorkingHoursRecyclerAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            return new WorkingHoursCellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_working_hours, parent, false));
        }
    }
}

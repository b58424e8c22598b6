/*
 * Fills one working-hours row of a recycler list. The constructor looks up the days and time
 * labels once from the inflated row. Each Bind call runs the base binding first and then copies
 * the item's Days and Time strings into those labels.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Collections;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails.WorkingHours
{
    public class WorkingHoursCellViewHolder : RecyclerViewBindableItemViewHolder<LocationDetailsViewModel, WorkingHoursItemViewModel>
    {
        private TextView _daysTextView;
        private TextView _timeTextView;

        public WorkingHoursCellViewHolder(View itemView) : base(itemView)
        {
            _daysTextView = itemView.FindViewById<TextView>(Resource.Id.working_hours_days_text);
            _timeTextView = itemView.FindViewById<TextView>(Resource.Id.working_hours_time_text);
        }

        public override void Bind(WorkingHoursItemViewModel item)
        {
            base.Bind(item);
            _daysTextView.Text = item.Days;
            _timeTextView.Text = item.Time;
        }
    }
}

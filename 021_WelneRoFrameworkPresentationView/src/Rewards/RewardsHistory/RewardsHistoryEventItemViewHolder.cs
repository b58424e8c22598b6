/*
 * View holder for one event row in the rewards history list. The constructor finds the date,
 * event-type and description labels, and Bind shows the matching RewardsHistoryEventItemViewModel
 * strings in them.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Rewards.RewardsHistory
{
    public class RewardsHistoryEventItemViewHolder : RecyclerViewBindableItemViewHolder<IViewModel, RewardsHistoryEventItemViewModel>
    {
        public RewardsHistoryEventItemViewHolder(View itemView) : base(itemView)
        {
            // The labels are looked up once, when the holder is built. Bind then uses these
            // references and does not search the item view again.
            DateLabel = itemView.FindViewById<TextView>(Resource.Id.cell_rewards_history_date_textview);
            EventTypeLabel = itemView.FindViewById<TextView>(Resource.Id.cell_rewards_history_event_type_textview);
            DescriptionLabel = itemView.FindViewById<TextView>(Resource.Id.cell_rewards_history_description_textview);
        }

        TextView DateLabel { get; set; }
        TextView EventTypeLabel { get; set; }
        TextView DescriptionLabel { get; set; }

        public override void Bind(BindingSet<RewardsHistoryEventItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The date is bound as the view model's DateString, so any formatting comes from the
            // view model.
            bindingSet.Bind(DateLabel).For(v => v.TextBinding()).To(vm => vm.DateString);
            bindingSet.Bind(EventTypeLabel).For(v => v.TextBinding()).To(vm => vm.EventType);
            bindingSet.Bind(DescriptionLabel).For(v => v.TextBinding()).To(vm => vm.Description);
        }
    }
}

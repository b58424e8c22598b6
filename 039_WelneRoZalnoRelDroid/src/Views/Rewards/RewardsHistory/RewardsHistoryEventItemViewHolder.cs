/*
 * View holder for one rewards history row. The constructor looks up the icon, title and subtitle
 * views inside the row, and Bind connects them to a RewardsHistoryItemViewModel.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.RewardsHistory;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.RewardsHistory
{
    public class RewardsHistoryEventItemViewHolder : FlexiMvvm.Collections.RecyclerViewBindableItemViewHolder<object, RewardsHistoryItemViewModel>
    {
        public RewardsHistoryEventItemViewHolder(View itemView) : base(itemView)
        {
            IconImageView = itemView.FindViewById<ImageView>(Resource.Id.plus_icon_image_view);
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.title_text_view);
            SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.subtitle_text_view);
        }

        private ImageView IconImageView { get; set; }
        private TextView TitleTextView { get; set; }
        private TextView SubtitleTextView { get; set; }

        public override void Bind(BindingSet<RewardsHistoryItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The plus icon shows only for adding operations. Otherwise it is gone and takes no
            // space in the row.
            bindingSet.Bind(IconImageView).For(v => v.VisibilityBinding()).To(vm =>vm.IsAddingOperation).WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(SubtitleTextView).For(v => v.TextBinding()).To(vm => vm.Description);
            // The subtitle takes its text from Description and its colour from EventType. The
            // colour is converted by RewardsHistoryEventColorValueConverter, with the row's
            // ItemView passed as the converter parameter.
            bindingSet.Bind(SubtitleTextView).For(v => v.SetTextColorBinding())
                .To(vm => vm.EventType).WithConversion(new RewardsHistoryEventColorValueConverter(), ItemView);
        }
    }
}

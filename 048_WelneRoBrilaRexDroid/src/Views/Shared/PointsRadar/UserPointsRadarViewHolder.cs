/*
 * Binds a UserPointsRadarViewModel to a UserPointsRadar. The constructor copies the radar's child
 * views and wraps its activity indicator in a nested view holder. Bind passes milestones and
 * current progress to the PointsProgress control and puts the ownership, points and
 * points-required strings into text views. CurrentProgress also decides whether the
 * points-required line is shown and which description text appears.
 */
using System.Collections.Generic;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.PointsRadar;

namespace WelneRo.BrilaRex.Droid.Views.Shared.PointsRadar
{
    public class UserPointsRadarViewHolder : ViewHolderBase<UserPointsRadar, UserPointsRadarViewModel>
    {
        public UserPointsRadarViewHolder(UserPointsRadar view)
            : base(view)
        {
            PointsProgress = view.PointsProgress;
            OwnershipTextView = view.OwnershipTextView;
            PointsCountTextView = view.PointsCountTextView;
            DescriptionPointsTextView = view.DescriptionPointsTextView;
            DescriptionTextView = view.DescriptionTextView;
            // The indicator gets its own holder, so its view model can be bound as a whole through
            // SetViewModelBinding in Bind.
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(view.ActivityIndicatorView);
        }

        public PointsProgress PointsProgress { get; private set; }

        public Android.Widget.TextView OwnershipTextView { get; }

        public Android.Widget.TextView PointsCountTextView { get; }

        public Android.Widget.TextView DescriptionPointsTextView { get; private set; }

        public Android.Widget.TextView DescriptionTextView { get; private set; }

        public ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; private set; }

        public override void Bind(BindingSet<UserPointsRadarViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each time the view model's ActivityIndicatorViewModel changes, the new value is
            // passed to the nested indicator holder.
            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For<IViewHolder<ActivityIndicatorViewModel>, ActivityIndicatorViewModel>(
                    v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind(PointsProgress)
                .For<PointsProgress, IEnumerable<MilestoneModel>>(v => v.GenericOneWayBinding<PointsProgress, IEnumerable<MilestoneModel>>(
                    (r, m) =>
                    {
                        r.SetMilestones(m);
                    }))
                .To(vm => vm.Milestones);

            // CurrentProgress feeds three bindings. This one drives the progress control, and the
            // two below use the same value to show or hide the points-required text and to pick
            // the description.
            bindingSet.Bind(PointsProgress)
                .For<PointsProgress, double>(v => v.GenericOneWayBinding<PointsProgress, double>(
                    (r, p) =>
                    {
                        r.SetCurrentProgress(p);
                    }))
                .To(vm => vm.CurrentProgress);

            bindingSet.Bind(OwnershipTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Ownership);

            bindingSet.Bind(PointsCountTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CurrentPointsDisplayValue);

            bindingSet.Bind(DescriptionPointsTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.PointsRequiredForNextReward);

            bindingSet.Bind(DescriptionPointsTextView)
                .For(v => v.GenericOneWayBinding<Android.Widget.TextView, double>(
                    (tv, progress) =>
                    {
                        // The text is visible only when progress is strictly between 0 and 1. For
                        // example, 0.4 shows it, while 0 and 1.2 both hide it.
                        tv.Visibility = progress > 0
                                        && progress < 1
                            ? ViewStates.Visible
                            : ViewStates.Gone;
                    }))
                .To(vm => vm.CurrentProgress);

            bindingSet.Bind(DescriptionTextView)
                .For(v => v.GenericOneWayBinding<Android.Widget.TextView, double>(
                    (textView, progress) =>
                    {
                        // Three ranges apply. Progress of 1 or more selects the time-to-redeem
                        // text, progress above 0 and below 1 selects the points-to-earn text, and
                        // 0 or below selects the start-earning text. For example, 0.5 gives
                        // points-to-earn.
                        if (progress >= 1)
                        {
                            textView.Text = Strings.PointsRadar_TimeToRedeem_Text;
                        }
                        else if (progress > 0)
                        {
                            textView.Text = Strings.PointsRadar_PointsToEarnForReward_Text;
                        }
                        else
                        {
                            textView.Text = Strings.PointsRadar_StartEarning_Text;
                        }
                    }))
                .To(vm => vm.CurrentProgress);
        }
    }
}

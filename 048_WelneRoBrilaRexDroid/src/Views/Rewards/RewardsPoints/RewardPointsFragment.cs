/*
 * Shows the reward points list inside a fragment. OnCreateView inflates the layout, creates a
 * RewardPointsAdapter with the fragment's view model as ItemsContext, and wraps the activity
 * indicator. Bind then feeds RewardPointsItems to the adapter and ActivityIndicatorViewModel to
 * the indicator holder.
 */
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

using AndroidX.RecyclerView.Widget;

using FlexiMvvm.Bindings;

using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.RewardsPoints
{
    /// <summary>
    /// Represents a fragment with reward points.
    /// </summary>
    public class RewardPointsFragment : BindableFragmentBase<RewardPointsViewModel>
    {
        private RewardPointsAdapter RewardPointAdapter { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        /// <inheritdoc />
        public override View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_reward_list, container, false);

            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recycler_view_reward_list);
            // ViewModel is read when the view is created, and item holders such as
            // RewardItemViewHolder receive whatever it holds at that moment as their context.
            RewardPointAdapter = new RewardPointsAdapter(recyclerView)
            {
                ItemsContext = ViewModel
            };
            recyclerView.SetAdapter(RewardPointAdapter);
            // Activity is the host activity and supplies the context for the vertical layout
            // manager.
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));

            var activityIndicatorView = view.FindViewById<ActivityIndicatorView>(Resource.Id.layout_activity_indicator);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);

            return view;
        }

        /// <inheritdoc />
        public override void Bind(BindingSet<RewardPointsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Both binding targets are created in OnCreateView, so they must exist before these
            // bindings run.
            bindingSet
                .Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            bindingSet
                .Bind(RewardPointAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.RewardPointsItems);
        }
    }
}

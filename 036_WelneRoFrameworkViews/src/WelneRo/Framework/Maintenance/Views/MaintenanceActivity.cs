/*
 * Activity shown while the app is in maintenance. It presents an empty-state message and a loading
 * overlay, each driven by a child view model of MaintenanceViewModel. OnCreate applies a theme and
 * inflates the layout, and Bind then connects each view holder to its view model. The holders are
 * created lazily from the inflated layout, so they must not be read before SetContentView.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Maintenance.Views
{
    /// <summary>
    /// NoHistory keeps this activity out of the back stack once the user leaves it.
    /// </summary>
    [Theme(Desired = "Maintenance")]
    [Activity(NoHistory = true)]
    public sealed class MaintenanceActivity : FrameworkAppCompatActivityBase<MaintenanceViewModel, MaintenanceParameters>
    {
        private ScrollableEmptyStateViewHolder _scrollableEmptyStateViewHolder;
        private ActivityIndicatorViewHolder _activityIndicatorViewHolder;

        public ScrollableEmptyStateViewHolder ScrollableEmptyStateViewHolder =>
            _scrollableEmptyStateViewHolder ??= new ScrollableEmptyStateViewHolder(
                FindViewById<ScrollableEmptyStateView>(Framework.Resource.Id.maintenance_scrollable_empty_state_view).NotNull());

        public ActivityIndicatorViewHolder ActivityIndicatorViewHolder =>
            _activityIndicatorViewHolder ??= new ActivityIndicatorViewHolder(
                FindViewById<ActivityIndicatorView>(Framework.Resource.Id.maintenance_activity_indicator_view).NotNull());

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme is set before SetContentView so that inflated views, such as the indicator
            // that reads theme colours, pick it up. If no theme is found, the activity keeps its
            // current one.
            if (ThemeManager.TryGetTheme(this, out int themeResourceId))
            {
                SetTheme(themeResourceId);
            }

            SetContentView(Framework.Resource.Layout.maintenance);
        }

        public override void Bind(BindingSet<MaintenanceViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(ScrollableEmptyStateViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.EmptyStateViewModel);

            bindingSet
                .Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}

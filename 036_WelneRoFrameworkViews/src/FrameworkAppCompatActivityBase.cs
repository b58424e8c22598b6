/*
 * Activity base that ties the view model's activation to the activity's start and stop and calls
 * an overridable view-tracking hook on each start unless IgnoreViewAnalyticsTracking is set.
 */
using FlexiMvvm.Views;

namespace WelneRo.Framework.Views
{
    public class FrameworkAppCompatActivityBase<TViewModel, TParameters> : FlexiBindableAppCompatActivity<TViewModel, TParameters>
        where TViewModel : FrameworkViewModelBase<TParameters>
        where TParameters : FlexiMvvm.ViewModels.Parameters
    {
        protected bool IgnoreViewAnalyticsTracking { get; set; }

        protected override void OnStart()
        {
            base.OnStart();

            if (!IgnoreViewAnalyticsTracking)
            {
                TrackView();
            }

            ViewModel.OnActivate();
        }

        protected override void OnStop()
        {
            base.OnStop();
            // IsFinishing tells the view model whether this stop ends the activity rather than
            // just hiding it.
            ViewModel.OnDeactivate(IsFinishing);
        }

        protected virtual void TrackView()
        {
        }
    }
}

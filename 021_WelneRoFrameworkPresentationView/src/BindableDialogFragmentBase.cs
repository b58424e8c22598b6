using Android.OS;
using Android.Views;
using FlexiMvvm.Persistence.Core;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Application.Analytics;

namespace WelneRo.Framework.Presentation.Views
{
    using Analytics = WelneRo.Framework.Application.Analytics.Analytics;

    /// <summary>A bindable dialog fragment base.</summary>
    public class BindableDialogFragmentBase<TViewModel> : FlexiBindableDialogFragment<TViewModel> where TViewModel : class, ILifecycleViewModel, IStateOwner
    {
        /// <summary>Gets or sets a value that indicates whether to ignore the view analytics tracking.</summary>
        ///
        /// <value>True if ignore view, false if not.</value>
        protected bool IgnoreViewAnalyticsTracking { get; set; }

        /// <summary>Executes the start action.</summary>
        public override void OnStart()
        {
            // Tracks on every start, so reshowing the dialog counts as a new view unless
            // IgnoreViewAnalyticsTracking is set beforehand.
            base.OnStart();
            if (!IgnoreViewAnalyticsTracking)
                TrackView();
            // Only ILifecycleAwareViewModel view models are notified. Activation follows the base
            // start and deactivation follows the base stop.
            if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
                lifecycleAwareViewModel.OnActivate();
        }

        /// <summary>Executes the stop action.</summary>
        public override void OnStop()
        {
            base.OnStop();
            if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
                lifecycleAwareViewModel.OnDeactivate();
        }

        /// <summary>Track view.</summary>
        protected virtual void TrackView()
        {
            // Override to track something other than the view model instance.
            Analytics.Current.Track(ViewModel);
        }
    }

    /// <summary>Another name for bindable dialog fragment base.</summary>
    public class BindableDialogFragmentBase<TViewModel, TParameters> : FlexiBindableDialogFragment<TViewModel, TParameters> where TViewModel : class, ILifecycleViewModel<TParameters>, IStateOwner where TParameters : Parameters
    {
        /// <summary>Gets or sets a value that indicates whether to ignore the view analytics tracking.</summary>
        ///
        /// <value>True if ignore view, false if not.</value>
        protected bool IgnoreViewAnalyticsTracking { get; set; }

        /// <summary>Executes the start action.</summary>
        public override void OnStart()
        {
            // Same steps as the class above, for view models with navigation parameters. Changes
            // must be kept in step between the two.
            base.OnStart();
            if (!IgnoreViewAnalyticsTracking)
                TrackView();
            if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
                lifecycleAwareViewModel.OnActivate();
        }

        /// <summary>Executes the stop action.</summary>
        public override void OnStop()
        {
            base.OnStop();
            if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
                lifecycleAwareViewModel.OnDeactivate();
        }

        /// <summary>Track view.</summary>
        protected virtual void TrackView()
        {
            Analytics.Current.Track(ViewModel);
        }
    }
}

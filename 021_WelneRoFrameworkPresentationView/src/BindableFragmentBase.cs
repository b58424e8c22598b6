using Android.Views.Accessibility;
using FlexiMvvm.Persistence.Core;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Application.Analytics;

namespace WelneRo.Framework.Presentation.Views
{
    using Analytics = WelneRo.Framework.Application.Analytics.Analytics;

    /// <summary>A bindable fragment base.</summary>
    public class BindableFragmentBase<TViewModel> : FlexiBindableFragment<TViewModel> where TViewModel : class, ILifecycleViewModel, IStateOwner
    {
        /// <summary>Gets or sets a value that indicates whether to ignore the view analytics tracking.</summary>
        ///
        /// <value>True if ignore view, false if not.</value>
        protected bool IgnoreViewAnalyticsTracking { get; set; }

        /// <summary>Called when [view created].</summary>
        ///
        /// <param name="view">                 The view.</param>
        /// <param name="savedInstanceState">   State of the saved instance.</param>
        public override void OnViewCreated(
          Android.Views.View view,
          Android.OS.Bundle savedInstanceState)
        {
            // Accessibility is adjusted after the base call, once the view exists and before the
            // fragment starts.
            base.OnViewCreated(view, savedInstanceState);
            OnAdjustAccessibility(view);
        }

        /// <summary>Executes the start action.</summary>
        public override void OnStart()
        {
            // Tracks on every start, including returns from the back stack, unless
            // IgnoreViewAnalyticsTracking was set beforehand.
            base.OnStart();
            if (!IgnoreViewAnalyticsTracking)
                TrackView();
            // Only ILifecycleAwareViewModel view models are notified. Activate and deactivate pair
            // with start and stop and can repeat.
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

        /// <summary>Executes the adjust accessibility action.</summary>
        ///
        /// <param name="view"> The view.</param>
        public virtual void OnAdjustAccessibility(Android.Views.View view)
        {
            // Marks the root view as important and sends a focus event, so accessibility services
            // move to the new content. Override to focus another view or to skip this.
            view.ImportantForAccessibility = Android.Views.ImportantForAccessibility.Yes;
            view.SendAccessibilityEvent(EventTypes.ViewFocused);
        }

        /// <summary>Track view.</summary>
        protected virtual void TrackView()
        {
            // Override to track something other than the view model instance.
            Analytics.Current.Track(ViewModel);
        }
    }

    /// <summary>Another name for bindable fragment base.</summary>
    public class BindableFragmentBase<TViewModel, TParameters> : FlexiBindableFragment<TViewModel, TParameters> where TViewModel : class, ILifecycleViewModel<TParameters>, IStateOwner where TParameters : Parameters
    {
        /// <summary>Gets or sets a value that indicates whether to ignore the view analytics tracking.</summary>
        ///
        /// <value>True if ignore view, false if not.</value>
        protected bool IgnoreViewAnalyticsTracking { get; set; }

        /// <summary>Called when [view created].</summary>
        ///
        /// <param name="view">                 The view.</param>
        /// <param name="savedInstanceState">   State of the saved instance.</param>
        public override void OnViewCreated(
          Android.Views.View view,
          Android.OS.Bundle savedInstanceState)
        {
            // Same steps as the class above, for view models with navigation parameters. Changes
            // must be kept in step between the two.
            base.OnViewCreated(view, savedInstanceState);
            OnAdjustAccessibility(view);
        }

        /// <summary>Executes the start action.</summary>
        public override void OnStart()
        {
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

        /// <summary>Executes the adjust accessibility action.</summary>
        ///
        /// <param name="view"> The view.</param>
        public virtual void OnAdjustAccessibility(Android.Views.View view)
        {
            // Same accessibility handling as the parameterless fragment base.
            view.ImportantForAccessibility = Android.Views.ImportantForAccessibility.Yes;
            view.SendAccessibilityEvent(EventTypes.ViewFocused);
        }

        /// <summary>Track view.</summary>
        protected virtual void TrackView()
        {
            Analytics.Current.Track(ViewModel);
        }
    }
}

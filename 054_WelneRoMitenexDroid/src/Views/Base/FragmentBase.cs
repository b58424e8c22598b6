/*
 * Base fragments that report the view model to analytics in OnStart, unless
 * IgnoreViewAnalyticsTracking is set, and then activate a view model that implements
 * ILifecycleAwareViewModel. In OnStop they deactivate it after the base stop. They do no
 * accessibility handling. The second class does the same for view models that take navigation
 * parameters.
 */
using FlexiMvvm.Persistence.Core;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Mitenex.Droid.Views.Base
{
	public class FragmentBase<TViewModel> : FlexiBindableFragment<TViewModel>
		where TViewModel : class, ILifecycleViewModel, IStateOwner
	{
		/// <summary>
		/// Must be set before OnStart runs for that start to skip tracking, since the flag is read
		/// there each time.
		/// </summary>
		protected bool IgnoreViewAnalyticsTracking { get; set; }

		public override void OnStart()
		{
			base.OnStart();

			if (!IgnoreViewAnalyticsTracking)
				TrackView();

			if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
				lifecycleAwareViewModel.OnActivate();
		}

		public override void OnStop()
		{
			base.OnStop();

			if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
				lifecycleAwareViewModel.OnDeactivate();
		}

		protected virtual void TrackView()
		{
			Analytics.Current.Track(ViewModel);
		}
	}

	public class FragmentBase<TViewModel, TParameters> : FlexiBindableFragment<TViewModel, TParameters>
		where TViewModel : class, ILifecycleViewModel<TParameters>, ILifecycleViewModel, IStateOwner
		where TParameters : Parameters
	{
		protected bool IgnoreViewAnalyticsTracking { get; set; }

		public override void OnStart()
		{
			base.OnStart();

			if (!IgnoreViewAnalyticsTracking)
				TrackView();

			if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
				lifecycleAwareViewModel.OnActivate();
		}

		public override void OnStop()
		{
			base.OnStop();

			if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
				lifecycleAwareViewModel.OnDeactivate();
		}

		protected virtual void TrackView()
		{
			// Override to report something other than the view model; the OnActivate call in
			// OnStart still runs.
			Analytics.Current.Track(ViewModel);
		}
	}
}

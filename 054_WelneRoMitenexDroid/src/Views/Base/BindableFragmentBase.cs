/*
 * Base fragments and dialog fragments that pass lifecycle events on to the view model and to
 * analytics. Each class tracks the view in OnStart unless IgnoreViewAnalyticsTracking is set, then
 * activates an ILifecycleAwareViewModel, and deactivates it in OnStop. The two
 * BindableFragmentBase classes also run OnAdjustAccessibility once the view has been created; it
 * marks the root view important for accessibility and sends a focus event so accessibility
 * services move to it. The dialog fragment bases skip this accessibility step. The classes taking
 * TParameters are the same, except that their view models receive navigation parameters.
 */
using Android.OS;
using Android.Views;
using FlexiMvvm.Persistence.Core;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Mitenex.Droid.Views.Base
{
	public class BindableFragmentBase<TViewModel> : FlexiBindableFragment<TViewModel>
		where TViewModel : class, ILifecycleViewModel, IStateOwner
	{
		/// <summary>
		/// Consulted on every OnStart, so it must be set before the fragment starts for the first
		/// start to skip tracking.
		/// </summary>
		protected bool IgnoreViewAnalyticsTracking { get; set; }

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

            // Runs after the base has set up the view, so overrides of OnAdjustAccessibility
            // receive the same root view that was just created.
            OnAdjustAccessibility(view);
        }

		public override void OnStart()
		{
			base.OnStart();

			if (!IgnoreViewAnalyticsTracking)
				TrackView();

			// Ordering matters to overrides: the analytics report precedes the view model's
			// OnActivate.
			if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
				lifecycleAwareViewModel.OnActivate();
		}

		public override void OnStop()
		{
			base.OnStop();

			if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
				lifecycleAwareViewModel.OnDeactivate();
		}

		/// <summary>
		/// Public and virtual so a fragment can change focus handling; an override that does not
		/// call the base skips both the importance flag and the focus event.
		/// </summary>
		public virtual void OnAdjustAccessibility(View view)
		{
			view.ImportantForAccessibility = ImportantForAccessibility.Yes;
			// A ViewFocused event on the root lets an accessibility service such as TalkBack start
			// reading from this fragment's content.
			view.SendAccessibilityEvent(Android.Views.Accessibility.EventTypes.ViewFocused);		
		}

		protected virtual void TrackView()
		{
			Analytics.Current.Track(ViewModel);
		}
	}

	public class BindableFragmentBase<TViewModel, TParameters> : FlexiBindableFragment<TViewModel, TParameters>
		where TViewModel : class, ILifecycleViewModel<TParameters>, IStateOwner
		where TParameters : Parameters
	{
		protected bool IgnoreViewAnalyticsTracking { get; set; }

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			OnAdjustAccessibility(view);
		}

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

		public virtual void OnAdjustAccessibility(View view)
		{
			// Same accessibility handling as the non-parameterised fragment: flag the root
			// important, then announce focus.
			view.ImportantForAccessibility = ImportantForAccessibility.Yes;
			view.SendAccessibilityEvent(Android.Views.Accessibility.EventTypes.ViewFocused);
		}

		protected virtual void TrackView()
		{
			Analytics.Current.Track(ViewModel);
		}
	}

	public class BindableDialogFragmentBase<TViewModel> : FlexiBindableDialogFragment<TViewModel>
		where TViewModel : class, ILifecycleViewModel, IStateOwner
	{
		protected bool IgnoreViewAnalyticsTracking { get; set; }

		/// <summary>
		/// Unlike the fragment bases, the dialog bases do not override OnViewCreated, so no
		/// accessibility focus event is sent.
		/// </summary>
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

	public class BindableDialogFragmentBase<TViewModel, TParameters> : FlexiBindableDialogFragment<TViewModel, TParameters>
		where TViewModel : class, ILifecycleViewModel<TParameters>, IStateOwner
		where TParameters : Parameters
	{
		protected bool IgnoreViewAnalyticsTracking { get; set; }

		/// <summary>
		/// The parameterised dialog base follows the same start order: base, optional tracking,
		/// then activation.
		/// </summary>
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

}

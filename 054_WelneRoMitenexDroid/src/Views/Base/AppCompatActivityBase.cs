/*
 * Base activities that tie the Android activity lifecycle to the view model, analytics and the
 * shared location-permission state. On each start, TrackView reports the view model to analytics
 * unless IgnoreViewAnalyticsTracking is set, and a view model that implements
 * ILifecycleAwareViewModel is activated. On each stop that view model is deactivated. A permission
 * result whose request code GeolocationService recognises is reduced to a show-rationale flag and
 * handed to GeolocationService.Instance. The second class works the same way and adds navigation
 * parameters of type TParameters.
 */
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using FlexiMvvm.Persistence.Core;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Presentation.Services.Location;
using WelneRo.Framework.Presentation.Views;
using Plugin.CurrentActivity;

namespace WelneRo.Mitenex.Droid.Views.Base
{
	public class AppCompatActivityBase<TViewModel> : FlexiBindableAppCompatActivity<TViewModel>
		where TViewModel : class, ILifecycleViewModel, IStateOwner
	{
		/// <summary>
		/// Read on every OnStart, so a subclass must set it before the activity starts (for example
		/// in OnCreate) for the first start to skip tracking.
		/// </summary>
		protected bool IgnoreViewAnalyticsTracking { get; set; }

		protected override void OnStart()
		{
			base.OnStart();

			if (!IgnoreViewAnalyticsTracking)
				TrackView();

			// Runs after TrackView, so analytics records the view before the view model reacts to
			// becoming active.
			if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
				lifecycleAwareViewModel.OnActivate();
		}

		protected override void OnStop()
		{
			base.OnStop();

			if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
				lifecycleAwareViewModel.OnDeactivate();
		}

		/// <summary>
		/// Virtual so a subclass can report something other than the view model while keeping the
		/// activation calls in OnStart.
		/// </summary>
		protected virtual void TrackView()
		{
			Analytics.Current.Track(ViewModel);
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
		{
			base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

			if (GeolocationService.IsGeolocationServiceRequestCode(requestCode))
			{
				// Stays true when the array holds no location permission, for example when it is
				// empty.
				var shouldShowRationale = true;

				// Only the first location permission in the array decides the flag, even if
				// several were requested together.
				var permission = permissions.FirstOrDefault(item => GeolocationService.IsLocationPermission(item));
				if (permission != null)
					shouldShowRationale = ShouldShowRequestPermissionRationale(permission);

				GeolocationService.Instance.UpdateState(requestCode, shouldShowRationale);
			}
		}
	}

	public class AppCompatActivityBase<TViewModel, TParameters> : FlexiBindableAppCompatActivity<TViewModel, TParameters>
		where TViewModel : class, ILifecycleViewModel<TParameters>, IStateOwner
		where TParameters : Parameters
	{
		protected bool IgnoreViewAnalyticsTracking { get; set; }

		protected override void OnStart()
		{
			base.OnStart();

			if (!IgnoreViewAnalyticsTracking)
				TrackView();

			if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
				lifecycleAwareViewModel.OnActivate();
		}

		protected override void OnStop()
		{
			base.OnStop();

			if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
				lifecycleAwareViewModel.OnDeactivate();
		}

		protected virtual void TrackView()
		{
			Analytics.Current.Track(ViewModel);
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
		{
			base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

			if (GeolocationService.IsGeolocationServiceRequestCode(requestCode))
			{
				var shouldShowRationale = true;

				var permission = permissions.FirstOrDefault(item => GeolocationService.IsLocationPermission(item));
				if (permission != null)
					shouldShowRationale = ShouldShowRequestPermissionRationale(permission);

				GeolocationService.Instance.UpdateState(requestCode, shouldShowRationale);
			}
		}
	}
}

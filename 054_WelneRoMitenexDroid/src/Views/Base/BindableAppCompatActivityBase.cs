/*
 * Base activities that pass lifecycle events on to the view model and to analytics, and feed
 * location-permission results into the shared geolocation service. OnStart calls the base first,
 * then TrackView unless IgnoreViewAnalyticsTracking is true, then OnActivate on an
 * ILifecycleAwareViewModel. OnStop calls the base and then OnDeactivate on that view model.
 * OnRequestPermissionsResult ignores request codes that GeolocationService does not own; for its
 * own codes it computes whether a rationale should be shown and reports this through UpdateState.
 * The generic forms with and without TParameters share this logic; only the parameter-carrying
 * base class differs.
 */
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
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
	public class BindableAppCompatActivityBase<TViewModel> : FlexiBindableAppCompatActivity<TViewModel>
		where TViewModel : class, ILifecycleViewModel, IStateOwner
	{
		/// <summary>
		/// Checked on each start rather than once, so changing it later affects only later starts.
		/// </summary>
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
			// Base stop runs first, then the view model is deactivated; a view model without
			// ILifecycleAwareViewModel gets no call.
			base.OnStop();

			if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
				lifecycleAwareViewModel.OnDeactivate();
		}

		/// <summary>
		/// Override to change or suppress what analytics receives; setting
		/// IgnoreViewAnalyticsTracking avoids the call entirely.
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
				// Used when no location permission appears in the result, including an empty
				// permissions array.
				var shouldShowRationale = true;

				var permission = permissions.FirstOrDefault(item => GeolocationService.IsLocationPermission(item));
				// False from Android means asking again will not show a rationale, for example
				// after a "don't ask again" denial.
				if (permission != null)
					shouldShowRationale = ShouldShowRequestPermissionRationale(permission);

				// The request code is passed along so the service can match the result to its own
				// request.
				GeolocationService.Instance.UpdateState(requestCode, shouldShowRationale);
			}
		}
	}

	public class BindableAppCompatActivityBase<TViewModel, TParameters> : FlexiBindableAppCompatActivity<TViewModel, TParameters>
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

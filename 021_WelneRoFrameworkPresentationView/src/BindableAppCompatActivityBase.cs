using Android.Content.PM;
using Android.OS;
using Android.Views;
using FlexiMvvm.Persistence.Core;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Presentation.Services.Location;
using System.Linq;

namespace WelneRo.Framework.Presentation.Views
{
    using Analytics = WelneRo.Framework.Application.Analytics.Analytics;

    /// <summary>A bindable application compatibility activity base.</summary>
    public class BindableAppCompatActivityBase<TViewModel> : FlexiBindableAppCompatActivity<TViewModel> where TViewModel : class, ILifecycleViewModel, IStateOwner
    {
        /// <summary>Gets or sets a value that indicates whether to ignore the view analytics tracking.</summary>
        ///
        /// <value>True if ignore view, false if not.</value>
        protected bool IgnoreViewAnalyticsTracking { get; set; }

        /// <summary>Called when [start].</summary>
        protected override void OnStart()
        {
            // Tracking runs on every start, including a return from the background. To skip it, a
            // subclass must set IgnoreViewAnalyticsTracking before this runs.
            base.OnStart();
            if (!IgnoreViewAnalyticsTracking)
                TrackView();
            // Only view models that implement ILifecycleAwareViewModel are notified. OnActivate
            // and OnDeactivate follow each start and stop, so they can run many times per
            // instance.
            if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
                lifecycleAwareViewModel.OnActivate();
        }

        /// <summary>Called when [stop].</summary>
        protected override void OnStop()
        {
            // Deactivation runs after the base stop, mirroring activation after the base start.
            base.OnStop();
            if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
                lifecycleAwareViewModel.OnDeactivate();
        }

        /// <summary>Track view.</summary>
        protected virtual void TrackView()
        {
            // Override to send a different analytics event. Returning without tracking has the
            // same effect as setting the ignore flag.
            Analytics.Current.Track(ViewModel);
        }

        /// <summary>Executes the request permissions result action.</summary>
        ///
        /// <param name="requestCode">   The request code.</param>
        /// <param name="permissions">   The permissions.</param>
        /// <param name="grantResults">  The grant results.</param>
        public override void OnRequestPermissionsResult(
          int requestCode,
          string[] permissions,
          Permission[] grantResults)
        {
            // The base call runs for every request code. Only codes issued by the geolocation
            // service are handled further below.
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            if (GeolocationService.IsGeolocationServiceRequestCode(requestCode))
            {
                // Stays true when the result holds no location permission, for example the empty
                // arrays Android returns after an interrupted request.
                bool shouldShowRequestPermissionRationale = true;
                string permission = permissions.FirstOrDefault((string item) => GeolocationService.IsLocationPermission(item));
                if (permission != null)
                    shouldShowRequestPermissionRationale = ShouldShowRequestPermissionRationale(permission);
                GeolocationService.Instance.UpdateState(requestCode, shouldShowRequestPermissionRationale);
            }
        }
    }

    /// <summary>Another name for bindable application compatibility activity base.</summary>
    public class BindableAppCompatActivityBase<TViewModel, TParameters> : FlexiBindableAppCompatActivity<TViewModel, TParameters> where TViewModel : class, ILifecycleViewModel<TParameters>, IStateOwner where TParameters : Parameters
    {
        /// <summary>Gets or sets a value that indicates whether to ignore the view analytics tracking.</summary>
        ///
        /// <value>True if ignore view, false if not.</value>
        protected bool IgnoreViewAnalyticsTracking { get; set; }

        /// <summary>Called when [start].</summary>
        protected override void OnStart()
        {
            // Same start, stop, tracking and permission steps as the class above, for view models
            // that take navigation parameters.
            base.OnStart();
            if (!IgnoreViewAnalyticsTracking)
                TrackView();
            if (ViewModel is ILifecycleAwareViewModel lifecycleAwareViewModel)
                lifecycleAwareViewModel.OnActivate();
        }

        /// <summary>Called when [stop].</summary>
        protected override void OnStop()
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

        /// <summary>Executes the request permissions result action.</summary>
        ///
        /// <param name="requestCode">   The request code.</param>
        /// <param name="permissions">   The permissions.</param>
        /// <param name="grantResults">  The grant results.</param>
        public override void OnRequestPermissionsResult(
          int requestCode,
          string[] permissions,
          Permission[] grantResults)
        {
            // Same location-permission handling as the parameterless activity base. A change there
            // must be repeated here.
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            if (GeolocationService.IsGeolocationServiceRequestCode(requestCode))
            {
                bool shouldShowRequestPermissionRationale = true;
                string permission = permissions.FirstOrDefault((string item) => GeolocationService.IsLocationPermission(item));
                if (permission != null)
                    shouldShowRequestPermissionRationale = ShouldShowRequestPermissionRationale(permission);
                GeolocationService.Instance.UpdateState(requestCode, shouldShowRequestPermissionRationale);
            }
        }
    }
}

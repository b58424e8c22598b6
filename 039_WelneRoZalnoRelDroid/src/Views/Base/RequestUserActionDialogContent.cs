/*
 * Defines a dialog body inflated from a layout and two activity bases that share lifecycle and
 * toolbar logic. Each activity base exposes an activation task that completes in OnStart and is
 * replaced in OnStop. It tracks the view model and activates it on resume, and deactivates it on
 * pause. It hides, shows or darkens the app bar as a list or scroll view moves, restoring the
 * background captured when the app bar was set up. Permission results with a geolocation request
 * code go to the geolocation service, together with whether a rationale should be shown.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;

namespace WelneRo.ZalnoRel.Droid.Views.Base
{
    /// <summary>
    /// The dialog body inflates its own layout into itself and exposes the title, description and
    /// two buttons for callers to fill in and wire.
    /// </summary>
    public class RequestUserActionDialogContent : Android.Widget.LinearLayout
    {
        public RequestUserActionDialogContent(Activity activity) : base(activity)
        {
            // Inflating with this as the root attaches the layout's views under this LinearLayout,
            // so the FindViewById calls below search that content.
            activity.LayoutInflater.Inflate(Resource.Layout.dialog_base_dialog, this);

            InitializeControls();
        }

        public Button AcceptButton { get; private set; }

        public Button DeclineButton { get; private set; }

        public TextView Title { get; private set; }

        public TextView Description { get; private set; }

        /// <summary>
        /// Any id missing from the inflated layout leaves the matching property null. The setters
        /// are private, so these references are fixed after construction.
        /// </summary>
        private void InitializeControls()
        {
            Title = FindViewById<TextView>(Resource.Id.dialog_content_title);
            Description = FindViewById<TextView>(Resource.Id.dialog_content_description);
            AcceptButton = FindViewById<Button>(Resource.Id.dialog_content_accept_btn);
            DeclineButton = FindViewById<Button>(Resource.Id.dialog_content_decline_btn);
        }
    }



    /// <summary>
    /// Activity base without parameters. Tracking cannot be suppressed, unlike the parameterized
    /// variant below, and SetOpacityActionBar returns early when no app bar was set up.
    /// </summary>
    public class BindableAppCompatActivityBase<TViewModel> : FlexiMvvm.Views.FlexiBindableAppCompatActivity<TViewModel>, IActivityWithActionBar
        where TViewModel : class, FlexiMvvm.ViewModels.ILifecycleViewModel, FlexiMvvm.Persistence.Core.IStateOwner
    {
        /// <summary>
        /// Callers await this to know the activity is started. It is created completed-pending and
        /// later replaced by OnStop, so it only describes the current start/stop cycle.
        /// </summary>
        private TaskCompletionSource<bool> _activationCompletionSource = new TaskCompletionSource<bool>();

        private Google.Android.Material.AppBar.AppBarLayout _appBarLayout;
        /// <summary>
        /// Holds the app bar's background from setup time, so SetOpacityActionBar(false) can put it
        /// back after the dark color replaced it.
        /// </summary>
        private Android.Graphics.Drawables.Drawable _defaultToolBarBackground;

        protected override void OnStart()
        {
            base.OnStart();

            // TrySetResult does not throw if the task is already complete, so a second OnStart
            // without an OnStop between them leaves the task as it is.
            _activationCompletionSource.TrySetResult(true);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Tracking runs on every resume, including returns from other screens, not only on
            // first display.
            TrackView();

            if (ViewModel is Presentation.ViewModels.Base.ILifecycleAwareViewModel viewModel)
            {
                viewModel.OnActivate();
            }
        }
        

        protected override void OnPause()
        {
            base.OnPause();
            
            if (ViewModel is Presentation.ViewModels.Base.ILifecycleAwareViewModel viewModel)
            {
                viewModel.OnDeactivate();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();

            // A fresh, incomplete source means anyone calling GetActivationTask while stopped
            // waits until the next OnStart. Tasks handed out earlier stay completed.
            _activationCompletionSource = new TaskCompletionSource<bool>();
        }

        /// <summary>
        /// Returns the task of whichever source is current at call time, so the result depends on
        /// whether OnStop has run since the last OnStart.
        /// </summary>
        public Task GetActivationTask()
        {
            return _activationCompletionSource.Task;
        }

        protected virtual void TrackView()
        {
            ZalnoRel.Infrastructure.Analytics.Analytics.Current.Track(ViewModel);
        }

        /// <summary>
        /// Looks the app bar up by id and passes it to the virtual overload, which captures its
        /// background; subclasses that override the overload still receive this lookup.
        /// </summary>
        protected void SetupAppBarLayout(int appbarLayoutResourceId)
        {
            _appBarLayout = FindViewById<Google.Android.Material.AppBar.AppBarLayout>(appbarLayoutResourceId);
            
            SetupAppBarLayout(_appBarLayout);
        }

        protected virtual void SetupAppBarLayout(Google.Android.Material.AppBar.AppBarLayout appbarLayout)
        {
            _appBarLayout = appbarLayout;
            // Must run before any opacity change. Otherwise the saved default would be the dark
            // color and could not restore the original.
            _defaultToolBarBackground = _appBarLayout.Background;
        }

        protected virtual void SetupScrollViewToolbarCoordination(AndroidX.RecyclerView.Widget.RecyclerView recyclerView)
        {
            // Assigns ShowDefaultActionBar, HideActionBar and ShowOpacityActionBar to the
            // listener's top-reached, scroll-down and scroll-up actions, matching the ScrollView
            // handler below.
            var scrollListener = new RecyclerViewScrollListener
            {
                ScrollReachesTopAction = ShowDefaultActionBar,
                ScrollDownAction = HideActionBar,
                ScrollUpAction = ShowOpacityActionBar
            };

            recyclerView.AddOnScrollListener(scrollListener);
        }

        protected void SetupScrollViewToolbarCoordination(int scrollViewResourceId)
        {
            var scrollView = FindViewById<ScrollView>(scrollViewResourceId);

            SetupScrollViewToolbarCoordination(scrollView);
        }

        protected virtual void SetupScrollViewToolbarCoordination(ScrollView scrollView)
        {
            // Subscribes HandleEventHandler through the project's weak-subscription extension
            // rather than a direct event handler.
            scrollView.ScrollChangeWeakSubscribe(HandleEventHandler);
        }

        /// <summary>
        /// Chooses the app bar state from the scroll offsets. For example, ScrollY 0 gives the
        /// default bar; 120 after 80 is moving down and hides it; 80 after 120, or an unchanged
        /// offset, shows the dark bar.
        /// </summary>
        private void HandleEventHandler(object sender, View.ScrollChangeEventArgs e)
        {
            if (e.ScrollY <= 0)
            {
                ShowDefaultActionBar();
            }
            else
            {
                if (e.ScrollY > e.OldScrollY)
                {
                    HideActionBar();
                }
                else
                {
                    ShowOpacityActionBar();
                }
            }
        }

        public virtual void SetOpacityActionBar(bool isOpacity = true)
        {
            // Without a prior SetupAppBarLayout call there is no app bar to recolor, so the call
            // does nothing.
            if (_appBarLayout == null)
            {
                return;
            }

            if (isOpacity)
            {
                // Sets the app bar's background to the JJConceptBlack color resource. Only the
                // saved default background can undo this.
                _appBarLayout.SetBackgroundResource(Resource.Color.JJConceptBlack);
            }
            else
            {
                _appBarLayout.Background = _defaultToolBarBackground;
            }
        }

        /// <summary>
        /// Restores the saved background and shows the bar. The scroll handlers use this when the
        /// content is back at its top.
        /// </summary>
        public virtual void ShowDefaultActionBar()
        {
            SetOpacityActionBar(false);
            ShowActionBar();
        }

        public virtual void ShowOpacityActionBar()
        {
            SetOpacityActionBar();
            ShowActionBar();
        }

        public virtual void ShowActionBar()
        {
            SupportActionBar?.Show();
        }

        public virtual void HideActionBar()
        {
            SupportActionBar?.Hide();
        }

        public void SetActionBarVisibility(bool visible)
        {
            if (visible)
            {
                ShowActionBar();
            }
            else
            {
                HideActionBar();
            }
        }

        public virtual void ShowActionBarOverContent(bool actionBarOverContent)
        {
        }

        /// <summary>
        /// The base call runs first. After it, only results carrying a geolocation request code are
        /// forwarded to the geolocation service.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            if (Services.Location.GeolocationService.IsGeolocationServiceRequestCode(requestCode))
            {
                // Defaults to true when the results hold no location permission, so the service is
                // still told a rationale may be shown.
                var shouldShowRequestPermissionRationale = true;
                var firstLocationPermission = permissions.FirstOrDefault(Services.Location.GeolocationService.IsLocationPermission);

                if (firstLocationPermission != null)
                {
                    // Asks Android about the first location permission found. Any other location
                    // permissions in the same result are not checked.
                    shouldShowRequestPermissionRationale = ShouldShowRequestPermissionRationale(firstLocationPermission);
                }

                Services.Location.GeolocationService.Instance.UpdateState(requestCode, shouldShowRequestPermissionRationale);
            }
        }
    }

    /// <summary>
    /// Parameterized activity base with the same lifecycle and app bar behavior. View tracking can
    /// be switched off through IgnoreViewTracking.
    /// </summary>
    public class BindableAppCompatActivityBase<TViewModel, TParameters> : FlexiMvvm.Views.FlexiBindableAppCompatActivity<TViewModel, TParameters>, IActivityWithActionBar
        where TViewModel : class, FlexiMvvm.ViewModels.ILifecycleViewModel<TParameters>, FlexiMvvm.Persistence.Core.IStateOwner
        where TParameters : FlexiMvvm.ViewModels.Parameters
    {
        /// <summary>
        /// Defaults to false. A subclass sets it to true to keep TrackView from sending analytics
        /// on resume.
        /// </summary>
        protected bool IgnoreViewTracking { get; set; }

        private TaskCompletionSource<bool> _activationCompletionSource = new TaskCompletionSource<bool>();

        private Google.Android.Material.AppBar.AppBarLayout _appBarLayout;
        private Android.Graphics.Drawables.Drawable _defaultToolBarBackground;
        
        protected override void OnStart()
        {
            base.OnStart();

            _activationCompletionSource.TrySetResult(true);
        }
        
        protected override void OnResume()
        {
            base.OnResume();

            TrackView();

            if (ViewModel is Presentation.ViewModels.Base.ILifecycleAwareViewModel viewModel)
            {
                viewModel.OnActivate();
            }
        }
        
        protected override void OnPause()
        {
            base.OnPause();

            if (ViewModel is Presentation.ViewModels.Base.ILifecycleAwareViewModel viewModel)
            {
                viewModel.OnDeactivate();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();

            // As in the parameterless base, stopping resets the activation task so that later
            // awaiters wait for the next start.
            _activationCompletionSource = new TaskCompletionSource<bool>();
        }

        public Task GetActivationTask()
        {
            return _activationCompletionSource.Task;
        }

        protected virtual void TrackView()
        {
            // Only this variant checks the flag; the parameterless base always tracks.
            if (IgnoreViewTracking == false)
            {
                ZalnoRel.Infrastructure.Analytics.Analytics.Current.Track(ViewModel);
            }
        }

        protected void SetupAppBarLayout(int appbarLayoutResourceId)
        {
            _appBarLayout = FindViewById<Google.Android.Material.AppBar.AppBarLayout>(appbarLayoutResourceId);

            SetupAppBarLayout(_appBarLayout);
        }

        protected virtual void SetupAppBarLayout(Google.Android.Material.AppBar.AppBarLayout appbarLayout)
        {
            _appBarLayout = appbarLayout;
            _defaultToolBarBackground = _appBarLayout.Background;
        }
        
        protected virtual void SetupScrollViewToolbarCoordination(AndroidX.RecyclerView.Widget.RecyclerView recyclerView)
        {
            var scrollListener = new RecyclerViewScrollListener
            {
                ScrollReachesTopAction = ShowDefaultActionBar,
                ScrollDownAction = HideActionBar,
                ScrollUpAction = ShowOpacityActionBar
            };

            recyclerView.AddOnScrollListener(scrollListener);
        }

        protected void SetupScrollViewToolbarCoordination(int scrollViewResourceId)
        {
            var scrollView = FindViewById<ScrollView>(scrollViewResourceId);

            SetupScrollViewToolbarCoordination(scrollView);
        }

        protected virtual void SetupScrollViewToolbarCoordination(ScrollView scrollView)
        {
            scrollView.ScrollChangeWeakSubscribe(HandleEventHandler);
        }

        /// <summary>
        /// Same decision as the parameterless base: at or above the top, the default bar; moving
        /// down, hidden; otherwise, the dark bar.
        /// </summary>
        private void HandleEventHandler(object sender, View.ScrollChangeEventArgs e)
        {
            if (e.ScrollY <= 0)
            {
                ShowDefaultActionBar();
            }
            else
            {
                if (e.ScrollY > e.OldScrollY)
                {
                    HideActionBar();
                }

                else
                {
                    ShowOpacityActionBar();
                }
            }
        }

        /// <summary>
        /// Uses _appBarLayout directly, so SetupAppBarLayout must have run before any call here or
        /// from the scroll handlers.
        /// </summary>
        public virtual void SetOpacityActionBar(bool isOpacity = true)
        {
            if (isOpacity)
            {
                _appBarLayout.SetBackgroundResource(Resource.Color.JJConceptBlack);
            }
            else
            {
                _appBarLayout.Background = _defaultToolBarBackground;
            }
        }

        public virtual void ShowDefaultActionBar()
        {
            SetOpacityActionBar(false);
            ShowActionBar();
        }

        public virtual void ShowOpacityActionBar()
        {
            SetOpacityActionBar();
            ShowActionBar();
        }

        public virtual void ShowActionBar()
        {
            SupportActionBar?.Show();
        }

        public virtual void HideActionBar()
        {
            SupportActionBar?.Hide();
        }

        public void SetActionBarVisibility(bool visible)
        {
            if (visible)
            {
                ShowActionBar();
            }
            else
            {
                HideActionBar();
            }
        }

        public virtual void ShowActionBarOverContent(bool actionBarOverContent)
        {
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            if (Services.Location.GeolocationService.IsGeolocationServiceRequestCode(requestCode))
            {
                var shouldShowRequestPermissionRationale = true;
                var firstLocationPermission = permissions.FirstOrDefault(Services.Location.GeolocationService.IsLocationPermission);

                if (firstLocationPermission != null)
                {
                    shouldShowRequestPermissionRationale = ShouldShowRequestPermissionRationale(firstLocationPermission);
                }

                Services.Location.GeolocationService.Instance.UpdateState(requestCode, shouldShowRequestPermissionRationale);
            }
        }
    }
}

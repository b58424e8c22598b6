/*
 * Base fragment and dialog fragment classes that connect view model lifecycle calls and analytics
 * tracking to the FlexiMvvm fragment lifecycle. The fragment classes also handle accessibility
 * focus and the action bar. On resume each class calls base, tracks the view model, adjusts the
 * app bar in the fragment classes, and then calls OnActivate if the view model is lifecycle aware.
 * On pause it calls base and then OnDeactivate. The fragment classes can also tie action bar
 * visibility to scrolling of a RecyclerView or ScrollView. The parameterized variants repeat the
 * same steps for view models that take Parameters.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Persistence.Core;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using ScrollView = Android.Widget.ScrollView;

namespace WelneRo.ZalnoRel.Droid.Views.Base
{
    /// <summary>
    /// Fragment base for view models created without navigation parameters.
    /// </summary>
    public class BindableFragmentBase<TViewModel> : FlexiBindableFragment<TViewModel>
        where TViewModel : class, ILifecycleViewModel, IStateOwner
    {
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // Accessibility is adjusted only after the base has finished creating the view, so the
            // root view is fully set up.
            OnAdjustAccessibility(view);
        }

        /// <summary>
        /// The steps run in order: base resume, analytics tracking, app bar setup, then OnActivate.
        /// The view model is therefore activated only after the screen is tracked and its app bar
        /// is configured.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            TrackView();
            AdjustAppBar();

            // View models that do not implement ILifecycleAwareViewModel are skipped silently.
            if (ViewModel is ILifecycleAwareViewModel viewModelAwareOfLifeCycle)
            {
                viewModelAwareOfLifeCycle.OnActivate();
            }
        }

        public override void OnPause()
        {
            // OnDeactivate runs after the base pause, mirroring OnActivate in OnResume.
            base.OnPause();

            if (ViewModel is ILifecycleAwareViewModel viewModelAwareOfLifeCycle)
            {
                viewModelAwareOfLifeCycle.OnDeactivate();
            }
        }

        /// <summary>
        /// Called from OnViewCreated with the fragment's root view. Overrides can replace the focus
        /// behavior for screens that need something different.
        /// </summary>
        public virtual void OnAdjustAccessibility(View view)
        {
            // Force important for accessibility to yes
            view.ImportantForAccessibility = ImportantForAccessibility.Yes;

            // Send accessibility event to move focus
            view.SendAccessibilityEvent(global::Android.Views.Accessibility.EventTypes.ViewFocused);
        }

        /// <summary>
        /// Runs on every resume, so each return to the fragment is tracked again.
        /// </summary>
        protected virtual void TrackView()
        {
            Analytics.Current.Track(ViewModel);
        }

        /// <summary>
        /// Each check looks up the hosting activity on its own. When the activity implements
        /// IActivityWithActionBar, the bar is shown and then placed over the content. Other
        /// activities are left alone.
        /// </summary>
        protected virtual void AdjustAppBar()
        {
            if (Activity is IActivityWithActionBar actionBarActivity1)
            {
                actionBarActivity1.ShowActionBar();
            }

            if (Activity is IActivityWithActionBar actionBarActivity2)
            {
                actionBarActivity2.ShowActionBarOverContent(true);
            }
        }

        /// <summary>
        /// Wires a RecyclerViewScrollListener so that reaching the top restores the default action
        /// bar, scrolling down hides it and scrolling up shows the opacity variant.
        /// </summary>
        protected virtual void SetupScrollViewToolbarCoordination(RecyclerView recyclerView)
        {
            var scrollListener = new RecyclerViewScrollListener()
            {
                ScrollReachesTopAction = ShowTopActionBar,
                ScrollDownAction = HideActionBar,
                ScrollUpAction = ShowActionBar
            };

            recyclerView.AddOnScrollListener(scrollListener);
        }

        /// <summary>
        /// The ScrollView overload subscribes through ScrollChangeWeakSubscribe and routes every
        /// scroll change to HandleEventHandler.
        /// </summary>
        protected virtual void SetupScrollViewToolbarCoordination(ScrollView scrollView)
        {
            scrollView.ScrollChangeWeakSubscribe(HandleEventHandler);
        }

        /// <summary>
        /// Compares the new vertical position with the previous one. e.g. going from 100 to 150
        /// hides the bar, going from 150 to 80 shows the opacity bar, and any ScrollY of 0 or less
        /// shows the default bar. An unchanged position above zero falls into the last branch.
        /// </summary>
        private void HandleEventHandler(object sender, View.ScrollChangeEventArgs e)
        {
            if (e.ScrollY <= 0)
            {
                ShowTopActionBar();
            }
            else if (e.ScrollY > e.OldScrollY)
            {
                HideActionBar();
            }
            else
            {
                ShowActionBar();
            }
        }

        /// <summary>
        /// Each of the three action bar helpers does nothing when Activity does not implement
        /// IActivityWithActionBar. This includes a null Activity, because the type pattern does not
        /// match null.
        /// </summary>
        private void ShowTopActionBar()
        {
            if (Activity is IActivityWithActionBar actionBarActivity1)
            {
                actionBarActivity1.ShowDefaultActionBar();
            }
        }

        private void HideActionBar()
        {
            if (Activity is IActivityWithActionBar actionBarActivity2)
            {
                actionBarActivity2.HideActionBar();
            }
        }

        private void ShowActionBar()
        {
            if (Activity is IActivityWithActionBar actionBarActivity3)
            {
                actionBarActivity3.ShowOpacityActionBar();
            }
        }
    }

    /// <summary>
    /// Fragment base for view models that take Parameters. Its members match the class above one
    /// for one, so a change to either class belongs in both.
    /// </summary>
    public class BindableFragmentBase<TViewModel, TParameters> : FlexiBindableFragment<TViewModel, TParameters>
        where TViewModel : class, ILifecycleViewModel<TParameters>, IStateOwner
        where TParameters : Parameters
    {
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            OnAdjustAccessibility(view);
        }

        public override void OnResume()
        {
            // The steps run in the same order as the parameterless class: base, tracking, app bar,
            // then activation.
            base.OnResume();

            TrackView();
            AdjustAppBar();

            if (ViewModel is ILifecycleAwareViewModel viewModelAwareOfLifeCycle)
            {
                viewModelAwareOfLifeCycle.OnActivate();
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            // Deactivation again follows the base pause.
            if (ViewModel is ILifecycleAwareViewModel viewModelAwareOfLifeCycle)
            {
                viewModelAwareOfLifeCycle.OnDeactivate();
            }
        }

        public virtual void OnAdjustAccessibility(View view)
        {
            // Force important for accessibility to yes
            view.ImportantForAccessibility = ImportantForAccessibility.Yes;

            // Send accessibility event to move focus
            view.SendAccessibilityEvent(global::Android.Views.Accessibility.EventTypes.ViewFocused);
        }

        protected virtual void TrackView()
        {
            Analytics.Current.Track(ViewModel);
        }

        /// <summary>
        /// The bar is shown and then placed over the content, only when the activity implements
        /// IActivityWithActionBar.
        /// </summary>
        protected virtual void AdjustAppBar()
        {
            if (Activity is IActivityWithActionBar actionBarActivity1)
            {
                actionBarActivity1.ShowActionBar();
            }

            if (Activity is IActivityWithActionBar actionBarActivity2)
            {
                actionBarActivity2.ShowActionBarOverContent(true);
            }
        }

        protected virtual void SetupScrollViewToolbarCoordination(RecyclerView recyclerView)
        {
            var scrollListener = new RecyclerViewScrollListener()
            {
                ScrollReachesTopAction = ShowTopActionBar,
                ScrollDownAction = HideActionBar,
                ScrollUpAction = ShowActionBar
            };

            recyclerView.AddOnScrollListener(scrollListener);
        }

        protected virtual void SetupScrollViewToolbarCoordination(ScrollView scrollView)
        {
            scrollView.ScrollChangeWeakSubscribe(HandleEventHandler);
        }

        /// <summary>
        /// Makes the same decision as the parameterless handler: ScrollY of 0 or less shows the
        /// default bar, downward movement hides it, and otherwise the opacity bar is shown.
        /// </summary>
        private void HandleEventHandler(object sender, View.ScrollChangeEventArgs e)
        {
            if (e.ScrollY <= 0)
            {
                ShowTopActionBar();
            }
            else if (e.ScrollY > e.OldScrollY)
            {
                HideActionBar();
            }
            else
            {
                ShowActionBar();
            }
        }

        private void ShowTopActionBar()
        {
            if (Activity is IActivityWithActionBar actionBarActivity1)
            {
                actionBarActivity1.ShowDefaultActionBar();
            }
        }

        private void HideActionBar()
        {
            if (Activity is IActivityWithActionBar actionBarActivity2)
            {
                actionBarActivity2.HideActionBar();
            }
        }

        private void ShowActionBar()
        {
            if (Activity is IActivityWithActionBar actionBarActivity3)
            {
                actionBarActivity3.ShowOpacityActionBar();
            }
        }
    }

    /// <summary>
    /// Dialog variant: it tracks and activates on resume and deactivates on pause, but it does not
    /// change accessibility focus or the action bar.
    /// </summary>
    public class BindableDialogFragmentBase<TViewModel> : FlexiBindableDialogFragment<TViewModel>
        where TViewModel : class, ILifecycleViewModel, IStateOwner
    {
        public override void OnResume()
        {
            base.OnResume();

            TrackView();

            // Activation follows tracking, as in the fragment classes.
            if (ViewModel is ILifecycleAwareViewModel viewModelAwareOfLifeCycle)
            {
                viewModelAwareOfLifeCycle.OnActivate();
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            if (ViewModel is ILifecycleAwareViewModel viewModelAwareOfLifeCycle)
            {
                viewModelAwareOfLifeCycle.OnDeactivate();
            }
        }

        protected virtual void TrackView()
        {
            Analytics.Current.Track(ViewModel);
        }
    }

    /// <summary>
    /// Dialog variant for view models that take Parameters, with the same resume and pause steps as
    /// the dialog class above.
    /// </summary>
    public class BindableDialogFragmentBase<TViewModel, TParameters> : FlexiBindableDialogFragment<TViewModel, TParameters>
        where TViewModel : class, ILifecycleViewModel<TParameters>, IStateOwner
        where TParameters : Parameters
    {
        public override void OnResume()
        {
            base.OnResume();

            TrackView();

            if (ViewModel is ILifecycleAwareViewModel viewModelAwareOfLifeCycle)
            {
                viewModelAwareOfLifeCycle.OnActivate();
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            if (ViewModel is ILifecycleAwareViewModel viewModelAwareOfLifeCycle)
            {
                viewModelAwareOfLifeCycle.OnDeactivate();
            }
        }

        protected virtual void TrackView()
        {
            Analytics.Current.Track(ViewModel);
        }
    }
}

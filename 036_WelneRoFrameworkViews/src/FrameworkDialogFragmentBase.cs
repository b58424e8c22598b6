/*
 * Dialog fragment base that matches the activity base: a view-tracking hook and view model
 * activation on start, deactivation on stop, plus an OnDialogCreated hook.
 */
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using FlexiMvvm.Views;

namespace WelneRo.Framework.Views
{
    public abstract class FrameworkDialogFragmentBase<TViewModel, TParameters> : FlexiBindableDialogFragment<TViewModel, TParameters>
        where TViewModel : FrameworkViewModelBase<TParameters>
        where TParameters : FlexiMvvm.ViewModels.Parameters
    {
        protected bool IgnoreViewAnalyticsTracking { get; set; }

        public override LayoutInflater OnGetLayoutInflater(Bundle savedInstanceState)
        {
            // Dialog is checked before and after the base call; OnDialogCreated runs only when
            // Dialog goes from null to set, so later inflater requests don't repeat it.
            var isInitialized = Dialog is object;

            var layoutInflater = base.OnGetLayoutInflater(savedInstanceState);

            var isCurrentDialogInitialized = Dialog is object;
            if (!isInitialized && isCurrentDialogInitialized)
            {
                OnDialogCreated(savedInstanceState);
            }

            return layoutInflater;
        }

        public virtual void OnDialogCreated(Bundle savedInstanceState)
        {
        }

        public override void OnStart()
        {
            base.OnStart();

            if (!IgnoreViewAnalyticsTracking)
            {
                TrackView();
            }

            ViewModel.OnActivate();
        }

        public override void OnStop()
        {
            base.OnStop();
            // IsRemoving tells the view model whether the fragment is being removed rather than
            // just stopped.
            ViewModel.OnDeactivate(IsRemoving);
        }

        protected virtual void TrackView()
        {
        }
    }
}

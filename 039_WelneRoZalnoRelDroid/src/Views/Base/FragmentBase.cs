/*
 * Connects generic bindable fragments to view tracking and to view model activation, in one
 * variant without and one with navigation parameters. On resume, each fragment finishes the base
 * resume, records the view model with the current analytics tracker, and then calls OnActivate on
 * it. On pause, it calls OnDeactivate after the base pause. View models that do not implement
 * ILifecycleAwareViewModel are tracked but not activated.
 */
using Android.OS;
using FlexiMvvm.Persistence.Core;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using Google.Android.Material.BottomNavigation;
using Google.Android.Material.BottomSheet;
using AndroidX.Fragment.App;

namespace WelneRo.ZalnoRel.Droid.Views.Base
{
    public class FragmentBase<TViewModel> : FlexiMvvm.Views.FlexiBindableFragment<TViewModel>
        where TViewModel : class, FlexiMvvm.ViewModels.ILifecycleViewModel, IStateOwner
    {
        public override void OnResume()
        {
            base.OnResume();

            TrackView();

            // The type test lets one base class serve all view models. Those without the
            // lifecycle-aware interface skip this step.
            if (ViewModel is Presentation.ViewModels.Base.ILifecycleAwareViewModel viewModel)
            {
                viewModel.OnActivate();
            }
        }
        
        public override void OnPause()
        {
            base.OnPause();

            if (ViewModel is Presentation.ViewModels.Base.ILifecycleAwareViewModel viewModel)
            {
                viewModel.OnDeactivate();
            }
        }

        /// <summary>
        /// Virtual so a derived fragment can replace or suppress the analytics call made on each
        /// resume.
        /// </summary>
        protected virtual void TrackView()
        {
            ZalnoRel.Infrastructure.Analytics.Analytics.Current.Track(ViewModel);
        }
    }

    public class FragmentBase<TViewModel, TParameters> : FlexiMvvm.Views.FlexiBindableFragment<TViewModel, TParameters> 
        where TViewModel : class, FlexiMvvm.ViewModels.ILifecycleViewModel<TParameters>, FlexiMvvm.ViewModels.ILifecycleViewModel, IStateOwner
        where TParameters : FlexiMvvm.ViewModels.Parameters
    {
        public override void OnResume()
        {
            base.OnResume();

            TrackView();

            // Activation comes after tracking, so the analytics call sees the view model before
            // OnActivate changes it.
            if (ViewModel is Presentation.ViewModels.Base.ILifecycleAwareViewModel viewModel)
            {
                viewModel.OnActivate();
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            if (ViewModel is Presentation.ViewModels.Base.ILifecycleAwareViewModel viewModel)
            {
                viewModel.OnDeactivate();
            }
        }

        /// <summary>
        /// Same tracking as the parameterless variant. Every resume records the view model again.
        /// </summary>
        protected virtual void TrackView()
        {
            ZalnoRel.Infrastructure.Analytics.Analytics.Current.Track(ViewModel);
        }
    }
}

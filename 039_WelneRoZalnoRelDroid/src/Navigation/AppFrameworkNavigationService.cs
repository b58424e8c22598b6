/*
 * Sends a maintenance screen back to the app's entry point by opening SecondaryEntryActivity from
 * the navigation view that belongs to the given view model.
 */
using System;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework;
using WelneRo.Framework.Maintenance.Views;
using WelneRo.Framework.Navigation;
using WelneRo.ZalnoRel.Droid.Views;

namespace WelneRo.ZalnoRel.Droid.Navigation
{
    public sealed class AppFrameworkNavigationService : FrameworkNavigationServiceBase
    {
        public AppFrameworkNavigationService(IActivityProvider activityProvider) : base(activityProvider)
        {
        }

        public override void NavigateToInitialScreen(MaintenanceViewModel fromViewModel)
        {
            if (fromViewModel is null)
            {
                throw new ArgumentNullException(nameof(fromViewModel));
            }

            // When no navigation view is registered for the view model, the method returns without
            // navigating and without signalling anything to the caller.
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                FlexiNavigationService.Instance.NavigateToActivity<SecondaryEntryActivity>(
                    fromView,
                    forwardNavigationDelegate: null);
            }
        }
    }
}

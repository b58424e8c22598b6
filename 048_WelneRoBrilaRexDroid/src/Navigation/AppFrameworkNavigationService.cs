/*
 * Takes the user from the maintenance screen to the app's first screen. It finds the view that
 * belongs to the maintenance view model and starts SecondaryEntryActivity from it through
 * FlexiMvvm's navigation service.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Maintenance.Views;
using WelneRo.Framework.Navigation;
using WelneRo.Framework;
using Android.Content;
using Debug = System.Diagnostics.Debug;
using WelneRo.BrilaRex.Droid.Views;

namespace WelneRo.BrilaRex.Droid.Navigation
{
    public sealed class AppFrameworkNavigationService : FrameworkNavigationServiceBase
    {
        public AppFrameworkNavigationService(IActivityProvider activityProvider)
            : base(activityProvider) { }

        public override void NavigateToInitialScreen(MaintenanceViewModel fromViewModel)
        {
            if (fromViewModel is null)
            {
                throw new ArgumentNullException(nameof(fromViewModel));
            }
            // When no view is registered for the view model, nothing happens and no error is
            // raised.
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel>? fromView))
            {
                FlexiNavigationService.Instance.NavigateToActivity<SecondaryEntryActivity>(
                    fromView);
            }
        }
    }
}

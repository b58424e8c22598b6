/*
 * Looks up the Android view behind a maintenance screen's view model through the base class's
 * navigation view provider, then opens the secondary entry activity from that view.
 */
using System;
using FlexiMvvm.Navigation;
using WelneRo.Framework;
using WelneRo.Framework.Maintenance.Views;
using WelneRo.Framework.Navigation;
using WelneRo.Mitenex.Droid.Views;

namespace WelneRo.Mitenex.Droid.Navigation
{
    public sealed class AppFrameworkNavigationService : FrameworkNavigationServiceBase
    {
        public AppFrameworkNavigationService(IActivityProvider activityProvider)
            : base(activityProvider)
        {
        }
        
        public override void NavigateToInitialScreen(MaintenanceViewModel fromViewModel)
        {
            if (fromViewModel == null) throw new ArgumentNullException(nameof(fromViewModel));

            // If no view is registered for the view model, nothing happens and no error is raised.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                FlexiNavigationService.Instance.NavigateToActivity<SecondaryEntryActivity>(view);
            }
        }
    }
}

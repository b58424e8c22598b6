/*
 * Routes account navigation on Android. Sign-up and log-in go through the app's
 * INavigationService. The account screen is shown inside SideBarActivity: if the caller already
 * lives there, the profile fragment is swapped in as root content; otherwise SideBarActivity is
 * started with the profile menu item selected.
 */
using WelneRo.Framework.Presentation.Views.Account;
using WelneRo.Framework.Presentation.Views.Account.Profile;
using WelneRo.Mitenex.Droid.Views.SideBar;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using System;
using FlexiMvvm;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using WelneRo.Framework;
using WelneRo.Framework.Presentation.Navigation;
using INavigationService = WelneRo.Mitenex.Presentation.Navigation.INavigationService;

namespace WelneRo.Mitenex.Droid.Views.Account
{
    /// <summary>
    /// Manual dependency injection, navigation service doesn't need to know about others view models.
    /// </summary>
    public class AccountNavigationService : AccountNavigationServiceBase
    {
        private readonly INavigationService _navigationService;

        public AccountNavigationService(INavigationService navigationService,  IActivityProvider activityProvider) : base(activityProvider)
        {
            _navigationService = navigationService;
        }

        public override void NavigateToAccount(ILifecycleViewModel fromViewModel)
        {
            // When no view is registered for the view model, nothing happens.
            if (NavigationViewProvider.TryGetView<ILifecycleViewModel>(fromViewModel, out var navigationView))
            {
                if (navigationView.GetActivity() is SideBarActivity)
                {
                   // The fragment is handed over as a factory, not as an instance.
                   Func<ProfileFragment> funcProfileFragment = () => ProfileFragment.NewInstance();
                   
                   (navigationView.GetActivity() as SideBarActivity).SetRootContent(funcProfileFragment, SideBarMenuItem.ProfileAndSettings);
                }
                else
                {
                    // Tells the newly started sidebar which menu item to show.
                    var sideBarParameters = new SideBarParameters(SideBarMenuItem.ProfileAndSettings);
                    
                    // The composite strategy combines the ClearTop and StartActivity forward
                    // strategies.
                    NavigateToActivity<SideBarActivity, SideBarParameters>(navigationView, sideBarParameters,
                        ActivityNavigationStrategy.Forward.Composite(
                            ActivityNavigationStrategy.Forward.ClearTop(),
                            ActivityNavigationStrategy.Forward.StartActivity()));
                }
            }
        }

        public override void NavigateToCreateAccount(ILifecycleViewModel fromViewModel)
        {
            // Delegates to the app navigation service, so this class does not reference the
            // sign-up view model.
            _navigationService.NavigateToSignUp(fromViewModel);
        }

        public override void NavigateToSignIn(ILifecycleViewModel fromViewModel)
        {
            _navigationService.NavigateToLogIn(fromViewModel);
        }
    }
}

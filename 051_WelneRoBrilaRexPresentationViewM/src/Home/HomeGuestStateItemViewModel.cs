/*
 * Builds the guest-state panel shown on the home screen. A child
 * AlternativeScreenStateComponentViewModel is filled with localized texts, and its primary button
 * is wired to account creation and its alternative button to sign-in. Each button logs its own
 * label through Analytics.Current before navigating. Navigation needs the host screen, which Init
 * stores weakly, so Init has to run before either button is pressed.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.BrilaRex.Application;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views;
using System;
using WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Home
{
    public class HomeGuestStateItemViewModel : ViewModel
    {
        /// <summary>
        /// Held weakly so this item does not keep the host screen alive; once the host has been
        /// collected, TryGetTarget fails and a button press only logs analytics.
        /// </summary>
        private WeakReference<ILifecycleViewModel> _lifecycleViewModel;

        private readonly INavigationService _navigationService;

        private AlternativeScreenStateComponentViewModel _guestStateViewModel;

        public HomeGuestStateItemViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;

            GuestStateViewModel = new AlternativeScreenStateComponentViewModel()
            {
                Title = Strings.GuestState_Title_Text,
                ActionTitle = Strings.GuestState_Rewards_Action_Button_Text,
                AlternativeActionTitle = Strings.GuestState_Alternative_Action_Button_Text,
                AlternativeDescription = Strings.GuestState_Alternative_Description_Text
            };

            // The actions are method groups on this instance, so pressing either button runs one
            // of the private handlers below.
            GuestStateViewModel.SetPrimaryAction(GuestStateJoinNowAction);
            GuestStateViewModel.SetAlternativeAction(GuestStateSignInAction);
        }

        public AlternativeScreenStateComponentViewModel GuestStateViewModel
        {
            get => _guestStateViewModel;
            private set
            {
                if (Equals(_guestStateViewModel, value))
                    return;

                _guestStateViewModel = value;

                RaisePropertyChanged();
            }
        }

        public void Init(ILifecycleViewModel lifecycleViewModel)
        {
            _lifecycleViewModel = new WeakReference<ILifecycleViewModel>(lifecycleViewModel);
        }

        private void GuestStateJoinNowAction()
        {
            Analytics.Current.HomeButtons(Strings.GuestState_Rewards_Action_Button_Text);
            if (_lifecycleViewModel.TryGetTarget(out var lifecycleViewModel))
            {
                // A fresh CreateAccountParameters with default values is passed on every press.
                _navigationService.NavigateToCreateAccount(lifecycleViewModel, new CreateAccountParameters());
            }
        }

        private void GuestStateSignInAction()
        {
            Analytics.Current.HomeButtons(Strings.GuestState_Alternative_Action_Button_Text);
            if (_lifecycleViewModel.TryGetTarget(out var lifecycleViewModel))
            {
                _navigationService.NavigateToSignIn(lifecycleViewModel);
            }
        }
    }
}

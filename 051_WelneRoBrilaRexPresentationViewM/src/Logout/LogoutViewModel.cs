/*
 * Confirms and performs sign-out for the logout dialog. LogoutAsync raises IsLogoutInProgress and
 * then runs the logout as an operation with loading notification. A successful logout opens the
 * welcome screen, and OnFinish clears the flag when the operation ends. The cancel command only
 * navigates back.
 */
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Logout
{
    /// <summary>
    /// Confirms sign-out: signing out ends the session on the platform too and opens the welcome
    /// screen; staying in closes the dialog.
    /// </summary>
    public class LogoutViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IOperationFactory _operationFactory;
        /// <summary>
        /// Changed only through the IsLogoutInProgress setter, so every change raises a
        /// notification.
        /// </summary>
        private bool _isLogoutInProgress;

        public LogoutViewModel(
            INavigationService navigationService,
            IAuthenticationService authenticationService,
            IOperationFactory operationFactory)
        {
            _navigationService = navigationService;
            _authenticationService = authenticationService;
            _operationFactory = operationFactory;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public bool IsLogoutInProgress
        {
            get => _isLogoutInProgress;
            private set
            {
                // Setting the same value raises no notification, so repeated writes do not disturb
                // bindings.
                if (_isLogoutInProgress == value)
                {
                    return;
                }

                _isLogoutInProgress = value;
                RaisePropertyChanged();
            }
        }

        public Command LogoutCommand => CommandProvider.GetForAsync(LogoutAsync);

        public Command CancelCommand => CommandProvider.Get(() => _navigationService.NavigateBack(this));

        private async Task LogoutAsync()
        {
            // The flag is set before the operation is created, so it is already true while the
            // loading notification is shown.
            IsLogoutInProgress = true;

            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _authenticationService.LogoutAsync(true))
                .OnSuccess(() => _navigationService.NavigateToWelcome(this))
                .OnFinish(() => IsLogoutInProgress = false)
                .ExecuteAsync();
        }
    }
}

/*
 * Backs a password-reset form. Email is bound two-way, and each change also re-raises IsValidate,
 * which checks the address with ValidationHelper.IsValidEmail. SubmitCommand resets the error,
 * then either shows a localized invalid-email message or sends the reset request under a loading
 * notification. On success it pushes an in-app notification that includes the email. BackCommand
 * leaves the screen through the navigation service.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.Framework.Operations;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ForgotPassword
{
    public class ForgotPasswordViewModel : LifecycleViewModel, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IUserService _userService;
        private readonly IOperationFactory _operationFactory;
        private readonly IInAppNotificationService _inAppNotificationService;
        private string _email;
        private string _emailError;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public ForgotPasswordViewModel(INavigationService navigationService
            , IUserService userService
            , IOperationFactory operationFactory
            , IInAppNotificationService inAppNotificationService)
        {
            _navigationService = navigationService;
            _userService = userService;
            _operationFactory = operationFactory;
            _inAppNotificationService = inAppNotificationService;
        }

        public Command SubmitCommand => CommandProvider.GetForAsync(ForgotPasswordAsync);

        public Command BackCommand => CommandProvider.Get(NavigateBack);

        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal))
                {
                    return;
                }

                _email = value;
                RaisePropertyChanged();
                // IsValidate is computed from Email, so it has no setter of its own and must be
                // notified here for bindings to refresh.
                RaisePropertyChanged(nameof(IsValidate));
            }
        }

        public string EmailError
        {
            get => _emailError;
            private set
            {
                if (string.Equals(_emailError, value, StringComparison.Ordinal))
                {
                    return;
                }

                _emailError = value;
                RaisePropertyChanged();
            }
        }

        public bool IsValidate => ValidationHelper.IsValidEmail(Email);

        private async Task ForgotPasswordAsync()
        {
            // Resetting first means a stale message disappears when the next attempt passes
            // validation.
            EmailError = string.Empty;

            // An invalid address stops before any request is made.
            if (!IsValidate)
            {
                EmailError = Strings.Forgot_Password_InvalidEmail_Text;
                return;
            }

            // The request runs inside the operation so the loading indicator shows while
            // ForgotPasswordAsync is pending. The success notification's task is started with
            // FireAndForget and not awaited, so the operation does not wait for it.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _userService.ForgotPasswordAsync(Email))
                .OnSuccess(_ =>
                    _inAppNotificationService.PushNotificationAsync(
                        string.Format(Strings.Forgot_Password_Request_Send_Notification_Format_Text, Email)).FireAndForget()
                        )
                .ExecuteAsync();
        }

        private void NavigateBack() => _navigationService.NavigateBack(this, true);
    }

}

/*
 * Drives the change-password screen, which asks the server to start a password reset for the
 * signed-in user rather than taking a new password. Initialization reads the user's email from the
 * current session, so it can appear on screen and in the confirmation notice. Submitting first
 * asks for confirmation. Declining leaves the screen, while accepting sends the reset request
 * under a loading notification and, on success, pushes a short in-app message containing that
 * email.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Account.ChangePassword
{
    using WelneRo.ZalnoRel.Common.Utils;
    using System.Threading.Tasks;
    using FlexiMvvm.Commands;
    using FlexiMvvm.Operations;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Views;
    using WelneRo.ZalnoRel.Application.Services.InAppNotification;
    using WelneRo.ZalnoRel.Application.Services.User;
    using WelneRo.ZalnoRel.Application.Session;
    using WelneRo.ZalnoRel.Common.Resources;
    using WelneRo.ZalnoRel.Infrastructure.Dialogs;
    using WelneRo.ZalnoRel.Presentation.Navigation;
    using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
    using static WelneRo.Framework.Operations.OperationBuilderExtensions;

    public class ChangePasswordViewModel : LifecycleViewModel, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IUserService _userService;
        private readonly IOperationFactory _operationFactory;
        private readonly IUserDialog _userDialog;
        private readonly IInAppNotificationService _inAppNotificationService;
        private readonly ISessionContainer _sessionContainer;

        private string _email;

        public ChangePasswordViewModel(
            INavigationService navigationService,
            IUserService userService,
            IOperationFactory operationFactory,
            IUserDialog userDialog,
            IInAppNotificationService inAppNotificationService,
            ISessionContainer sessionContainer)
        {
            _navigationService = navigationService;
            _userService = userService;
            _operationFactory = operationFactory;
            _userDialog = userDialog;
            _inAppNotificationService = inAppNotificationService;
            _sessionContainer = sessionContainer;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public string Email
        {
            get => _email;
            private set
            {
                if (string.Equals(_email, value, System.StringComparison.Ordinal)) return;

                _email = value;
                RaisePropertyChanged(nameof(Email));
            }
        }

        public Command SubmitCommand => CommandProvider.GetForAsync(ForgotPasswordAsync);

        public Command BackCommand => CommandProvider.Get(NavigateBack);

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // The email comes from the session container rather than a profile request, so no
            // loading indicator is shown while it is read.
            var sessionInfo = await _sessionContainer.GetSessionInfoAsync();

            Email = await sessionInfo.UserInfo.GetEmailAsync();
        }

        /// <summary>
        /// Only requests a reset through ResetPasswordAsync; no new password is collected or sent
        /// from this screen.
        /// </summary>
        private async Task ForgotPasswordAsync()
        {
            var confirmed = await _userDialog.ConfirmAsync(
                Strings.Change_Password_Dialog_Title,
                Strings.Change_Password_Dialog_Message,
                Strings.Change_Password_Dialog_Action_Yes,
                Strings.Change_Password_Dialog_Action_No);

            // Declining the dialog closes the screen rather than returning to it, and no request
            // is sent.
            if (!confirmed)
            {
                NavigateBack();
                return;
            }

            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancelToken => _userService.ResetPasswordAsync())
                .OnSuccess(_ =>
                {
                    // FireAndForget lets the success handler return without awaiting the
                    // notification. The message uses the Email loaded during initialization and
                    // stays up for two seconds. Nothing here navigates away after success.
                    _inAppNotificationService.PushNotificationAsync(
                            message: string.Format(Strings.Change_Password_Request_Send_Notification_Format_Text, Email),
                            durationInSeconds: 2)
                        .FireAndForget();
                })
                .ExecuteAsync();
        }

        private void NavigateBack() => _navigationService.NavigateBack(this);
    }
}

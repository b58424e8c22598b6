/*
 * Manages the messaging preferences screen. Initialization loads the profile, sets the email
 * switch from its stored preference, and picks the SMS description according to whether text
 * messages are currently enabled. Changing the email switch sends an update that carries only the
 * email flag. That flag comes either from the bound value of
 * EmailNotificationsEnabledChangedCommand or from the toggle command, which flips the current
 * value first. Analytics record the toggle before the request and the end of the flow after a
 * successful update.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Account.MessagingPreferences
{
    using System.Threading.Tasks;
    using FlexiMvvm.Commands;
    using FlexiMvvm.Operations;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Views;
    using WelneRo.ZalnoRel.Application.Services.User;
    using WelneRo.ZalnoRel.Common.Resources;
    using WelneRo.ZalnoRel.Infrastructure.Analytics;
    using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
    using WelneRo.ZalnoRel.Presentation.Navigation;
    using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
    using static WelneRo.Framework.Operations.OperationBuilderExtensions;

    public class MessagingPreferencesViewModel : LifecycleViewModel, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IUserService _userService;

        /// <summary>
        /// Holds the profile from the last successful load; it is read only inside the load
        /// handler.
        /// </summary>
        private UserProfile _originalUserInfo;
        private bool _isEmailNotificationsEnabled;
        private string _smsNotificationsDescription;

        public MessagingPreferencesViewModel(
            INavigationService navigationService,
            IUserService userService,
            IOperationFactory operationFactory)
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _userService = userService;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public bool IsEmailNotificationsEnabled
        {
            get => _isEmailNotificationsEnabled;
            set
            {
                if (_isEmailNotificationsEnabled == value) return;

                _isEmailNotificationsEnabled = value;
                RaisePropertyChanged(nameof(IsEmailNotificationsEnabled));
            }
        }

        public Command<bool> EmailNotificationsEnabledChangedCommand =>
            CommandProvider.GetForAsync<bool>(EmailNotificationsEnabledChanged);

        public Command BackCommand => CommandProvider.Get(NavigateBack);

        public Command IsEmailNotificationsToggleAsyncCommand => CommandProvider.GetForAsync(IsEmailNotificationsToggleAsync);

        public string SmsNotificationsDescription
        {
            get => _smsNotificationsDescription;
            set
            {
                if (string.Equals(_smsNotificationsDescription, value, System.StringComparison.Ordinal)) return;

                _smsNotificationsDescription = value;
                RaisePropertyChanged(nameof(SmsNotificationsDescription));
            }
        }

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancelToken => _userService.GetProfileAsync(cancelToken))
                .OnSuccess(obj =>
                {
                    _originalUserInfo = obj;

                    IsEmailNotificationsEnabled = _originalUserInfo.MessagePreferences.EmailNotificationEnabled;

                    // Text messaging enabled selects the disable text and disabled selects the
                    // enable text, so the description offers the opposite action; both templates
                    // receive the same fixed argument.
                    SmsNotificationsDescription = _originalUserInfo.MessagePreferences.TextMessageNotificationEnabled ?
                        string.Format(Strings.Messaging_Preferences_Sms_Notifications_Disable_Text, "12345") :
                        string.Format(Strings.Messaging_Preferences_Sms_Notifications_Enable_Text, "12345");
                })
                .ExecuteAsync();
        }

        private async Task EmailNotificationsEnabledChanged(bool isEmailNotificationsEnabled)
        {
            // Only the email flag is given a value; the compliance text and push preferences are
            // passed as null, and the profiles service decides what null means for them.
            var messagePreferences = new Platform.Client.Services.ProfilesService.Models.UpdateMessagePreferences(
                emailNotificationEnabled: isEmailNotificationsEnabled,
                sendComplianceTextMessage: null,
                pushNotificationEnabled: null);

            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancelToken => _userService.UpdateProfileMessagePreferencesAsync(messagePreferences, cancelToken))
                .OnSuccess(EmailNotificationsSuccess)
                .ExecuteAsync();
        }

        private void EmailNotificationsSuccess() => Analytics.Current.TrackMessagingPreferencesEnd();

        private void NavigateBack() => _navigationService.NavigateBack(this);

        private async Task IsEmailNotificationsToggleAsync()
        {
            // The new value is computed once and used for analytics, the bound property and the
            // request, so all three agree. For example, a switch that is currently on yields false
            // everywhere.
            var invertedIsEmailNotificationsEnabled = !IsEmailNotificationsEnabled;

            Analytics.Current.TrackEmailNotifications(invertedIsEmailNotificationsEnabled);

            // The property changes before the request is sent, so the switch shows the new state
            // while the update is still running.
            IsEmailNotificationsEnabled = invertedIsEmailNotificationsEnabled;

            // ConfigureAwait(false) affects no later code here because nothing follows the await.
            await EmailNotificationsEnabledChanged(invertedIsEmailNotificationsEnabled)
                .ConfigureAwait(false);
        }
    }
}

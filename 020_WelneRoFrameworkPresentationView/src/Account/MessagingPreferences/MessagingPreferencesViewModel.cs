/*
 * Drives the messaging preferences screen. It builds an e-mail row whose switch saves the change
 * and, when the feature config enables SMS notifications, an SMS row, then loads the stored
 * preferences into the rows. Loads and saves run through operations from the operation factory
 * with a loading notification, and their results arrive through OnSuccess handlers. A save sends
 * both flags at once, taking the SMS flag from the SMS row when it exists.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.User.Commands;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Account.MessagingPreferences
{
	public class MessagingPreferencesViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
	{
		readonly IOperationFactory _operationFactory;
		readonly ILoggerFactory _loggerFactory;
		readonly IGetNotificationPreferencesCommand _getNotificationPreferencesCommand;
		readonly IUpdateNotificationPreferencesCommand _updateNotificationPreferencesCommand;
		readonly INavigationService _navigationService;
		readonly IToggleFeatureConfig _toggleFeatureConfig;
		readonly IUserInteractionService _userInteractionService;

		public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

		public string Title { get; } = Strings.Profile_MessagingPreferences_Title;

		MessagingPreferencesItemViewModel? _emailNotificationsViewModel;
		SmsNotificationPreferencesItemViewModel? _smsNotificartionViewModel;

		public MessagingPreferencesViewModel(IOperationFactory operationFactory,
			ILoggerFactory loggerFactory,
			IGetNotificationPreferencesCommand getNotificationPreferencesCommand,
			IUpdateNotificationPreferencesCommand updateNotificationPreferencesCommand,
			INavigationService navigationService,
			IToggleFeatureConfig toggleFeatureConfig,
			IUserInteractionService userInteractionService)
		{
			_operationFactory = operationFactory;
			_loggerFactory = loggerFactory;
			_getNotificationPreferencesCommand = getNotificationPreferencesCommand;
			_updateNotificationPreferencesCommand = updateNotificationPreferencesCommand;
			_navigationService = navigationService;
			_toggleFeatureConfig = toggleFeatureConfig;
			_userInteractionService = userInteractionService;
		}

		public MessagingPreferencesItemViewModel? EmailNotificationsViewModel
		{
			get => _emailNotificationsViewModel;
			private set
			{
				if (Equals(_emailNotificationsViewModel, value))
				{
					return;
				}

				_emailNotificationsViewModel = value;
				RaisePropertyChanged();
			}
		}

		public SmsNotificationPreferencesItemViewModel? SmsNotificationViewModel
		{
			get => _smsNotificartionViewModel;
			private set
			{
				if (Equals(_smsNotificartionViewModel, value))
				{
					return;
				}

				_smsNotificartionViewModel = value;
				RaisePropertyChanged();
			}
		}

		public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

		/// <summary>
		/// Creates the e-mail item (its switch saves the change) and, when the brand turns SMS
		/// notifications on, the SMS item; then loads the current user's preferences into them.
		/// </summary>
		public override async Task InitializeAsync(bool recreated)
		{
			await base.InitializeAsync(recreated);

			EmailNotificationsViewModel = MessagingPreferencesItemViewModel.Create(
				Strings.Profile_MessagingPreferences_Email_Notifications,
				Strings.Profile_MessagingPreferences_Email_Notifications_Description,
				true,
				ChangeEmailNotificationAsync);

			if (_toggleFeatureConfig.EnableSmsNotifications)
			{
				SmsNotificationViewModel = SmsNotificationPreferencesItemViewModel.Create(Strings.Profile_MessagingPreferences_Sms_Notifications);
			}

			// Runs after the rows are created so ApplyNotificationPreferences has rows to update;
			// without the SMS feature only the e-mail row is filled.
			await _operationFactory.Create(this)
				.WithLoadingNotification()
				.WithExpressionAsync(token => _getNotificationPreferencesCommand.InvokeAsync(token))
				.OnSuccess(ApplyNotificationPreferences)
				.ExecuteAsync(CancellationToken.None);
		}

		/// <summary>
		/// Called with the requested switch state after the row has already set IsChecked. The
		/// request carries both flags, so the SMS flag is read from the SMS row at call time, or
		/// sent as false when that row does not exist. Example: turning e-mail on while the SMS row
		/// is checked sends true for both.
		/// </summary>
		Task ChangeEmailNotificationAsync(bool currentState)
		{
			return _operationFactory.Create(this)
				.WithLoadingNotification()
				.WithExpressionAsync(token => _updateNotificationPreferencesCommand.InvokeAsync(new UpdateNotificationPreferencesRequest(new Core.Services.User.Models.NotificationPreferences
				{
					EmailNotificationEnabled = currentState,
					TextMessageNotificationEnabled = SmsNotificationViewModel?.IsChecked ?? false,
				}), token))
				.OnSuccess(OnEmailNotificationChangeSuccess)
				.ExecuteAsync(CancellationToken.None);
		}

		void OnEmailNotificationChangeSuccess(Core.Services.User.Models.UserProfile userProfile)
		{
			// The message is chosen from the e-mail flag in the profile returned by the update,
			// not from the requested state. A null profile or null preferences shows nothing.
			if (userProfile?.NotificationPreferences is { } notificationPreferences)
			{
				var text = notificationPreferences.EmailNotificationEnabled ? Strings.Profile_UserNotification_EmailNotificationsEnabled : Strings.Profile_UserNotification_EmailNotificationsDisabled;
				_userInteractionService.ShowInAppMessageNotification(text, 5000, 200);
			}
		}

		void NavigateBack()
		{
			_navigationService.NavigateBack(this);
		}

		/// <summary>
		/// Assigns IsChecked directly rather than through PrimaryActionCommand, so loading the
		/// preferences does not trigger a save. A null result unchecks both rows.
		/// </summary>
		void ApplyNotificationPreferences(Core.Services.User.Models.NotificationPreferences? result)
		{
			if (EmailNotificationsViewModel != null)
			{
				EmailNotificationsViewModel.IsChecked = result?.EmailNotificationEnabled ?? false;
			}

			if (SmsNotificationViewModel != null)
			{
				// For the SMS row this assignment also switches its description through its
				// IsChecked override.
				SmsNotificationViewModel.IsChecked = result?.TextMessageNotificationEnabled ?? false;
			}
		}
	}
}

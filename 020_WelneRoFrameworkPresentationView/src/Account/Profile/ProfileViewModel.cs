using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;
using FluentValidation;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.LinkOutService;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.User.Commands;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.Account.MessagingPreferences;
using WelneRo.Framework.Presentation.Views.Payments;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Account.Profile
{
	public partial class ProfileViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
	{
		readonly IAccountNavigationService _accountNavigationService;
		readonly INavigationService _navigationService;
		readonly IPaymentsNavigationService _paymentsNavigationService;
		readonly IOperationFactory _operationFactory;
		readonly IUserService _userService;
		readonly IUserInteractionService _userInteractionService;

		readonly ILogger _logger;
		readonly IAuthenticationService _authenticationService;
		readonly ILinkOutService _linkOutService;
		readonly IResetPasswordCommand _resetPasswordCommand;
		readonly IComposeDeleteAccountEmailCommand _composeDeleteAccountEmailCommand;

		public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

		string? _title;

		ProfileInfoViewModel? _profileInfoViewModel;
		ProfileSettingsNavigationViewModel? _profileSettingsNavigationViewModel;
		AlternativeScreenStateComponentViewModel? _guestStateViewModel;

		bool _isGuest;

		public ProfileViewModel(IAccountNavigationService accountNavigationService,
			INavigationService navigationService,
			IPaymentsNavigationService paymentsNavigationService,
			IOperationFactory operationFactory,
			ILoggerFactory loggerFactory,
			IUserService userService,
			IUserInteractionService userInteractionService,
			ISchedulerProvider schedulerProvider,
			IValidator<ProfileInfoViewModel> validator,
			IAuthenticationService authenticationService,
			ILinkOutService linkOutService,
			IResetPasswordCommand resetPasswordCommand,
			IComposeDeleteAccountEmailCommand composeDeleteAccountEmailCommand)
		{
			_accountNavigationService = accountNavigationService;
			_navigationService = navigationService;
			_paymentsNavigationService = paymentsNavigationService;
			_operationFactory = operationFactory;
			_userService = userService;
			_userInteractionService = userInteractionService;
			_linkOutService = linkOutService;
			_authenticationService = authenticationService;

			_logger = loggerFactory.CreateLogger<ProfileViewModel>();
			_resetPasswordCommand = resetPasswordCommand;
			_composeDeleteAccountEmailCommand = composeDeleteAccountEmailCommand;

			// Created in the constructor, not in InitializeAsync, so it is non-null by the time
			// OnActivate and ChangePasswordSuccess dereference it with the null-forgiving
			// operator.
			ProfileInfoViewModel = new ProfileInfoViewModel(operationFactory, loggerFactory, userService, userInteractionService, validator, schedulerProvider);
			// The two callbacks are the only routes from the settings list to payment details and
			// messaging preferences; each also records an analytics event after navigating.
			ProfileSettingsNavigationViewModel = ProfileSettingsNavigationViewModel.Create(loggerFactory, PaymentDetailsNavigate, MessagingPreferencesNavigate);
		}

		public string? Title
		{
			get => _title;
			set
			{
				if (string.Equals(_title, value, StringComparison.Ordinal))
				{
					return;
				}

				_title = value;
				RaisePropertyChanged();
			}
		}

		public ProfileInfoViewModel? ProfileInfoViewModel
		{
			get => _profileInfoViewModel;
			private set
			{
				if (Equals(_profileInfoViewModel, value))
				{
					return;
				}

				_profileInfoViewModel = value;
				RaisePropertyChanged();
			}
		}

		public ProfileSettingsNavigationViewModel? ProfileSettingsNavigationViewModel
		{
			get => _profileSettingsNavigationViewModel;
			private set
			{
				if (Equals(_profileSettingsNavigationViewModel, value))
				{
					return;
				}

				_profileSettingsNavigationViewModel = value;
				RaisePropertyChanged();
			}
		}

		public AlternativeScreenStateComponentViewModel? GuestStateViewModel
		{
			get => _guestStateViewModel;
			private set
			{
				if (Equals(_guestStateViewModel, value))
				{
					return;
				}

				_guestStateViewModel = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// VersionTracking.CurrentVersion is read on every get, so the text follows the installed
		/// build without caching.
		/// </summary>
		public string AppVersionText => string.Format(Strings.Account_Settings_Version_Format_Text, VersionTracking.CurrentVersion);

		public string AppCopyrightText => string.Format(Strings.Account_Settings_Copyright_Format_Text, DateTime.Now.Year, Strings.BrandName);

		public Command ChangePasswordCommand => CommandProvider.GetForAsync(ChangePasswordAsync);

		public Command SignOutCommand => CommandProvider.GetForAsync(SignOut);

		public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

		public Command DeleteAccountCommand => CommandProvider.GetForAsync(DeleteAccount);

		public bool IsGuest
		{
			get => _isGuest;
			private set
			{
				if (_isGuest == value)
				{
					return;
				}

				_isGuest = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Guests never get profile details loaded; the guest prompt is built for every user and
		/// the view decides which to show through IsGuest.
		/// </summary>
		public override async Task InitializeAsync(bool recreated)
		{
			await base.InitializeAsync(recreated);

			Title = Strings.Profile_Title_Text;
			// IsGuest must be set before the guest check below, which skips loading the profile
			// for guests.
			IsGuest = await _userService.IsGuestAsync();
			GuestStateViewModel = new AlternativeScreenStateComponentViewModel
			{
				Title = Strings.GuestState_Title_Text,
				Description = string.Format(Strings.GuestState_Description_Text, Strings.BrandName),
				StateImage = ImageDescriptor.GuestEmptyStateInvertedImage,
				ActionTitle = Strings.GuestState_Action_Button_Text,
				AlternativeActionTitle = Strings.GuestState_Alternative_Action_Button_Text,
				AlternativeDescription = Strings.GuestState_Alternative_Description_Text
			};

			GuestStateViewModel.SetPrimaryAction(GuestStateJoinNowAction);
			GuestStateViewModel.SetAlternativeAction(GuestStateSignInAction);

			if (!IsGuest)
			{
				// Loading is skipped for guests because they have no account details to fetch.
				await ProfileInfoViewModel!.InitializeAsync();
			}
		}

		protected override void OnActivate()
		{
			base.OnActivate();
			// Runs on every activation, with no guest check, and ties the profile info to this
			// screen's lifecycle disposable so its work ends with the screen.
			ProfileInfoViewModel!.Initialize(LifecycleDisposable);
		}

		void GuestStateJoinNowAction()
		{
			_accountNavigationService.NavigateToCreateAccount(this);
		}

		void GuestStateSignInAction()
		{
			_accountNavigationService.NavigateToSignIn(this);
		}

		/// <summary>
		/// Sign-out proceeds only when the user confirms the flyout; cancelling leaves the session
		/// untouched.
		/// </summary>
		async Task SignOut()
		{
			var logout = await _userInteractionService.ShowConfirmationFlyoutAsync(Strings.Profile_SignOut_Confirmation_Title_Text,
				Strings.Profile_SignOut_Confirmation_Description_Text,
				Strings.Profile_SignOut_Confirmation_ConfirmButton_Text,
				Strings.Profile_SignOut_Confirmation_CancelButton_Text,
				null);
			if (logout)
			{
				await LogoutAsync();
			}
		}

		void NavigateBack()
		{
			_accountNavigationService.NavigateBack(this);
		}

		void PaymentDetailsNavigate()
		{
			_paymentsNavigationService.NavigateToPaymentDetails(this);
			Application.Analytics.Analytics.Current.TrackProfileSettings(Strings.Profile_PaymentDetails_Button_Text);
		}

		void MessagingPreferencesNavigate()
		{
			_accountNavigationService.NavigateToMessagingPreferences(this);
			Application.Analytics.Analytics.Current.TrackProfileSettings(Strings.Profile_MessagingPreferences_Button_Text);
		}

		/// <summary>
		/// Deletion is not performed here: confirming only composes a deletion request email, under
		/// a loading notification.
		/// </summary>
		async Task DeleteAccount()
		{
			var deleteAccount = await _userInteractionService.ShowConfirmationFlyoutAsync(Strings.Profile_DeleteAccount_Confirmation_Title_Text,
				Strings.Profile_DeleteAccount_Confirmation_Description_Text,
				Strings.Profile_DeleteAccount_Confirmation_ConfirmButton_Text,
				Strings.Profile_DeleteAccount_Confirmation_CancelButton_Text,
				null);

			if (deleteAccount)
			{
				await _operationFactory.Create(this)
					.WithLoadingNotification()
					.WithExpressionAsync(cancelToken => _composeDeleteAccountEmailCommand.InvokeAsync(cancelToken))
					.ExecuteAsync(CancellationToken.None);
			}
		}

		/// <summary>
		/// Navigation to the side bar happens only through OnSuccess, so a failed logout keeps the
		/// user on this screen.
		/// </summary>
		async Task LogoutAsync()
		{
			await _operationFactory.Create(this)
				.WithLoadingNotification()
				.WithExpressionAsync(cancellationToken => _authenticationService.LogoutAsync(true))
				.OnSuccess(OnLogoutSuccess)
				.ExecuteAsync(CancellationToken.None);
		}

		void OnLogoutSuccess()
		{
			_navigationService.NavigateToSideBar(this);
		}

		void ChangePasswordSuccess()
		{
			// Reads the email shown in the profile details; the null-forgiving operators assume
			// both view models exist when this runs.
			_userInteractionService.ShowInAppMessageNotification(string.Format(Strings.Profile_ChangePassword_Success, ProfileInfoViewModel!.EmailItemViewModel!.Text), 5000, 200);
		}

		void ChangePasswordError(OperationError<Exception> _)
		{
			_userInteractionService.ShowInAppErrorNotification(Strings.Profile_ChangePassword_Error, 5000, 200);
		}
	}
}

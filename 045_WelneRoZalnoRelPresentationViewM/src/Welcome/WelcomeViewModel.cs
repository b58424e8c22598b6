/*
 * Drives the welcome screen: two authorization buttons that lead to sign-up or sign-in, plus a
 * guest option. The button order depends on IsFirstLogin, which InitializeAsync sets to false, so
 * the first button is sign-in and the second is sign-up. The titles and the command handlers read
 * the same flag, so each button's label matches where it navigates. Continuing as a guest runs an
 * operation that shows a loading notification, logs in as a guest and, on success, opens the order
 * screen. Each navigation path records an analytics event first.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Welcome
{
    using FlexiMvvm.Commands;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Operations;
    using WelneRo.Framework.Views;
    using WelneRo.ZalnoRel.Application.Domain.Exceptions;
    using WelneRo.ZalnoRel.Application.Services.Authentication;
    using WelneRo.ZalnoRel.Common.Resources;
    using WelneRo.ZalnoRel.Infrastructure.Analytics;
    using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
    using WelneRo.ZalnoRel.Presentation.Navigation;
    using WelneRo.ZalnoRel.Presentation.ViewModels.AuthorizationType;
    using FlexiMvvm.Operations;
    using Microsoft.Extensions.Logging;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public class WelcomeViewModel : LifecycleViewModel, IViewModelWithLoadingStatus
    {
        #region Fields

        private readonly INavigationService _navigationService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;

        private string _firstAuthorizationOptionTitle;
        private string _secondAuthorizationOptionTitle;
        private bool _isFirstLogin;

        #endregion

        #region Properties

        public string HeaderText { get; } = Strings.Welcome_Header;

        public string SubheaderText { get; } = Strings.Welcome_Subheader;

        public string GuestButtonText { get; } = Strings.Welcome_Guest_Button;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public string FirstAuthorizationOptionTitle
        {
            get => _firstAuthorizationOptionTitle;
            private set
            {
                // The ordinal comparison skips the change notification when the title is
                // unchanged, so bindings refresh only on a real change.
                if (string.Equals(_firstAuthorizationOptionTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                _firstAuthorizationOptionTitle = value;
                RaisePropertyChanged(nameof(FirstAuthorizationOptionTitle));
            }
        }

        public string SecondAuthorizationOptionTitle
        {
            get => _secondAuthorizationOptionTitle;
            private set
            {
                if (string.Equals(_secondAuthorizationOptionTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                _secondAuthorizationOptionTitle = value;
                RaisePropertyChanged(nameof(SecondAuthorizationOptionTitle));
            }
        }

        public Command FirstAuthorizationOptionCommand => CommandProvider.Get(FirstAuthorizationOption);

        public Command SecondAuthorizationOptionCommand => CommandProvider.Get(SecondAuthorizationOption);

        public Command ContinueAsGuestCommand => CommandProvider.GetForAsync(ContinueAsGuestAsync);

        /// <summary>
        /// This property is private, yet it raises PropertyChanged for both option commands as well
        /// as for itself, because what each command does depends on this flag.
        /// </summary>
        private bool IsFirstLogin
        {
            get => _isFirstLogin;
            set
            {
                if (_isFirstLogin == value)
                {
                    return;
                }

                _isFirstLogin = value;

                RaisePropertyChanged(nameof(FirstAuthorizationOptionCommand));
                RaisePropertyChanged(nameof(SecondAuthorizationOptionCommand));
                RaisePropertyChanged(nameof(IsFirstLogin));
            }
        }

        #endregion

        #region Constructors

        public WelcomeViewModel(
            INavigationService navigationService,
            IAuthenticationService authenticationService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory)
        {
            _navigationService = navigationService;
            _authenticationService = authenticationService;
            _operationFactory = operationFactory;

            this._logger = loggerFactory.CreateLogger<WelcomeViewModel>();
        }

        #endregion

        #region Methods

        #region Overrides

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);
            // The field already starts false, so on a first initialization this assignment changes
            // nothing and raises no notifications.
            IsFirstLogin = false;
            // With IsFirstLogin false, the first title is the sign-in caption and the second is
            // the sign-up caption. A true value swaps them, matching the swap in the two option
            // handlers.
            FirstAuthorizationOptionTitle = IsFirstLogin ? Strings.Welcome_SignUp_Button : Strings.Welcome_SignIn_Button;
            SecondAuthorizationOptionTitle = IsFirstLogin ? Strings.Welcome_SignIn_Button : Strings.Welcome_SignUp_Button;
        }

        #endregion

        /// <summary>
        /// This handler mirrors SecondAuthorizationOption: for the same flag value it picks the
        /// opposite destination, so the two buttons never lead to the same screen.
        /// </summary>
        private void FirstAuthorizationOption()
        {
            if (IsFirstLogin)
            {
                NavigateToSignUp();
            }
            else
            {
                NavigateToSignIn();
            }
        }

        private void SecondAuthorizationOption()
        {
            if (IsFirstLogin)
            {
                NavigateToSignIn();
            }
            else
            {
                NavigateToSignUp();
            }
        }

        /// <summary>
        /// Sign-up goes through the authorization type screen in SignUp mode, while sign-in
        /// navigates directly. Both track their analytics event before navigating.
        /// </summary>
        private void NavigateToSignUp()
        {
            Analytics.Current.TrackSignUpOptionSignUp();
            var parameters = new AuthorizationTypeParameters(AuthorizationTypeDisplayMode.SignUp);
            _navigationService.NavigateToAuthorizationType(this, parameters);
        }

        private void NavigateToSignIn()
        {
            Analytics.Current.TrackSignUpOptionLogIn();
            _navigationService.NavigateToSignIn(this);
        }

        private async Task ContinueAsGuestAsync()
        {
            // The operation runs LoginAsGuestAsync with a loading notification whose delay is 700,
            // and calls HandleLoginAsGuest on success.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification(delay: 700)
                .WithExpressionAsync(LoginAsGuestAsync)
                .OnSuccess(HandleLoginAsGuest)
                .ExecuteAsync();
        }

        /// <summary>
        /// The analytics event is recorded before the cancellation check, so a cancelled attempt is
        /// still tracked while the guest login call is skipped.
        /// </summary>
        private async Task LoginAsGuestAsync(CancellationToken cancellationToken)
        {
            Analytics.Current.TrackSignIn(Strings.Welcome_Guest_Button);
            cancellationToken.ThrowIfCancellationRequested();
            await _authenticationService.LoginAsGuestAsync();
        }

        /// <summary>
        /// A successful guest login goes to the order screen rather than to the home screen.
        /// </summary>
        private void HandleLoginAsGuest()
        {
            _navigationService.NavigateToOrder();
        }

        #endregion
    }
}

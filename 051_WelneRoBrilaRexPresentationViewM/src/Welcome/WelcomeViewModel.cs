/*
 * Backs the Welcome screen with three routes: create account, sign in, or continue as guest. Each
 * route records an analytics event tagged with its button text. On Initialize, parameters that
 * carry CreateAccountParameters send the user straight on to account creation. The guest path runs
 * sign-in as an operation with a loading notification and opens Main only on success.
 */
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Authentication.SignInGuest;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Application;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using Microsoft.Extensions.Logging;
using WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Welcome
{
	public class WelcomeViewModel : LifecycleViewModel<WelcomeParameters>, IViewModelWithLoadingStatus
	{
		private readonly INavigationService _navigationService;
		private readonly ISignInGuestService _signInGuestService;
		private readonly IOperationFactory _operationFactory;
		private readonly ILogger _logger;

		public WelcomeViewModel(
			INavigationService navigationService,
			ISignInGuestService signInGuestService,
			IOperationFactory operationFactory,
			ILoggerFactory loggerFactory)
		{
			_navigationService = navigationService;
			_signInGuestService = signInGuestService;
			_operationFactory = operationFactory;
			_logger = loggerFactory.CreateLogger<WelcomeViewModel>();
		}

		public Command NavigateToSignUpCommand => CommandProvider.Get(NavigateToSignUp);

		public Command NavigateToSignInCommand => CommandProvider.Get(NavigateToSignIn);

		public Command NavigateToMainCommand => CommandProvider.GetForAsync(SignInGuestAsync);

		public string Header => Strings.Welcome_Header_Text;

		public string Description => Strings.Welcome_Description_Text;

		public string CreateAccountButton => Strings.Welcome_CreateAccount_Button_Text;

		public string SignInButton => Strings.Welcome_SignInHere_Button_Text;

		public string SkipButton => Strings.Welcome_Skip_Button_Text;

		public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

		public override void Initialize(WelcomeParameters parameters, bool recreated)
		{
			base.Initialize(parameters, recreated);

			// The bool result is ignored, and Initialize itself does nothing further after this
			// call.
			HandleNavigation(parameters);
		}

		private bool HandleNavigation(WelcomeParameters parameters)
		{
			// The null-conditional lets a null parameters object fall through to false without
			// throwing.
			var createAccountParameters = parameters?.CreateAccountParameters;

			if (createAccountParameters is not null)
			{
				_navigationService.NavigateToCreateAccount(this, createAccountParameters);

				return true;
			}

			return false;
		}

		private void NavigateToSignUp()
		{
			WelneRo.Framework.Application.Analytics.Analytics.Current.TrackCreateAccount(Strings.Welcome_CreateAccount_Button_Text);
			// A fresh, empty parameters object is passed, unlike the forwarded one used in
			// HandleNavigation.
			var parameters = new CreateAccountParameters();
			_navigationService.NavigateToCreateAccount(this, parameters);
		}

		private void NavigateToSignIn()
		{
			WelneRo.Framework.Application.Analytics.Analytics.Current.TrackCreateAccount(Strings.Welcome_SignInHere_Button_Text);
			_navigationService.NavigateToSignIn(this);
		}

		private async Task SignInGuestAsync()
		{
			WelneRo.Framework.Application.Analytics.Analytics.Current.TrackCreateAccount(Strings.Welcome_Skip_Button_Text);

			// NavigateToMain is registered as the success step, so Main opens only after guest
			// sign-in completes successfully.
			await _operationFactory
				.Create(this)
				.WithLoadingNotification(0, 700, false)
				.WithExpressionAsync(c => _signInGuestService.SignInGuestAsync())
				.OnSuccess(NavigateToMain)
				.ExecuteAsync();
		}

		private void NavigateToMain() => _navigationService.NavigateToMain(this, null);
	}
}

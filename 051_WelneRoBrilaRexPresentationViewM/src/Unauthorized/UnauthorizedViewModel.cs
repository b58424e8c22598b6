/*
 * Backs the screen shown when the user is unauthorized. On initialization it fills its localized
 * texts and starts a logout. Its single command leads to the Welcome screen. The text setters
 * raise change notifications only on an ordinal change.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Unauthorized
{
	public class UnauthorizedViewModel : LifecycleViewModelBase
	{
		private readonly INavigationService _navigationService;
		private readonly IAuthenticationService _authenticationService;
		private string? _title;
		private string? _description;
		private string? _actionTitle;

		public UnauthorizedViewModel(
			INavigationService navigationService,
			IAuthenticationService authenticationService)
		{
			// NotNull is applied to both dependencies before they are stored.
			_navigationService = navigationService.NotNull();
			_authenticationService = authenticationService.NotNull();
		}

		public string? Title
		{
			get => _title;
			private set
			{
				if (string.Equals(_title, value, StringComparison.Ordinal))
				{
					return;
				}

				_title = value;

				RaisePropertyChanged();
			}
		}
		public string? Description
		{
			get => _description;
			private set
			{
				if (string.Equals(_description, value, StringComparison.Ordinal))
				{
					return;
				}

				_description = value;

				RaisePropertyChanged();
			}
		}
		public string? ActionTitle
		{
			get => _actionTitle;
			private set
			{
				if (string.Equals(_actionTitle, value, StringComparison.Ordinal))
				{
					return;
				}

				_actionTitle = value;

				RaisePropertyChanged();
			}
		}

		public Command ActionCommand => CommandProvider.Get(InvokeAction);

		public override async Task InitializeAsync(bool recreated)
		{
			// The base initialization is awaited before the texts are set.
			await base.InitializeAsync(recreated);

			Title = Strings.Unauthorized_Title_Text;
			Description = Strings.Unauthorized_Description_Text;
			ActionTitle = Strings.Unauthorized_Action_Button_Text;

			// The logout is started but not awaited, so initialization completes without waiting
			// for it to finish.
			_authenticationService.LogoutAsync(false).FireAndForget();
		}

		private void InvokeAction()
		{
			_navigationService.NavigateToWelcome(this);
		}
	}
}

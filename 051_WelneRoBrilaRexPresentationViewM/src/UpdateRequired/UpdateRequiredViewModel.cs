/*
 * Backs the forced-update screen. InitializeAsync fills the localized title, description and
 * button text after base initialization. The async action command runs an operation that opens the
 * app's store page. Each text setter is private and raises a change notification only when the
 * value changes ordinally.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;
using WelneRo.Framework.Core.Services.AppStore;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.UpdateRequired
{
	public class UpdateRequiredViewModel : LifecycleViewModelBase
	{
		private readonly IOperationFactory _operationFactory;
		private readonly IAppStoreService _appStoreService;
		private string? _title;
		private string? _description;
		private string? _actionTitle;

		public UpdateRequiredViewModel(
			IOperationFactory operationFactory,
			IAppStoreService appStoreService)
		{
			_operationFactory = operationFactory;
			_appStoreService = appStoreService;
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

		/// <summary>
		/// An async command, so the command completes only when InvokeAction's operation does.
		/// </summary>
		public Command ActionCommand => CommandProvider.GetForAsync(InvokeAction);

		public override async Task InitializeAsync(bool recreated)
		{
			await base.InitializeAsync(recreated);

			Title = Strings.UpdateRequired_Title_Text;
			Description = Strings.UpdateRequired_Description_Text;
			ActionTitle = Strings.UpdateRequired_Action_Button_Text;
		}

		private async Task InvokeAction()
		{
			// The store call runs inside an operation created for this view model rather than
			// being called directly, and its execution is awaited.
			await _operationFactory
				.Create(this)
				.WithExpressionAsync(c => _appStoreService.OpenAppPageInStoreAsync())
				.ExecuteAsync();
		}
	}
}

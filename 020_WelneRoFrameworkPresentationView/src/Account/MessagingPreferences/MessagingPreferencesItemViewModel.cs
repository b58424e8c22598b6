/*
 * Represents one switch row on the messaging preferences screen, with a title, a description that
 * raises change notifications, an indicator flag and a checked state. Its command compares the
 * requested state with the current one. When they differ, it sets IsChecked and then awaits the
 * action given at creation.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;

namespace WelneRo.Framework.Presentation.Views.Account.MessagingPreferences
{
	public class MessagingPreferencesItemViewModel : ViewModel
	{
		/// <summary>
		/// Wraps the action in a WeakFunc, whose target is fetched with TryGetTarget before each
		/// call. It is null when no action was given.
		/// </summary>
		readonly WeakFunc<bool, Task>? _primaryAction;

		string? _description;

		bool _isChecked;

		protected MessagingPreferencesItemViewModel(string? title, string? description, bool withIndicator, Func<bool, Task>? primaryAction)
		{
			Title = title;
			Description = description;
			WithIndicator = withIndicator;

			if (primaryAction != null)
			{
				_primaryAction = new WeakFunc<bool, Task>(primaryAction);
			}
		}

		public string? Title { get; }

		public string? Description
		{
			get => _description;
			protected set
			{
				if (string.Equals(_description, value, StringComparison.Ordinal))
				{
					return;
				}

				_description = value;
				RaisePropertyChanged();
			}
		}

		public bool WithIndicator { get; }

		public virtual bool IsChecked
		{
			get => _isChecked;
			set
			{
				if (_isChecked == value)
				{
					return;
				}

				_isChecked = value;
				RaisePropertyChanged();
			}
		}

		public Command<bool> PrimaryActionCommand => CommandProvider.GetForAsync<bool>(PrimaryActionAsync);

		public static MessagingPreferencesItemViewModel Create(string title, string description, bool withIndicator, Func<bool, Task> primaryAction)
		{
			return new MessagingPreferencesItemViewModel(title, description, withIndicator, primaryAction);
		}

		async Task PrimaryActionAsync(bool arg)
		{
			// Example: for an unchecked row, a command call with true sets IsChecked to true and
			// then invokes the action with true. A call with the current state, with no action, or
			// where the target cannot be obtained changes nothing.
			if (arg != IsChecked)
			{
				if (_primaryAction is { } primaryAction && primaryAction.TryGetTarget(out var target))
				{
					IsChecked = arg;
					await primaryAction.Invoke(target, arg);
				}
			}
		}
	}
}

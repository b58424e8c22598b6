/*
 * Specializes the messaging preferences row for SMS, so its description switches between
 * subscribed and unsubscribed text as IsChecked changes. Create builds it with no indicator and no
 * action, starting unchecked with the unsubscribed description.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Account.MessagingPreferences
{
	public class SmsNotificationPreferencesItemViewModel : MessagingPreferencesItemViewModel
	{
		protected SmsNotificationPreferencesItemViewModel(string title, string description, bool withIndicator, Func<bool, Task> primaryAction) :
			base(title, description, withIndicator, primaryAction)
		{
		}

		/// <summary>
		/// Overrides both accessors, so assigning through the base type also keeps the
		/// description in step with the state.
		/// </summary>
		public override bool IsChecked
		{
			get => base.IsChecked;
			set
			{
				// The base setter runs first so SyncDescriptionWithState reads the new state. The
				// sync runs again even when the value did not change.
				base.IsChecked = value;
				SyncDescriptionWithState();
			}
		}

		void SyncDescriptionWithState()
		{
			if (IsChecked)
			{
				Description = Strings.Profile_MessagingPreferences_Sms_Description_Subscribed;
			}
			else
			{
				Description = Strings.Profile_MessagingPreferences_Sms_Description_Unsubscribed;
			}
		}

		public static SmsNotificationPreferencesItemViewModel Create(string title)
		{
			return new SmsNotificationPreferencesItemViewModel(title, Strings.Profile_MessagingPreferences_Sms_Description_Unsubscribed, false, null);
		}
	}
}

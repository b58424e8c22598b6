/*
 * Shows a messaging preferences screen with an email row, an SMS row and a loading indicator, each
 * driven by its own child view model. OnCreate applies an optional theme, inflates the layout,
 * sets the toolbar and title, and wraps the two row containers and the indicator in view holders.
 * Bind then connects each holder to the matching view model property, so it relies on the holders
 * OnCreate created. The toolbar's up arrow is routed to the view model's back command.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Commands;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using FlexiMvvm;

namespace WelneRo.Framework.Presentation.Views.Account.MessagingPreferences
{
	[Theme(Desired = "Account")]
	[Activity]
	public class MessagingPreferencesActivity : BindableAppCompatActivityBase<MessagingPreferencesViewModel>
	{
		private TextView _titleTextView;

		/// <summary>
		/// Looked up on first read and cached in _titleTextView, so later reads skip FindViewById;
		/// it only works once the content view is set.
		/// </summary>
		private TextView TitleTextView =>
			_titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.messaging_preferences_title_textview).NotNull(nameof(TitleTextView)));

		private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }
		private MessagingPreferencesItemViewHolder EmailNotificationsItemViewHolder { get; set; }
		private MessagingPreferencesItemViewHolder SmsNotificationsItemViewHolder { get; set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The theme is applied before SetContentView so the inflated views take its
			// attributes; when no theme is found the activity keeps its default one.
			if (ThemeManager.TryGetTheme(this, out var theme))
			{
				SetTheme(theme);
			}
			SetContentView(Resource.Layout.activity_messaging_preferences);

			this.AdjustToolbar(Resource.Id.messaging_preferences_toolbar, true);
			TitleTextView.Text = WelneRo.Framework.Resources.Strings.Profile_MessagingPreferences_Title;

			// Both rows use the same holder type; each container holds its own switch, title and
			// description views, which the holder finds inside it.
			var messagingPrefEmailContainer = FindViewById<ViewGroup>(Resource.Id.messaging_preferences_email);
			EmailNotificationsItemViewHolder = new MessagingPreferencesItemViewHolder(messagingPrefEmailContainer);
			var messagingPrefSmsContainer = FindViewById<ViewGroup>(Resource.Id.messaging_preferences_sms);
			SmsNotificationsItemViewHolder = new MessagingPreferencesItemViewHolder(messagingPrefSmsContainer);

			var activityIndicatorImageView = FindViewById<ActivityIndicatorView>(Resource.Id.messaging_preferences_activity_indicator_view);
			ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorImageView);
		}

		public override void Bind(BindingSet<MessagingPreferencesViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			bindingSet.Bind(ActivityIndicatorViewHolder)
				.For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
			bindingSet.Bind(EmailNotificationsItemViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.EmailNotificationsViewModel);
			bindingSet.Bind(SmsNotificationsItemViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.SmsNotificationViewModel);
		}

		/// <summary>
		/// Runs the back command when one is set and returns true either way, so the up action
		/// counts as handled even without a command.
		/// </summary>
		public override bool OnSupportNavigateUp()
		{
			ViewModel.NavigateBackCommand?.Execute();
			return true;
		}
	}
}

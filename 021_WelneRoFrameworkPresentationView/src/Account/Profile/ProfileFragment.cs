using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Account.Profile
{
	[Theme(Desired = "Account")]
	public class ProfileFragment : BindableFragmentBase<ProfileViewModel>
	{
		/// <summary>
		/// Kept as fields so Bind can attach click commands to the buttons found in OnCreateView.
		/// </summary>
		private Button _changePasswordButton;
		private Button _signOutButton;
		private Button _deleteAccountButton;

		private TextView _titleTextView;

		/// <summary>
		/// Looked up through the fragment's View, so it is valid only after OnCreateView has
		/// returned; the result is cached in _titleTextView.
		/// </summary>
		private TextView TitleTextView =>
			_titleTextView ?? (_titleTextView = View.FindViewById<TextView>(Resource.Id.profile_title_textview).NotNull(nameof(TitleTextView)));

		public ProfileInfoViewHolder ProfileInfoViewHolder { get; private set; }
		public ProfileSettingsNavigationViewHolder ProfileSettingsNavigationViewHolder { get; private set; }

		public NestedScrollView ProfileContentContainer { get; private set; }

		private View ProfileGuestStateView { get; set; }
		public AlternativeScreenStateComponent GuestAlternativeScreenStateComponent { get; private set; }
		public AlternativeScreenStateComponentViewHolder GuestAlternativeScreenStateComponentViewHolder { get; private set; }

		private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

		public static ProfileFragment NewInstance()
		{
			return new ProfileFragment();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// attachToRoot is false because the fragment's view is added to the container by the
			// fragment manager, not by the inflater.
			View view = null;
			if (ThemeManager.TryGetTheme(this, out var theme))
			{
				view = inflater.Inflate(Resource.Layout.fragment_profile, container, false, theme);
			}
			else
			{
				view = inflater.Inflate(Resource.Layout.fragment_profile, container, false);
			}

			var profileInfoContainer = view?.FindViewById<ViewGroup>(Resource.Id.profile_profile_info_container);
			// Unlike the other holders, this one also receives the hosting Activity along with its
			// container.
			ProfileInfoViewHolder = new ProfileInfoViewHolder(Activity, profileInfoContainer);

			var settingsNavigationContainer =
				view?.FindViewById<ViewGroup>(Resource.Id.profile_profile_settings_navigation_container);
			ProfileSettingsNavigationViewHolder = new ProfileSettingsNavigationViewHolder(settingsNavigationContainer);

			_changePasswordButton = view?.FindViewById<Button>(Resource.Id.profile_change_password_button);
			_signOutButton = view?.FindViewById<Button>(Resource.Id.profile_sign_out_button);
			_deleteAccountButton = view?.FindViewById<Button>(Resource.Id.profile_delete_account_button);
			// These texts are assigned once rather than bound, so later changes to the view model
			// values do not reach the screen; the same values fill both the regular and the guest
			// footers.
			view.FindViewById<TextView>(Resource.Id.profile_copyright_textview).Text = ViewModel.AppCopyrightText;
			view.FindViewById<TextView>(Resource.Id.profile_version_textview).Text = ViewModel.AppVersionText;

			view.FindViewById<TextView>(Resource.Id.profile_guest_copyright_textview).Text = ViewModel.AppCopyrightText;
			view.FindViewById<TextView>(Resource.Id.profile_guest_version_textview).Text = ViewModel.AppVersionText;

			ProfileContentContainer = view.FindViewById<NestedScrollView>(Resource.Id.profile_content_scrollview);

			// The guest container's visibility follows IsGuest, while the screen-state component
			// inside it gets its content from GuestStateViewModel.
			ProfileGuestStateView = view.FindViewById<View>(Resource.Id.profile_empty_state_scroll_container);
			GuestAlternativeScreenStateComponent =
				view?.FindViewById<AlternativeScreenStateComponent>(Resource
					.Id.profile_alternative_screen_state_component);
			GuestAlternativeScreenStateComponentViewHolder =
				new AlternativeScreenStateComponentViewHolder(GuestAlternativeScreenStateComponent);

			var activityIndicatorImageView = view.FindViewById<ActivityIndicatorView>(Resource.Id.profile_indicator_view);
			ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorImageView);
			return view;
		}

		public override void OnStart()
		{
			base.OnStart();
			// Runs on every start and needs the hosting Activity; setting HasOptionsMenu makes the
			// system call OnCreateOptionsMenu.
			Activity.AdjustToolbar(Resource.Id.profile_toolbar, true);
			HasOptionsMenu = true;
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate(Resource.Menu.account_options, menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Home is the toolbar's up arrow; it runs the back command and reports the item as
			// handled even without a command, while other items go to the base handling.
			if (item.ItemId == Android.Resource.Id.Home)
			{
				ViewModel.NavigateBackCommand?.Execute();
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		public override void Bind(BindingSet<ProfileViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);

			bindingSet.Bind(ActivityIndicatorViewHolder)
				.For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);

			bindingSet.Bind(ProfileInfoViewHolder)
				.For(v => v.SetViewModelBinding()).To(vm => vm.ProfileInfoViewModel);

			bindingSet.Bind(ProfileSettingsNavigationViewHolder)
				.For(v => v.SetViewModelBinding()).To(vm => vm.ProfileSettingsNavigationViewModel);

			bindingSet.Bind(_changePasswordButton).For(v => v.ClickBinding()).To(vm => vm.ChangePasswordCommand);
			bindingSet.Bind(_signOutButton).For(v => v.ClickBinding()).To(vm => vm.SignOutCommand);
			bindingSet.Bind(_deleteAccountButton).For(v => v.ClickBinding()).To(vm => vm.DeleteAccountCommand);
			
			bindingSet.Bind(GuestAlternativeScreenStateComponentViewHolder)
				.For(v => v.SetViewModelBinding()).To(vm => vm.GuestStateViewModel);
			// Both areas follow IsGuest: the guest area through VisibleGoneValueConverter, the
			// content scroll view through the inverted converter, so they take opposite
			// visibility.
			bindingSet.Bind(ProfileGuestStateView)
				.For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<VisibleGoneValueConverter>();

			bindingSet.Bind(ProfileContentContainer)
				.For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<InvertedVisibleGoneValueConverter>();
		}
	}
}

using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.BrilaRex.Droid.Views.Profile.ProfileInfo;
using WelneRo.BrilaRex.Droid.Views.Profile.ProfileSettingsNavigation;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Droid.Views.Shared.CustomTextField;
using WelneRo.BrilaRex.Presentation.ViewModels.Profile;

namespace WelneRo.BrilaRex.Droid.Views.Profile
{
    public class ProfileFragment : BindableFragmentBase<ProfileViewModel>
    {
        /// <summary>
        /// Found in OnCreateView; Bind uses its title text view, so it must be set before binding.
        /// </summary>
        private CustomAppBarLayout _customAppBarLayout;

        private CustomTextInputEditText _birthdateEditText;
        private Button _changePasswordButton;
        private Button _signOutButton;
        private Button _deleteAccountButton;
        private WelneRo.Framework.Views.DatePicker.FrameworkDatePickerFragment _datePickerFragment;

        /// <summary>
        /// Holders are created in OnCreateView and bound to child view models in Bind.
        /// </summary>
        public ProfileInfoViewHolder ProfileInfoViewHolder { get; private set; }

        public ProfileSettingsNavigationViewHolder ProfileSettingsNavigationViewHolder { get; private set; }

        public NestedScrollView ProfileContentContainer { get; private set; }

        private View ProfileGuestStateView { get; set; }
        public AlternativeScreenStateComponent GuestAlternativeScreenStateComponent { get; private set; }
        public AlternativeScreenStateComponentViewHolder GuestAlternativeScreenStateComponentViewHolder { get; private set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // When ThemeManager.TryGetTheme finds no theme for this fragment, the plain
            // three-argument inflate is used.
            View fragmentView = null;

            if (ThemeManager.TryGetTheme(this, out var theme))
            {
                // attachToRoot is false because the fragment's view is added to the container by
                // the fragment system; the container only supplies layout parameters.
                fragmentView = inflater.Inflate(Resource.Layout.fragment_profile, container, false, theme);
            }
            else
            {
                fragmentView = inflater.Inflate(Resource.Layout.fragment_profile, container, false);
            }

            _birthdateEditText = fragmentView.FindViewById<CustomTextInputEditText>(Resource.Id.birthdateEditText);

            _customAppBarLayout = fragmentView.FindViewById<CustomAppBarLayout>(Resource.Id.customAppBarLayout);
            ((AndroidX.AppCompat.App.AppCompatActivity)Activity).AdjustToolbar(_customAppBarLayout.Toolbar);

            var profileInfoViewGroup = fragmentView.FindViewById<ViewGroup>(Resource.Id.profileInfoViewGroup);
            // Unlike the settings holder, the info holder also receives the activity along with
            // its view group.
            ProfileInfoViewHolder = new ProfileInfoViewHolder(Activity, profileInfoViewGroup);

            var profileSettingsNavigationViewGroup = fragmentView.FindViewById<ViewGroup>(Resource.Id.profileSettingsNavigationViewGroup);
            ProfileSettingsNavigationViewHolder = new ProfileSettingsNavigationViewHolder(profileSettingsNavigationViewGroup);

            _changePasswordButton = fragmentView.FindViewById<Button>(Resource.Id.changePasswordButton);
            _signOutButton = fragmentView.FindViewById<Button>(Resource.Id.signOutButton);
            _deleteAccountButton = fragmentView.FindViewById<Button>(Resource.Id.deleteAccountButton);

            var copyRightTextView = fragmentView.FindViewById<TextView>(Resource.Id.copyRightTextView);
            copyRightTextView.Text = ViewModel.AppCopyrightText;

            var appVersionTextView = fragmentView.FindViewById<TextView>(Resource.Id.appVersionTextView);
            appVersionTextView.Text = ViewModel.AppVersionText;

            var guestCopyRightTextView = fragmentView.FindViewById<TextView>(Resource.Id.guestCopyRightTextView);
            guestCopyRightTextView.Text = ViewModel.AppCopyrightText;

            var guestVersionTextView = fragmentView.FindViewById<TextView>(Resource.Id.guestVersionTextView);
            guestVersionTextView.Text = ViewModel.AppVersionText;

            ProfileContentContainer = fragmentView.FindViewById<NestedScrollView>(Resource.Id.profileContentContainer);

            ProfileGuestStateView = fragmentView.FindViewById<View>(Resource.Id.profileGuestStateView);
            GuestAlternativeScreenStateComponent = fragmentView.FindViewById<AlternativeScreenStateComponent>(Resource.Id.guestAlternativeScreenStateComponent);
            // The guest component's holder is bound to GuestStateViewModel in Bind.
            GuestAlternativeScreenStateComponentViewHolder = new AlternativeScreenStateComponentViewHolder(GuestAlternativeScreenStateComponent);

            return fragmentView;
        }

        /// <summary>
        /// Child view models go to holders through SetViewModelBinding; the three buttons bind
        /// their clicks to commands.
        /// </summary>
        public override void Bind(BindingSet<ProfileViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ProfileInfoViewHolder)
                      .For(v => v.SetViewModelBinding())
                      .To(vm => vm.ProfileInfoViewModel);

            bindingSet.Bind(ProfileSettingsNavigationViewHolder)
              .For(v => v.SetViewModelBinding())
              .To(vm => vm.ProfileSettingsNavigationViewModel);

            bindingSet.Bind(_customAppBarLayout.ToolbarTitleTextView)
                .For(s => s.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(_changePasswordButton)
              .For(v => v.ClickBinding())
              .To(vm => vm.ChangePasswordCommand);

            bindingSet.Bind(_signOutButton)
             .For(v => v.ClickBinding())
             .To(vm => vm.SignOutCommand);

            bindingSet.Bind(_deleteAccountButton)
              .For(v => v.ClickBinding())
              .To(vm => vm.DeleteAccountCommand);

            bindingSet.Bind(GuestAlternativeScreenStateComponentViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.GuestStateViewModel);

            // With IsGuest true the guest view is visible and the content container is gone. With
            // false, the inverted converter below shows the content and hides the guest view, so
            // the two areas never show together.
            bindingSet.Bind(ProfileGuestStateView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion<VisibleGoneValueConverter>();


            bindingSet.Bind(ProfileContentContainer)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion<InvertedVisibleGoneValueConverter>();
        }


        /// <summary>
        /// When the fragment pauses, any held date picker is dismissed; the null-conditional call
        /// does nothing if the field is null.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();

            _datePickerFragment?.Dismiss();
        }

        /// <summary>
        /// Android.Resource.Id.Home is the toolbar's up item. Handling it here returns true so no
        /// further handler runs, and every other item falls through to the base implementation.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                ViewModel.NavigateBackCommand?.Execute();

                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}

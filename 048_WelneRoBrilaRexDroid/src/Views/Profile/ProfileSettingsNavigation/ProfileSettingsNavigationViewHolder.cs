/*
 * Binds the profile settings navigation block to its view model. The constructor finds two
 * SettingsNavigationButton views by resource id. Bind then routes each button's click to a view
 * model command: one for payment details and one for messaging preferences.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Profile;
using ProfileSettingsNavigationViewModel = WelneRo.Framework.Presentation.Views.Account.Profile.ProfileSettingsNavigationViewModel;
using WelneRo.BrilaRex.Droid.Views.Shared.Controls;

namespace WelneRo.BrilaRex.Droid.Views.Profile.ProfileSettingsNavigation
{
    public class ProfileSettingsNavigationViewHolder : ViewHolderBase<View, ProfileSettingsNavigationViewModel>
    {
        /// <summary>
        /// Both fields are set only in the constructor and stay null if the layout has no matching
        /// id.
        /// </summary>
        private SettingsNavigationButton _paymentDetailsNavigationButton;
        private SettingsNavigationButton _messagingPreferencesNavigationButton;

        public ProfileSettingsNavigationViewHolder(View view) : base(view)
        {
            _paymentDetailsNavigationButton = view.FindViewById<SettingsNavigationButton>(Resource.Id.includeSettingsNavigation_snbProfilePayments);
            _messagingPreferencesNavigationButton = view.FindViewById<SettingsNavigationButton>(Resource.Id.includeSettingsNavigation_snbProile_MessagingPreferences);
        }

        /// <summary>
        /// The base bindings run first. Each button is then bound to its own command, so the two
        /// navigation targets stay independent.
        /// </summary>
        public override void Bind(BindingSet<ProfileSettingsNavigationViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_paymentDetailsNavigationButton).For(b => b.ClickBinding(false))
                .To(vm => vm.NavigateToPaymentDetailsCommand);
            bindingSet.Bind(_messagingPreferencesNavigationButton).For(b => b.ClickBinding(false))
                .To(vm => vm.NavigateToMessagingPreferencesCommand);
        }
    }
}

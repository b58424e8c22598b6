/*
 * Shows two settings navigation buttons, payment details and messaging preferences, for a
 * ProfileSettingsNavigationViewModel. The constructor finds both buttons in the given view, and
 * Bind sends each click to its own navigation command.
 */
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Account.Profile
{
    public class ProfileSettingsNavigationViewHolder : ViewHolderBase<Android.Views.View, ProfileSettingsNavigationViewModel>
    {
        private SettingsNavigationButton _paymentDetailsNavigationButton;
        private SettingsNavigationButton _messagingPreferencesNavigationButton;

        public ProfileSettingsNavigationViewHolder(Android.Views.View view) : base(view) 
        {
            _paymentDetailsNavigationButton = view.FindViewById<SettingsNavigationButton>(Resource.Id.profile_payment_details_navigationbutton);
            _messagingPreferencesNavigationButton = view.FindViewById<SettingsNavigationButton>(Resource.Id.profile_messaging_preferences_navigationbutton);
        }
        
        public override void Bind(BindingSet<ProfileSettingsNavigationViewModel> bindingSet) 
        {
            base.Bind(bindingSet);

            // The base bindings run first; each click then has its own command, so the two buttons
            // never share a target.
            bindingSet.Bind(_paymentDetailsNavigationButton).For(v => v.ClickBinding())
                        .To(vm => vm.NavigateToPaymentDetailsCommand);

            bindingSet.Bind(_messagingPreferencesNavigationButton).For(v => v.ClickBinding())
                        .To(vm => vm.NavigateToMessagingPreferencesCommand);
        }
    }
}

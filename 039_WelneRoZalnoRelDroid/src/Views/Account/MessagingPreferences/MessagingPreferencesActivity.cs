/*
 * Displays the messaging preferences screen and keeps its controls in sync with a
 * MessagingPreferencesViewModel. OnCreate inflates the layout, sets up the toolbar and looks up
 * the email switch, SMS label and loading container. Bind then wires those views to view-model
 * properties and a command. Bind reads the fields assigned in OnCreate, so they must be set before
 * binding happens. Toolbar up-navigation is passed to the view model's back command.
 */
using Android.App;
using Android.Content.PM;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account.MessagingPreferences;

namespace WelneRo.ZalnoRel.Droid.Views.Account.MessagingPreferences
{
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MessagingPreferencesActivity : BindableAppCompatActivityBase<MessagingPreferencesViewModel>
    {
        private Switch _emailNotificationsSwitch;
        private TextView _smsNotificationsSwitchLabel;
        private LoadingLayoutView _loadingView;
        
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_messaging_preferences);
            this.AdjustToolbar(Resource.Id.messagingPreferences_toolbar);

            var loadingContainer = FindViewById<FrameLayout>(Resource.Id.messagingPreferences_pLoadingContainer);
            // The loading container is wrapped once here so Bind can drive its visibility through
            // IsLoadingBinding.
            _loadingView = new LoadingLayoutView(loadingContainer);

            _emailNotificationsSwitch = FindViewById<Switch>(Resource.Id.messagingPreferences_switchEmailNotifications);
            _smsNotificationsSwitchLabel = FindViewById<TextView>(Resource.Id.messagingPreferences_tvSmsNotifications);
        }

        public override void Bind(BindingSet<MessagingPreferencesViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            // The switch is bound twice: this binding syncs the checked state with the flag in
            // both directions, and the next one runs a command on each change.
            bindingSet.Bind(_emailNotificationsSwitch)
                .For(v => v.CheckedAndCheckedChangeBinding())
                .To(vm => vm.IsEmailNotificationsEnabled);

            bindingSet.Bind(_emailNotificationsSwitch)
                .For(v => v.CheckedChange())
                .To(vm => vm.EmailNotificationsEnabledChangedCommand);

            // The SMS row shows only text from the view model.
            bindingSet.Bind(_smsNotificationsSwitchLabel)
                .For(v => v.TextBinding())
                .To(vm => vm.SmsNotificationsDescription);

            bindingSet.Bind(_loadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);
        }
        
        public override bool OnSupportNavigateUp()
        {
            // If BackCommand is null, nothing runs, but true is still returned, so the up press
            // counts as handled.
            ViewModel.BackCommand?.Execute();
            return true;
        }
    }
}

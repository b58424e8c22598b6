/*
 * Android screen for the account area. OnCreate inflates the activity_account layout and stores
 * the guest panel, the user panel, the footer text views and a loading overlay in fields. Bind
 * then wires those views to AccountViewModel properties and commands. Bind dereferences every
 * field with the null-forgiving operator, so it depends on OnCreate having run first. The view
 * model's IsGuest flag decides which panel shows, and OnResume asks the view model to refresh its
 * info each time the screen comes back to the foreground.
 */
namespace WelneRo.ZalnoRel.Droid.Views.Account;

using System.Linq.Expressions;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Account.AccountGuestState;
using WelneRo.ZalnoRel.Droid.Views.Account.AccountUserState;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account;

[Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
public class AccountActivity : BindableAppCompatActivityBase<AccountViewModel, AccountParameters>
{
    #region Data

    /// <summary>
    /// Nullable because they are assigned in OnCreate rather than in a constructor; each one stays
    /// null if the layout lacks the matching id.
    /// </summary>
    private AccountGuestStateView? _guestStateView;
    private AccountUserStateView? _userStateView;
    private TextView? _versionAppTextView;
    private TextView? _copyrightAppTextView;
    private LoadingLayoutView? _loadingView;

    #endregion

    #region BaseClass Overrides

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // The content view must be set before the FindViewById calls below, because they search
        // the inflated layout and would return null without it.
        this.SetContentView(Resource.Layout.activity_account);
        this.AdjustToolbar(Resource.Id.toolbar);

        var loadingLayout = FindViewById<FrameLayout>(Resource.Id.screen_loading_layout);
        // The null-forgiving operator assumes activity_account contains screen_loading_layout; the
        // FrameLayout is wrapped so that Bind can drive its loading state from
        // ActivityIndicatorViewModel.IsLoading.
        this._loadingView = new LoadingLayoutView(loadingLayout!);

        this._guestStateView = FindViewById<AccountGuestStateView>(Resource.Id.guest_state_view);
        this._userStateView = FindViewById<AccountUserStateView>(Resource.Id.user_state_view);
        this._versionAppTextView = FindViewById<TextView>(Resource.Id.version_app_text_view);
        this._copyrightAppTextView = FindViewById<TextView>(Resource.Id.copyright_app_text_view);

        this.SetupAppBarLayout(Resource.Id.app_bar_layout);
        this.SetupScrollViewToolbarCoordination(Resource.Id.nested_scroll_view);
    }

    public override void Bind(BindingSet<AccountViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        bindingSet.Bind(this._loadingView!)
            .For(v => v.IsLoadingBinding())
            .To(vm => vm.ActivityIndicatorViewModel.IsLoading);

        // Both panels are bound to the same IsGuest flag, this one through
        // VisibleGoneValueConverter and the user panel through InvertVisibleGoneValueConverter, so
        // a single flag change switches both.
        bindingSet.Bind(this._guestStateView!)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.IsGuest)
            .WithConversion<VisibleGoneValueConverter>();

        bindingSet.Bind(this._userStateView!)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.IsGuest)
            .WithConversion<InvertVisibleGoneValueConverter>();

        bindingSet.Bind(this._guestStateView!.JoinGuestView.JoinNowButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.NavigateToWelcomeCommand);

        // The feedback, terms, privacy statement and California notice buttons exist on both
        // panels and are bound to the same commands, so either panel triggers the same behavior.
        bindingSet.Bind(this._guestStateView!.FeedbackNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.ShowFeedbackAsyncCommand);

        bindingSet.Bind(this._guestStateView!.TermsAndConditionsNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.ShowTermsAndConditionsCommand);

        bindingSet.Bind(this._guestStateView!.PrivacyStatementNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.ShowPrivacyStatementCommand);

        bindingSet.Bind(this._guestStateView!.CaliforniaPrivacyNoticeNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.ShowCaliforniaPrivacyNoticeCommand);

        //User State Bindings
        bindingSet.Bind(this._userStateView!.MigrateLoyaltyPointView!)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.IsCanMigrateLoyaltyPoint)
            .WithConversion<VisibleGoneValueConverter>();
        // The migrate link sits inside MigrateLoyaltyPointView, whose visibility follows
        // IsCanMigrateLoyaltyPoint, so the link can only be reached while that view is shown.
        bindingSet.Bind(this._userStateView!.MigrateLoyaltyPointView!.MigratePointLinkTextView!)
            .For(v => v.ClickBinding())
            .To(vm => vm.NavigateToMigrateLoyaltyPointCommand);

        // This button gets two bindings: its text follows InfoMessage, and its click runs
        // NavigateToAccountInfoCommand.
        bindingSet.Bind(this._userStateView!.AccountInfoNavigationButton!)
            .For(v => v.TextBinding())
            .To(vm => vm.InfoMessage);
        bindingSet.Bind(this._userStateView!.AccountInfoNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.NavigateToAccountInfoCommand);

        bindingSet.Bind(this._userStateView!.MessagingPreferencesNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.NavigateToMessagingPreferencesCommand);

        bindingSet.Bind(this._userStateView!.DietaryRestrictionsNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.NavigateToDietaryRestrictionsCommand);

        bindingSet.Bind(this._userStateView!.RecentOrdersNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.NavigateToRecentOrdersCommand);

        bindingSet.Bind(this._userStateView!.PaymentOptionsNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.NavigateToPaymentOptionsCommand);

        bindingSet.Bind(this._userStateView!.FeedbackNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.ShowFeedbackAsyncCommand);

        bindingSet.Bind(this._userStateView!.TermsAndConditionsNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.ShowTermsAndConditionsCommand);

        bindingSet.Bind(this._userStateView!.PrivacyStatementNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.ShowPrivacyStatementCommand);

        bindingSet.Bind(this._userStateView!.CaliforniaPrivacyNoticeNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.ShowCaliforniaPrivacyNoticeCommand);

        bindingSet.Bind(this._userStateView!.LogoutNavigationButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.LogoutCommand);
        bindingSet.Bind(this._userStateView!.DeleteAccountButton!)
            .For(v => v.ClickBinding())
            .To(vm => vm.DeleteAccountCommand);

        bindingSet.Bind(this._versionAppTextView!)
            .For(v => v.TextBinding())
            .To(vm => vm.AppVersionText);

        bindingSet.Bind(this._copyrightAppTextView!)
            .For(v => v.TextBinding())
            .To(vm => vm.AppCopyrightText);
    }

    public override bool OnSupportNavigateUp()
    {
        // BackCommand is null-checked, so a missing command makes the up arrow do nothing;
        // returning true tells Android that the up navigation was handled either way.
        this.ViewModel.BackCommand?.Execute();

        return true;
    }

    protected override void OnResume()
    {
        base.OnResume();

        // Runs on every resume, including the first one right after OnCreate, so each return to
        // this screen reloads the account info; the null-conditional skips the call when no view
        // model is set.
        this.ViewModel?.ForceRefreshInfo();
    }

    #endregion
}

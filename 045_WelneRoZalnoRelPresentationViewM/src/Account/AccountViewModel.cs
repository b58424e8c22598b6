using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Text;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.LinkOut;
using WelneRo.ZalnoRel.Application.Session;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Infrastructure.PlatformInteractions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Account;

/// <summary>
/// Settings View Model.
/// </summary>
public class AccountViewModel : LifecycleViewModel<AccountParameters>, ILifecycleViewModelWithResult<AccountViewModelNavigateResult>, IViewModelWithLoadingStatus
{
    private readonly INavigationService _navigationService;
    private readonly ISessionContainer _sessionContainer;
    private readonly IAuthenticationService _authenticationService;
    private readonly IOperationFactory _operationFactory;
    private readonly IPlatformInteractions _platformInteractions;
    private readonly ILogger _logger;
    private readonly IOrderOptionsService _orderOptionsService;
    private readonly IUserInteractionService _userInteractionService;
    private readonly ILinkOutService _linkOutService;

    private ISessionInfo? _sessionInfo;
    private string? _infoMessage;

    /// <summary>
    /// Initializes a new instance of the <see cref="AccountViewModel"/> class.
    /// </summary>
    /// <param name="navigationService">Navigation service.</param>
    /// <param name="sessionContainer">Session container.</param>
    /// <param name="authenticationService">Authentication service.</param>
    /// <param name="operationFactory">Operation Factory.</param>
    /// <param name="platformInteractions">Platform Interactions.</param>
    /// <param name="loggerFactory">Logger Factory.</param>
    /// <param name="orderOptionsService">Order Options Service.</param>
    /// <param name="userInteractionService">User Interaction service.</param>
    /// <param name="linkOutService">Link Out Service.</param>
    public AccountViewModel(
        INavigationService navigationService,
        ISessionContainer sessionContainer,
        IAuthenticationService authenticationService,
        IOperationFactory operationFactory,
        IPlatformInteractions platformInteractions,
        ILoggerFactory loggerFactory,
        IOrderOptionsService orderOptionsService,
        IUserInteractionService userInteractionService,
        ILinkOutService linkOutService)
    {
        _navigationService = navigationService;
        _sessionContainer = sessionContainer;
        _authenticationService = authenticationService;
        _operationFactory = operationFactory;
        _platformInteractions = platformInteractions;
        _logger = loggerFactory.CreateLogger<AccountViewModel>();
        _orderOptionsService = orderOptionsService;
        _userInteractionService = userInteractionService;
        _linkOutService = linkOutService;
    }

    /// <inheritdoc />
    public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new();

    /// <summary>
    /// Session Info.
    /// </summary>
    private ISessionInfo? SessionInfo
    {
        get => _sessionInfo;
        set
        {
            // Skipping an equal value avoids raising three property-changed notifications on every
            // refresh that returns the same session.
            if (Equals(_sessionInfo, value))
            {
                return;
            }

            _sessionInfo = value;
            // IsGuest and IsCanMigrateLoyaltyPoint are computed from SessionInfo, so they have no
            // setters of their own and must be re-raised here whenever the session changes.
            RaisePropertyChanged(nameof(IsGuest));
            RaisePropertyChanged(nameof(IsCanMigrateLoyaltyPoint));
            RaisePropertyChanged(nameof(SessionInfo));
        }
    }

    /// <summary>
    /// Info message.
    /// </summary>
    public string? InfoMessage
    {
        get => _infoMessage;
        private set
        {
            // Ordinal comparison treats two null values as equal, so clearing an already empty
            // message raises nothing.
            if (string.Equals(_infoMessage, value, StringComparison.Ordinal))
            {
                return;
            }

            _infoMessage = value;
            RaisePropertyChanged(nameof(InfoMessage));
        }
    }

    /// <summary>
    /// Gets a value indicating whether this whether the user is guest user.
    /// </summary>
    public bool IsGuest => SessionInfo?.IsGuest ?? true;

    /// <summary>
    /// Gets a value indicating whether this whether the user has LP points.
    /// </summary>
    public bool IsCanMigrateLoyaltyPoint => SessionInfo?.UserInfo?.CanMigrate ?? false;

    /// <summary>
    /// application version for displaying on account page
    /// </summary>
    public string AppVersionText
    {
        // The version is read on each get, so it is formatted fresh every time the view binds it.
        get => string.Format(Strings.Account_Settings_Version_Format_Text, VersionTracking.CurrentVersion);
    }

    /// <summary>
    /// Application copyright text.
    /// </summary>
    public string AppCopyrightText
    {
        get => string.Format(Strings.Account_Settings_Copyright_Format_Text, DateTime.Now.Year);
    }

    /// <summary>
    /// Gets the command that navigates to the migrate loyalty point page.
    /// </summary>
    public Command NavigateToMigrateLoyaltyPointCommand => CommandProvider.Get(NavigateToMigrateLoyaltyPoint);

    /// <summary>
    /// Gets the command that navigates to the Welcome page.
    /// </summary>
    public Command NavigateToWelcomeCommand => CommandProvider.GetForAsync(NavigateToWelcomeAsync);

    /// <summary>
    /// Gets the command that navigates to the Account Info page.
    /// </summary>
    public Command NavigateToAccountInfoCommand => CommandProvider.Get(NavigateToAccountInfo);

    /// <summary>
    /// Gets the command that navigates to the Messaging Preferences page.
    /// </summary>
    public Command NavigateToMessagingPreferencesCommand => CommandProvider.Get(NavigateToMessagingPreferences);

    /// <summary>
    /// Gets the command that navigates to the Recent Orders page.
    /// </summary>
    public Command NavigateToRecentOrdersCommand => CommandProvider.Get(NavigateToRecentOrders);

    /// <summary>
    /// Gets the command that navigates to the Payment Options page.
    /// </summary>
    public Command NavigateToPaymentOptionsCommand => CommandProvider.Get(NavigateToPaymentOptions);

    /// <summary>
    /// Gets the command that navigates to the Dietary Preferences page.
    /// </summary>
    public Command NavigateToDietaryRestrictionsCommand => CommandProvider.Get(NavigateToDietaryRestrictions);

    /// <summary>
    /// Gets the command that shows the Terms and Conditions web view.
    /// </summary>
    public Command ShowTermsAndConditionsCommand => CommandProvider.GetForAsync(ShowTermsConditionsAsync);

    /// <summary>
    /// Gets the command that shows the Privacy Statement web view.
    /// </summary>
    public Command ShowPrivacyStatementCommand => CommandProvider.GetForAsync(ShowPrivacyPolicyAsync);

    /// <summary>
    /// Gets the command that shows the California Privacy web view.
    /// </summary>
    public Command ShowCaliforniaPrivacyNoticeCommand => CommandProvider.GetForAsync(ShowCaliforniaPrivacyNoticeAsync);

    /// <summary>
    /// Gets the command that shows the Feedback web view.
    /// </summary>
    public Command ShowFeedbackAsyncCommand => CommandProvider.GetForAsync(ShowFeedbackAsync);

    /// <summary>
    /// Gets the command that navigates to previews screen.
    /// </summary>
    public Command BackCommand => CommandProvider.Get(NavigateBack);

    /// <summary>
    /// Gets the command that performs User Logout if user is not guest.
    /// </summary>
    public Command LogoutCommand => CommandProvider.GetForAsync(LogoutAsync);

    /// <summary>
    /// Gets the command that performs a delete account request.
    /// </summary>
    public Command DeleteAccountCommand => CommandProvider.GetForAsync(DeleteAccountAsync);

    /// <summary>
    /// Refreshes the session info and sets it to <see cref="SessionInfo"/>.
    /// </summary>
    public async Task RefreshSessionInfoAsync()
    {
        // Any failure is only logged at debug level; SessionInfo and InfoMessage keep whatever
        // they held before.
        try
        {
            // SessionInfo is set before the name lookup, so the guest and migration flags update
            // even if FormatUserInfoAsync later throws.
            SessionInfo = await _sessionContainer.GetSessionInfoAsync();
            await FormatUserInfoAsync();
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, ex.FormatForLog("Failed to refresh account information"));
        }
    }

    private void NavigateBack()
    {
        _navigationService.NavigateBack(this, true);
    }

    private async Task LogoutAsync()
    {
        // Order options are cleared before the logout operation runs, so they are gone even if
        // logout itself fails and the user stays on this screen.
        await _orderOptionsService.ClearCurrentOrderOptionsAsync();

        Analytics.Current.TrackLogout(Strings.Account_Settings_Logout_Button);

        // Navigation to Welcome happens only on success; a failed logout leaves the user here.
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(_ => _authenticationService.LogoutAsync())
            .OnSuccess(_ => _navigationService.NavigateToWelcome())
            .ExecuteAsync();
    }

    private async Task DeleteAccountAsync()
    {
        // The delete-account link is opened only when the overlay returns true; cancelling does
        // nothing.
        if (await _userInteractionService.ShowConfirmBottomOverlayAsync(
            Strings.Delete_Account_Confirmation_Title,
            Strings.Delete_Account_Confirmation_Description,
            Strings.Delete_Account_Confirmation_Confirm_Button,
            Strings.Delete_Account_Confirmation_Cancel_Button))
        {
            //// Delete Account Flow.
            await _linkOutService.ShowDeleteAccountAsync();
        }
    }

    private void NavigateToMigrateLoyaltyPoint()
    {
        Analytics.Current.TrackMigrationStart(Strings.Account_Settings_Migration_Loyalty_Point_Button, null);
        _navigationService.NavigateToMigrationLoyaltyPoint(this);
    }

    private async Task NavigateToWelcomeAsync()
    {
        // Unlike logout, this only clears the local session and does not call the server logout.
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(_ => _authenticationService.ClearSessionAsync())
            .OnSuccess(_ => _navigationService.NavigateToWelcome())
            .ExecuteAsync();
    }

    private void NavigateToAccountInfo()
    {
        Analytics.Current.TrackSettingsOptions(Strings.Account_Info_Text);
        _navigationService.NavigateToAccountInfo(this);
    }

    private void NavigateToMessagingPreferences()
    {
        Analytics.Current.TrackSettingsOptions(Strings.Account_Messaging_Preferences_Text);
        _navigationService.NavigateToMessagingPreferences(this);
    }

    private void NavigateToDietaryRestrictions()
    {
        Analytics.Current.TrackSettingsOptions(Strings.Account_Dietary_Restrictions_Button);
        _navigationService.NavigateToDietaryPreferences(this);
    }

    private async Task FormatUserInfoAsync()
    {
        // Guests or sessions without user info leave InfoMessage unchanged rather than clearing
        // it.
        if (SessionInfo?.UserInfo is not null)
        {
            var firstNameTask = SessionInfo.UserInfo.GetFirstNameAsync();
            var lastNameTask = SessionInfo.UserInfo.GetLastNameAsync();
            var emailTask = SessionInfo.UserInfo.GetEmailAsync();

            // The three lookups run concurrently; the awaits below just read finished results and
            // rethrow any fault.
            await Task.WhenAll(firstNameTask, lastNameTask, emailTask);

            var firstName = await firstNameTask;
            var lastName = await lastNameTask;
            var email = await emailTask;

            InfoMessage = FormatInfoMessage(firstName, lastName, email);
        }
    }

    private string FormatInfoMessage(string? firstName, string? lastName, string? email)
    {
        var nameBuilder = new StringBuilder();

        if (!string.IsNullOrWhiteSpace(firstName))
        {
            nameBuilder.Append(firstName);
            // The trailing space is left when there is no last name; the final Trim removes it at
            // the end of the string.
            nameBuilder.Append(" ");
        }

        if (!string.IsNullOrWhiteSpace(lastName))
        {
            nameBuilder.Append(lastName);
        }

        if (!string.IsNullOrWhiteSpace(email))
        {
            nameBuilder.Append(Environment.NewLine + email);
        }

        // Trim also drops the leading newline when only an e-mail is present, so the result can be
        // an empty string when all three are blank.
        return nameBuilder.ToString().Trim();
    }

    private void NavigateToRecentOrders()
    {
        Analytics.Current.TrackSettingsOptions(Strings.Account_Recent_Orders_Button);
        // Recent orders is not a page of its own; this screen closes and hands the main screen a
        // result that asks for the Favorites tab showing recent orders.
        var navResult = new AccountViewModelNavigateResult
        {
            MainItem = MainItem.Favorites,
            FavoriteItem = FavoriteItemsSource.RecentOrders,
        };

        SetResult(ResultCode.Ok, navResult);
    }

    private void NavigateToPaymentOptions()
    {
        Analytics.Current.TrackSettingsOptions(Strings.Account_Payment_Options_Button);
        _navigationService.NavigateToPaymentOptions(this);
    }

    private async Task ShowTermsConditionsAsync()
    {
        Analytics.Current.TrackSettingsOptions(Strings.Account_Settings_Terms_And_Conditions_Button);
        var uri = new Uri("https://www.smoothie-brand.example/legal");
        await _platformInteractions.OpenUrlAsync(uri);
    }

    private async Task ShowPrivacyPolicyAsync()
    {
        Analytics.Current.TrackSettingsOptions(Strings.Account_Settings_Privacy_Statement_Label);
        var uri = new Uri("https://www.smoothie-brand.example/privacy");
        await _platformInteractions.OpenUrlAsync(uri);
    }

    private async Task ShowCaliforniaPrivacyNoticeAsync()
    {
        Analytics.Current.TrackSettingsOptions(Strings.Account_Settings_CaliforniaPrivacyNotice);
        var uri = new Uri("https://www.smoothie-brand.example/caprivacy");
        await _platformInteractions.OpenUrlAsync(uri);
    }

    private async Task ShowFeedbackAsync()
    {
        Analytics.Current.TrackSettingsOptions(Strings.Account_Settings_Feedback_Button);
        var uri = new Uri("https://www.smoothie-brand.example/contact");
        await _platformInteractions.OpenUrlAsync(uri);
    }

    /// <inheritdoc />
    public void SetResult(ResultCode resultCode, AccountViewModelNavigateResult result)
    {
        // Every result closes this screen through NavigateBack, so SetResult always ends the
        // screen.
        _navigationService.NavigateBack(this, resultCode, result, true);
    }

    /// <summary>
    /// Force to refresh Info section.
    /// </summary>
    public void ForceRefreshInfo()
    {
        // Errors cannot escape here, because RefreshSessionInfoAsync already catches them all.
        RefreshSessionInfoAsync().FireAndForget();
    }
}

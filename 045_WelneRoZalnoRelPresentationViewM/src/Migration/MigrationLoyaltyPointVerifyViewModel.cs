/*
 * Backs the step where the user enters a verification code to finish moving loyalty points.
 * Initialize marks a migration verification as pending in the user context, together with the
 * onboarding flag from the parameters. A successful verification or the "maybe later" choice
 * clears that mark before navigating on. CompleteCommand verifies the code and then completes the
 * migration in one operation, and ResendCommand requests a new code and shows a confirmation
 * alert. The onboarding flag decides where "maybe later" leads and is forwarded to the success
 * screen.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using SystemStrings = System.String;

using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;

using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Application.Services.UserContext;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Infrastructure.Dialogs;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;

using WelneRo.Framework.Operations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Migration
{
    [SuppressMessage("ReSharper", "ClassWithVirtualMembersNeverInherited.Global", Justification = "ViewModel")]
    public class MigrationLoyaltyPointVerifyViewModel :
        LifecycleViewModel<MigrationLoyaltyPointParameters>,
        WelneRo.Framework.Views.IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly ILoyaltyService _loyaltyService;
        private readonly IUserDialog _userDialog;
        private readonly IOperationFactory _operationFactory;
        private readonly IUserContextService _userContextService;
        /// <summary>
        /// Copied from the parameters in Initialize. It chooses between the onboarding-or-home path
        /// and home, and it is forwarded to the success screen.
        /// </summary>
        private bool _withOnboadringFlow;

        public WelneRo.Framework.Views.ActivityIndicatorViewModel ActivityIndicatorViewModel { get; }= new WelneRo.Framework.Views.ActivityIndicatorViewModel();

        public MigrationLoyaltyPointVerifyViewModel(
            INavigationService navigationService,
            ILoyaltyService loyaltyService,
            IUserDialog userDialog,
            IOperationFactory operationFactory,
            IUserContextService userContextService)
        {
            _navigationService = navigationService;
            _loyaltyService = loyaltyService;
            _userDialog = userDialog;
            _operationFactory = operationFactory;
            _userContextService = userContextService;
        }

        /// <summary>
        /// Bound to the code entry and read by VerifyMigrationTokenAsync at the moment the complete
        /// command runs.
        /// </summary>
        private SystemStrings _verificationCode;

        [SuppressMessage(
            "ReSharper", "ArrangeTypeMemberModifiers",
            Justification = "MVVM property")]
        public SystemStrings VerificationCode
        {
            get { return _verificationCode; }
            set
            {
                if (SystemStrings.Equals(_verificationCode, value, System.StringComparison.Ordinal)) return;

                _verificationCode = value;

                RaisePropertyChanged(nameof(VerificationCode));
            }
        }

        [SuppressMessage("ReSharper", "ArrangeTypeMemberModifiers",
            Justification = "MVVM property")]
        public Command CompleteCommand
        {
            get
            {
                return CommandProvider.GetForAsync(VerifyMigrationTokenAsync, null, nameof(CompleteCommand));
            }
        }

        [SuppressMessage("ReSharper", "ArrangeTypeMemberModifiers",
            Justification = "MVVM property")]
        public Command ResendCommand
        {
            get
            {
                return CommandProvider.GetForAsync(SendMigrationTokenAsync, null, nameof(ResendCommand));
            }
        }

        [SuppressMessage("ReSharper", "ArrangeTypeMemberModifiers",
            Justification = "MVVM property")]
        public Command MayBeLaterCommand
        {
            get
            {
                return CommandProvider.Get(NavigateNext, null, nameof(MayBeLaterCommand));
            }
        }

        /// <inheritdoc />
        public override void Initialize(MigrationLoyaltyPointParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);
            // Null parameters count as outside the onboarding flow.
            _withOnboadringFlow = parameters?.IsOnboardingFlow ?? false;
            // The pending mark set here stays until OnMigrationSuccess or NavigateNext clears it.
            _userContextService.SetPendingMigrationVerifyFlag(pending: true, isOnboardingFlow: _withOnboadringFlow);
        }

        private async Task VerifyMigrationTokenAsync()
        {
            // OnMigrationSuccess runs only after both the verification and the completion call in
            // VerifyTokenAndCompleteMigrate have finished.
            await _operationFactory.Create(this)
                .WithLoadingNotification(delay: 700)
                .WithExpressionAsync(cancelToken => VerifyTokenAndCompleteMigrate(VerificationCode, cancelToken))
                .OnSuccess(OnMigrationSuccess)
                .ExecuteAsync();
        }

        private void OnMigrationSuccess()
        {
            Analytics.Current.TrackMigrationEnd(Strings.Migration_Loyalty_Points_Verify_Complete_Button_Text);
            // The pending mark is cleared with the onboarding flag reset to false, while the real
            // flag still reaches the success screen through the parameters built next.
            _userContextService.SetPendingMigrationVerifyFlag(pending: false, isOnboardingFlow: false);
            var successParameters = new MigrationLoyaltyPointParameters() { IsOnboardingFlow = _withOnboadringFlow };
            _navigationService.NavigateToMigrationLoyaltyPointSuccess(this, successParameters);
        }

        private async Task SendMigrationTokenAsync()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification(delay: 700)
                .WithExpressionAsync(cancelToken => _loyaltyService.SendMigrationTokenAsync(cancelToken))
                .OnSuccess(OnResendSuccess)
                .ExecuteAsync();
        }

        private void OnResendSuccess()
        {
            Analytics.Current.TrackMigrationResend(Strings.Migration_Loyalty_Points_Verify_Resend_Code_Button_Text);
            // The alert is not awaited, so the callback returns while the dialog may still be
            // open.
            _userDialog.AlertAsync(
                    title: SystemStrings.Empty,
                    message: Strings.Migration_Loyalty_Points_Verify_Resend_Dialog_Message_Text,
                    accept: Strings.Migration_Loyalty_Points_Verify_Resend_Dialog_Action_Ok)
                .FireAndForget();
        }

        private async Task VerifyTokenAndCompleteMigrate(string verificationCode, CancellationToken cancellationToken)
        {
            // Verification must finish before completion starts; if it throws,
            // MigrateLoyaltyPointCompleteAsync is never reached.
            await _loyaltyService.VerifyMigrationTokenAsync(verificationCode, cancellationToken);
            await _loyaltyService.MigrateLoyaltyPointCompleteAsync();
        }

        private void NavigateNext()
        {
            Analytics.Current.TrackMigrationHold(Strings.Migration_Loyalty_Points_Maybe_Later_Button_Text);
            // Leaving without verifying also clears the pending mark.
            _userContextService.SetPendingMigrationVerifyFlag(pending: false, isOnboardingFlow: false);
            if (_withOnboadringFlow)
            {
                // Inside onboarding the navigation service is given this view model and the choice
                // between onboarding and home; otherwise the user goes straight home.
                _navigationService.NavigateToOnboardingOrHome(this);
                return;
            }
            _navigationService.NavigateToHome();
        }
    }
}

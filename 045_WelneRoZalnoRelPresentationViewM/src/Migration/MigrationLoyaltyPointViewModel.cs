/*
 * Backs the first loyalty point migration screen. Continuing asks the loyalty service to send a
 * migration code and, on success, opens the verification screen with the same onboarding flag.
 * Both the "maybe later" and back commands leave through NavigateNext. The onboarding flag comes
 * from the parameters in Initialize and decides whether leaving goes to onboarding-or-home or
 * straight home.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;

using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;

using WelneRo.Framework.Operations;


namespace WelneRo.ZalnoRel.Presentation.ViewModels.Migration
{
    [SuppressMessage("ReSharper", "ClassWithVirtualMembersNeverInherited.Global", Justification = "ViewModel")]
    public class MigrationLoyaltyPointViewModel :
        LifecycleViewModel<MigrationLoyaltyPointParameters>,
        WelneRo.Framework.Views.IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly ILoyaltyService _loyaltyService;
        private readonly IOperationFactory _operationFactory;
        /// <summary>
        /// Set in Initialize; read when opening the verification screen and when leaving.
        /// </summary>
        private bool _withOnboadringFlow;

        public WelneRo.Framework.Views.ActivityIndicatorViewModel ActivityIndicatorViewModel { get; }= new WelneRo.Framework.Views.ActivityIndicatorViewModel();

        public MigrationLoyaltyPointViewModel(
            INavigationService navigationService,
            ILoyaltyService loyaltyService,
            IOperationFactory operationFactory)
        {
            _navigationService = navigationService;
            _loyaltyService = loyaltyService;
            _operationFactory = operationFactory;
        }

        [SuppressMessage("ReSharper", "ArrangeTypeMemberModifiers",
            Justification = "MVVM property")]
        public Command ContinueCommand
        {
            get
            {
                return CommandProvider.GetForAsync(SendMigrationTokenAsync, null, nameof(ContinueCommand));
            }
        }

        [SuppressMessage("ReSharper", "ArrangeTypeMemberModifiers",
            Justification = "MVVM property")]
        public Command MaybeLaterCommand
        {
            get
            {
                return CommandProvider.Get(NavigateNext, null, nameof(MaybeLaterCommand));
            }
        }

        [SuppressMessage("ReSharper", "ArrangeTypeMemberModifiers",
            Justification = "MVVM property")]
        public Command BackCommand
        {
            get
            {
                // Back uses the same handler as "maybe later", so it also records the hold event.
                return CommandProvider.Get(NavigateNext, null, nameof(BackCommand));
            }
        }

        /// <inheritdoc />
        public override void Initialize(MigrationLoyaltyPointParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);
            // Null parameters count as outside the onboarding flow.
            _withOnboadringFlow = parameters?.IsOnboardingFlow ?? false;
        }

        private async Task SendMigrationTokenAsync()
        {
            // Navigation to the verification screen happens only in the success callback, so it
            // follows only a completed send.
            await _operationFactory.Create(this)
                .WithLoadingNotification(delay: 700)
                .WithExpressionAsync(cancelToken => _loyaltyService.SendMigrationTokenAsync(cancelToken))
                .OnSuccess(OnMigrationApply)
                .ExecuteAsync();
        }

        private void OnMigrationApply()
        {
            Analytics.Current
                .TrackMigrationStart(
                    Strings.Migration_Loyalty_Points_Continue_Button_Text);

            // A new parameters object forwards the onboarding flag, so the verification screen and
            // the screens after it keep the same exit path.
            var verifyParameters = new MigrationLoyaltyPointParameters() { IsOnboardingFlow = _withOnboadringFlow };
            _navigationService.NavigateToMigrationLoyaltyPointVerify(verifyParameters);
        }

        /// <summary>
        /// Navigates to home or onboarding flow depending on whether flow was in scope or not.
        /// </summary>
        private void NavigateNext()
        {
            // The hold event is recorded with the "maybe later" text even when reached through
            // BackCommand.
            Analytics.Current.TrackMigrationHold(Strings.Migration_Loyalty_Points_Maybe_Later_Button_Text);
            if (_withOnboadringFlow)
            {
                _navigationService.NavigateToOnboardingOrHome(this);
                return;
            }
            _navigationService.NavigateToHome();
        }
    }
}

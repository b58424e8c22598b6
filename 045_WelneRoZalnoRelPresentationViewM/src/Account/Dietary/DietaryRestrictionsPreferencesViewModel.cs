/*
 * Presents the dietary restrictions editor as a standalone account screen by wrapping a
 * DietaryRestrictionViewModel, created in the constructor with notifications turned on.
 * Initialization and saving are delegated to that child: its toggles load after the base
 * initialization, and the save command forwards to its SaveAsync. This class handles only back
 * navigation itself.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Account.Dietary
{
    using System.Threading.Tasks;
    using FlexiMvvm.Commands;
    using FlexiMvvm.Operations;
    using FlexiMvvm.ViewModels;
    using WelneRo.ZalnoRel.Application.Services.InAppNotification;
    using WelneRo.ZalnoRel.Application.Services.User;
    using WelneRo.ZalnoRel.Presentation.Navigation;
    using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
    using WelneRo.ZalnoRel.Presentation.ViewModels.DietaryRestrictions;
    using static WelneRo.Framework.Operations.OperationBuilderExtensions;

    public class DietaryRestrictionsPreferencesViewModel : LifecycleViewModel
    {
        private readonly INavigationService _navigationService;

        public DietaryRestrictionsPreferencesViewModel(
            IOperationFactory operationFactory,
            IUserService userService,
            INavigationService navigationService,
            IInAppNotificationService inAppNotificationService)
        {
            _navigationService = navigationService;
            // The child receives the injected operation, user and notification services directly;
            // this class keeps only the navigation service for its own use.
            DietaryViewModel = new DietaryRestrictionViewModel(operationFactory, userService, inAppNotificationService)
            {
                ShowNotification = true,
            };
        }

        private DietaryRestrictionViewModel _dietaryViewModel;

        public DietaryRestrictionViewModel DietaryViewModel
        {
            get => _dietaryViewModel;
            private set
            {
                if (Equals(_dietaryViewModel, value)) return;

                _dietaryViewModel = value;
                RaisePropertyChanged(nameof(DietaryViewModel));
            }
        }

        public Command BackCommand => CommandProvider.Get(NavigateBack);

        public Command SaveCommand => CommandProvider.GetForAsync(OnSave);

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);
            // The child's toggles are loaded only after the base lifecycle initialization has
            // finished.
            await DietaryViewModel.InitializeTogglesAsync();
        }

        private async Task OnSave()
        {
            // Saving is entirely the child's work; this screen adds no validation or navigation
            // after it.
            await DietaryViewModel?.SaveAsync();
        }

        private void NavigateBack() => _navigationService.NavigateBack(this);
    }
}

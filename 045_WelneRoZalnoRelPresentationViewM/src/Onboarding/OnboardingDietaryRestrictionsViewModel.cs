/*
 * Wraps a dietary restriction editor as an onboarding page. The constructor builds the child view
 * model from the injected services. InitializeAsync runs the base initialization and then loads
 * the child's toggles. OnNextAsync saves the child's selections first. It hands over to the base
 * page's next step only if this view model's lifecycle has not been cancelled in the meantime.
 */
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Presentation.ViewModels.DietaryRestrictions;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding
{
    [UsedImplicitly]
    public class OnboardingDietaryRestrictionsViewModel : OnboardingPageViewModelBase
    {
        public OnboardingDietaryRestrictionsViewModel(
            IOnboardingMediator onboardingMediator,
            IOperationFactory operationFactory,
            IUserService userService,
            IInAppNotificationService inAppNotificationService) : base(onboardingMediator)
        {
            DietaryViewModel = new DietaryRestrictionViewModel(operationFactory, userService, inAppNotificationService);
        }

        private DietaryRestrictionViewModel? _dietaryViewModel;

        public DietaryRestrictionViewModel? DietaryViewModel
        {
            get => _dietaryViewModel;
            private set
            {
                if (Equals(_dietaryViewModel, value)) return;

                _dietaryViewModel = value;
                RaisePropertyChanged(nameof(DietaryViewModel));
            }
        }

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // The null-forgiving operator relies on the constructor always assigning this
            // property, whose setter is private.
            await DietaryViewModel!.InitializeTogglesAsync();
        }

        protected override async Task<bool> OnNextAsync()
        {
            await DietaryViewModel?.SaveAsync();

            var isSuccess = false;

            // If the lifecycle was cancelled while saving, for example because the page went away,
            // the method returns false and the flow does not advance.
            if (LifecycleCancellationToken.IsCancellationRequested is false)
            {
                isSuccess = await base.OnNextAsync();
            }

            return isSuccess;
        }
    }
}

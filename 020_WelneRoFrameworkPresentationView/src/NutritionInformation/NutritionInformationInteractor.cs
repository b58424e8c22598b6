/*
 * Serves the nutrition screen. Initialize must be called with the screen's view model before Back
 * or GetNutritionInformationAsync, because both pass that view model on. Fetching builds a request
 * and runs the command through an operation bound to the view model, with a loading notification.
 * It then returns whatever the success callback captured.
 */
using FlexiMvvm.Operations;
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Navigation;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    public class NutritionInformationInteractor : INutritionInformationInteractor
    {
        private readonly IGetNutritionInformationCommand _getNutritionInformationCommand;
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;

        public NutritionInformationInteractor(
            IGetNutritionInformationCommand addUpSellCommand,
            INavigationService navigationService,
            IOperationFactory operationFactory)
        {
            _getNutritionInformationCommand = addUpSellCommand;
            _navigationService = navigationService;
            _operationFactory = operationFactory;
        }

        /// <summary>
        /// Stays null until Initialize runs; the null! only silences nullable checks.
        /// </summary>
        protected NutritionInformationViewModel ViewModel { get; private set; } = null!;

        public virtual void Initialize(NutritionInformationViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public virtual void Back()
        {
            _navigationService.NavigateBack(ViewModel);
        }

        public virtual async Task<IReadOnlyCollection<WelneRo.Framework.Core.Services.Menu.NutritionInformation.NutritionalInfo>> GetNutritionInformationAsync(
            string productId,
            string sizeId,
            IEnumerable<NutritionModifier> modifiers,
            IEnumerable<GetNutritionInformationRequest> childProducts,
            CancellationToken cancellationToken = default)
        {
            var request = new GetNutritionInformationRequest(productId, sizeId, modifiers, childProducts);

            // Captured by the success callback; it stays null when that callback does not run, and
            // that null is what the caller receives.
            IReadOnlyCollection<WelneRo.Framework.Core.Services.Menu.NutritionInformation.NutritionalInfo>? nutritionalInfosResult = null;
            // The operation is created for ViewModel, so its loading notification belongs to that
            // screen; the caller's token goes to ExecuteAsync, which supplies the token handed to
            // the command.
            await _operationFactory
                .Create(ViewModel)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _getNutritionInformationCommand.InvokeAsync(request, token))
                .OnSuccess(result =>
                {
                    nutritionalInfosResult = result;
                }).ExecuteAsync(cancellationToken);

            return nutritionalInfosResult;
        }
    }
}

/*
 * Interactor behind the location settings confirmation screen. Initialize hands it the view model.
 * The Back overloads leave either without a result or with a code and a SelectLocationFlowResult.
 * The Start methods launch follow-up flows for order configuration, delivery, delivery address,
 * location or table number selection. Unlike several interactors here, it does not extend
 * IInteractor.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryFromLocationsSelection;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideNumber;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation
{
    public interface ILocationSettingsConfirmationInteractor
    {
        void Initialize(LocationSettingsConfirmationViewModel viewModel);

        void Back();
        
        void Back(ResultCode resultCode, SelectLocationFlowResult result);

        void StartOrderConfigurationFlow(LocationsParameters parameters);

        void StartDeliveryFromLocationSelectionFlow(DeliveryFromLocationsSelectionParameters parameters);

        void StartDeliveryAddressSelectionFlow(LocationsParameters parameters);

        void StartLocationSelectionFlow(LocationsParameters parameters);

        void StartTableNumberSelectionFlow(TableSideNumberParameters parameters);

        /// <summary>
        /// Takes a failed operation's NotFoundException error and a token that cancels the
        /// asynchronous handling.
        /// </summary>
        Task HandleLocationNotFoundErrorAsync(OperationError<NotFoundException> error,
            CancellationToken cancellationToken);
    }
}

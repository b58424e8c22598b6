/*
 * Interactor for confirming a location change. It inherits Init and HandleAsync from IInteractor,
 * and SetOperationFactory supplies the FlexiMvvm operation factory.
 */
using FlexiMvvm.Operations;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;

namespace WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation
{
    public interface IChangeLocationConfirmationInteractor : IInteractor
    {
        void ChangeLocationConfirmation(LocationSettingsConfirmationParameters currentLocationParameters);

        void RequestOrderConfiguration();

        /// <summary>
        /// Identifies the location by both a numeric id and an external id, along with a request
        /// id.
        /// </summary>
        void ShowLocationInfo(string requestId, long locationId, string externalId);

        void SetOperationFactory(IOperationFactory operationFactory);
    }
}

/*
 * Interactor for the order bar, which also inherits IInteractor. It can request a location change
 * confirmation with the current parameters, request a location selection, or go to the basket.
 */
using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;

namespace WelneRo.Framework.Presentation.Views.OrderBar
{
    public interface IOrderBarInteractor : IInteractor
    {
        void RequestChangeLocationConfirmation(LocationSettingsConfirmationParameters currentLocationParameters);
        void RequestSelectLocation();

        void NavigateToBasket();

        void SetOperationFactory(IOperationFactory operationFactory);
    }
}

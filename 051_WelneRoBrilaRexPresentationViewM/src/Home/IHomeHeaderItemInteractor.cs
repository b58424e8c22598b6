/*
 * Home header interactor, extending IInteractor, with three requests: confirm a location change
 * with framework parameters, reorder, and select a location.
 */
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Home
{
    public interface IHomeHeaderItemInteractor : IInteractor
    {
        void RequestChangeLocationConfirmation(LocationSettingsConfirmationParameters parameters);

        void RequestReorder();

        void RequestSelectLocation();
    }
}

/*
 * Welcome screen interactor built on the base interactor. It requests a location change
 * confirmation or a location selection, and asynchronously handles a not-found error that arrives
 * wrapped in an operation error, honouring a cancellation token.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Welcome
{
    using System.Threading;
    using System.Threading.Tasks;
    using FlexiMvvm.Operations;
    using WelneRo.Framework.Core.Exceptions;
    using WelneRo.Framework.Presentation.Views;
    using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;

    public interface IWelcomeInteractor : IInteractor
    {
        void RequestChangeLocationConfirmation(LocationSettingsConfirmationParameters parameters);

        void RequestSelectLocation();
        Task HandleLocationNotFoundExceptionAsync(OperationError<NotFoundException> operationError, CancellationToken cancellationToken);
    }
}

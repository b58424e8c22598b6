/*
 * Carries the update required screen's one action, which sends the user to the app's store page
 * through IAppStoreService, run as an operation tied to the screen's view model.
 */
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Core.Services.AppStore;

namespace WelneRo.Framework.Presentation.Views.UpdateRequired
{
    /// <summary>
    /// Opens the store page for the update required screen; Initialize must run before
    /// OpenAppStorePage.
    /// </summary>
    public class UpdateRequiredInteractor : IUpdateRequiredInteractor
    {
        private readonly IOperationFactory _operationFactory;
        private readonly IAppStoreService _appStoreService;

        public UpdateRequiredInteractor(IOperationFactory operationFactory, IAppStoreService appStoreService)
        {
            _operationFactory = operationFactory;
            _appStoreService = appStoreService;
        }

        protected UpdateRequiredViewModel ViewModel { get; private set; }

        public void Initialize(UpdateRequiredViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public async Task OpenAppStorePage()
        {
            // The operation factory is given ViewModel, which is still null if Initialize has not
            // run; the store call is the operation's async expression and is awaited to its end.
            await _operationFactory
                .Create(ViewModel)
                .WithExpressionAsync(cancellationToken => _appStoreService.OpenAppPageInStoreAsync())
                .ExecuteAsync();
        }
    }
}

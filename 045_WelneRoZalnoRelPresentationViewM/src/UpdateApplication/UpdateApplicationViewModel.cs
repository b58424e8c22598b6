/*
 * Backs the update-application screen. Its one asynchronous command opens the app's page in the
 * store through the app store service.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.UpdateApplication
{
    #region Using Directives

    using System.Threading.Tasks;
    using FlexiMvvm.Commands;
    using FlexiMvvm.ViewModels;
    using WelneRo.ZalnoRel.Application.Services.AppStore;

    #endregion

    public class UpdateApplicationViewModel : LifecycleViewModel
    {
        #region Fields

        private readonly IAppStoreService _appStoreService;

        #endregion

        #region Properties

        /// <summary>
        /// GetForAsync wraps the Task-returning method, unlike the synchronous Get used for plain
        /// actions, so the store call is awaited inside the command.
        /// </summary>
        public Command GoToStoreCommand => CommandProvider.GetForAsync(GoToStoreAsync);

        #endregion

        #region Constructors

        public UpdateApplicationViewModel(IAppStoreService appStoreService)
        {
            _appStoreService = appStoreService;
        }

        #endregion

        #region Methods

        private async Task GoToStoreAsync()
        {
            await _appStoreService.OpenAppPageInStoreAsync();
        }

        #endregion
    }
}

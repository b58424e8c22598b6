using System;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.AppStartup;
using WelneRo.Framework.Operations;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// An entry view model base.
    /// </summary>
    public abstract class EntryViewModelBase : FrameworkViewModelBase<EmptyParameters>
    {
        private readonly IAppStartupService _appStartupService;
        private readonly IOperationFactory _operationFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="EntryViewModelBase"/> class.
        /// </summary>
        /// <param name="appStartupService">The app startup service.</param>
        /// <param name="operationFactory">The operation factory.</param>
        protected EntryViewModelBase(
            IAppStartupService appStartupService,
            IOperationFactory operationFactory)
        {
            _appStartupService = appStartupService
                ?? throw new ArgumentNullException(nameof(appStartupService));

            _operationFactory = operationFactory
                ?? throw new ArgumentNullException(nameof(operationFactory));
        }

        /// <summary>
        /// Gets the navigate to initial screen command.
        /// </summary>
        public Command<bool> NavigateToInitialScreenCommand =>
            CommandProvider.GetForAsync<bool>(
                ensureUpToDateAppState => NavigateToInitialScreenAsync(ensureUpToDateAppState));

        /// <summary>
        /// Navigates to initial screen asynchronously.
        /// </summary>
        /// <returns>The task.</returns>
        protected abstract Task NavigateToInitialScreenAsync();

        private async Task NavigateToInitialScreenAsync(bool ensureUpToDateAppState)
        {
            if (ensureUpToDateAppState)
            {
                // Navigation runs only after the app state update succeeds; on failure the
                // operation's error handling applies, including the maintenance redirect.
                await _operationFactory
                    .Create(this)
                    .WithExpressionAsync(_ => _appStartupService.EnsureUpToDateAppStateAsync())
                    .OnSuccessAsync(_ => NavigateToInitialScreenAsync())
                    .ExecuteAsync()
                    .ConfigureAwait(true);
            }
            else
            {
                // Skips the state check and navigates immediately.
                await NavigateToInitialScreenAsync().ConfigureAwait(true);
            }
        }
    }
}

using System;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using WelneRo.Framework.HealthCheck;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Navigation;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Maintenance.Views
{
    /// <summary>
    /// The maintenance view model.
    /// </summary>
    public sealed class MaintenanceViewModel : FrameworkViewModelBase<MaintenanceParameters>, IViewModelWithLoadingStatus
    {
        private readonly IHealthCheckService _healthCheckService;
        private readonly IFrameworkNavigationService _navigationService;
        private readonly IEmptyStateFactory _emptyStateFactory;
        private readonly IOperationFactory _operationFactory;

        /// <summary>
        /// Starts as the shared empty instance so bindings never see null before initialization.
        /// </summary>
        private EmptyStateViewModel _emptyStateViewModel = EmptyStateViewModel.Empty;
        /// <summary>
        /// The first activation is skipped; only a return to this screen triggers an automatic
        /// health check.
        /// </summary>
        private bool _isRepeatedActivation;

        /// <summary>
        /// Initializes a new instance of the <see cref="MaintenanceViewModel"/> class.
        /// </summary>
        /// <param name="healthCheckService">The health check service.</param>
        /// <param name="navigationService">The navigation service.</param>
        /// <param name="emptyStateFactory">The empty state factory.</param>
        /// <param name="operationFactory">The operation factory.</param>
        public MaintenanceViewModel(
            IHealthCheckService healthCheckService,
            IFrameworkNavigationService navigationService,
            IEmptyStateFactory emptyStateFactory,
            IOperationFactory operationFactory)
        {
            _healthCheckService = healthCheckService
                ?? throw new ArgumentNullException(nameof(healthCheckService));

            _navigationService = navigationService
                ?? throw new ArgumentNullException(nameof(navigationService));

            _emptyStateFactory = emptyStateFactory
                ?? throw new ArgumentNullException(nameof(emptyStateFactory));

            _operationFactory = operationFactory
                ?? throw new ArgumentNullException(nameof(operationFactory));
        }

        /// <summary>
        /// Gets the activity indicator view model.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Gets the empty state view model.
        /// </summary>
        public EmptyStateViewModel EmptyStateViewModel
        {
            get => _emptyStateViewModel;
            private set => SetProperty(ref _emptyStateViewModel, value);
        }

        /// <summary>
        /// Gets a command that checks the API health status.
        /// </summary>
        public Command CheckHealthCommand =>
            CommandProvider.GetForAsync(() => CheckHealthAsync(), () => CanCheckHealth());

        /// <summary>
        /// Initializes the current view model with the specified <paramref name="parameters"/>.
        /// </summary>
        /// <param name="parameters">The navigation parameters.</param>
        /// <param name="recreated">An indicate whether the view model is recreated.</param>
        /// <remarks>
        /// The <paramref name="parameters"/> can be <see langword="null"/> when
        /// <paramref name="recreated"/> is <see langword="true"/>, because we ignore them
        /// when the view models are restored.
        /// </remarks>
        public override void Initialize(MaintenanceParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);

            // Uses the parameters' description, or the default maintenance message when the
            // parameters are not restored; the command is wired as the retry action.
            EmptyStateViewModel = _emptyStateFactory.CreateMaintenanceEmptyState(parameters?.Description ?? CoreStrings.Maintenance_Error, CheckHealthCommand);
        }

        /// <inheritdoc />
        public override void OnActivate()
        {
            base.OnActivate();

            if (_isRepeatedActivation)
            {
                // Rechecks health when the user comes back to the screen, e.g. after leaving the
                // app.
                CheckHealthCommand.Execute();
            }

            _isRepeatedActivation = true;
        }

        private async Task CheckHealthAsync()
        {
            // The loading notification sets IsLoading, which also disables the command while the
            // check runs.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _healthCheckService.CheckAsync())
                .OnSuccess(() =>
                {
                    // Leaves maintenance only after the health check succeeds; a failure stays on
                    // this screen.
                    _navigationService.NavigateToInitialScreen(this);
                })
                .ExecuteAsync(BackNavigationCancellationToken)
                .ConfigureAwait(true);
        }

        /// <summary>
        /// Prevents concurrent checks while one is in progress.
        /// </summary>
        private bool CanCheckHealth() =>
            !ActivityIndicatorViewModel.IsLoading;
    }
}

/*
 * Lists saved cars for curbside pickup and lets the user pick one, remove one or add a new one.
 * InitializeAsync stores the request id and fetches the cars once; a successful fetch pushes a
 * signal into a one-slot replay subject. OnActivate combines that signal with a stream of car
 * states, so MapCars rebuilds Content on the dispatcher only after the first successful fetch.
 * Picking a car writes curbside car info into the order configuration stored under the request id,
 * then navigates back with a location-flow result. Plain back navigation returns a cancelled car
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Curbside;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Locations.Views;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Presentation.Views.Locations.Curbside.SelectCar
{
    public class SelectCarViewModel: 
        LifecycleViewModelBase<SelectCarParameters>,
        ILifecycleViewModelWithResult<SelectCarResult>,
        ILifecycleViewModelWithResult<SelectLocationFlowResult>,
        IViewModelWithLoadingStatus
    {
        private readonly ILocationsNavigationService _locationNavigationService;
        private readonly FlexiMvvm.Operations.IOperationFactory _operationFactory;
        private readonly IUserInteractionService _userInteractionService;
        private readonly ILogger _logger;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IGetCarsStateChangedCommand _getCarsStateChangedCommand;
        private readonly IGetCarsCommand _getCarsCommand;
        private readonly IRemoveCarCommand _removeCarCommand;
        private readonly IOrderConfigurationContainer _orderConfigurationContainer;
        private readonly IEmptyStateFactory _emptyStateFactory;
        private readonly Locations.ILocationsMediator _locationsMediator;

        /// <summary>
        /// A buffer of one keeps the last retrieval signal. A subscription made in any later
        /// OnActivate therefore still sees that cars were already fetched.
        /// </summary>
        private readonly ISubject<Unit> _carsRetrieved = new ReplaySubject<Unit>(1);
        
        /// <summary>
        /// Set from the parameters in InitializeAsync. It is the key for the order configuration
        /// and is passed back in both kinds of result.
        /// </summary>
        private string _requestId;
        
        private EmptyStateViewModel _emptyStateViewModel;
        /// <summary>
        /// Bound list for the view. MapCars replaces its items in place and never assigns a new
        /// collection.
        /// </summary>
        private ObservableCollection<IViewModel> content = new ObservableCollection<IViewModel>();
        private bool _isEditMode;
        private bool _carsAvailable;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public SelectCarViewModel(
            ILocationsNavigationService locationNavigationService,
            FlexiMvvm.Operations.IOperationFactory operationFactory,
            IUserInteractionService userInteractionService,
            ILoggerFactory loggerFactory,
            ISchedulerProvider schedulerProvider,
            IGetCarsStateChangedCommand getCarsStateChangedCommand,
            IGetCarsCommand getCarsCommand,
            IRemoveCarCommand removeCarCommand,
            IOrderConfigurationContainer orderConfigurationContainer,
            IEmptyStateFactory emptyStateFactory,
            ILocationsMediator locationsMediator)
        {
            _operationFactory = operationFactory;
            _userInteractionService = userInteractionService;
            _locationNavigationService = locationNavigationService;
            _schedulerProvider = schedulerProvider;
            _getCarsStateChangedCommand = getCarsStateChangedCommand;
            _getCarsCommand = getCarsCommand;
            _removeCarCommand = removeCarCommand;
            _orderConfigurationContainer = orderConfigurationContainer;
            _emptyStateFactory = emptyStateFactory;
            _locationsMediator = locationsMediator;
            
            _logger = loggerFactory.CreateLogger<SelectCarViewModel>();
        }
        
        #region Commands

        public Command ToggleEditModeCommand => CommandProvider.Get(ToggleEditMode);

        public Command<SelectCarItemViewModel> SelectCarCommand => CommandProvider.GetForAsync<SelectCarItemViewModel>(SelectCarAsync);
        
        public Command<SelectCarItemViewModel> RemoveCarCommand => CommandProvider.GetForAsync<SelectCarItemViewModel>(RemoveCarAsync);

        public Command AddNewCarCommand => CommandProvider.Get(AddNewCar);
        
        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        #endregion
        
        #region public properties
        
        public EmptyStateViewModel EmptyStateViewModel
        {
            get => _emptyStateViewModel;
            
            private set
            {
                if (!Equals(_emptyStateViewModel, value))
                {
                    _emptyStateViewModel = value;
                    RaisePropertyChanged(() => EmptyStateViewModel);
                }
            }
        }

        public bool IsEditMode
        {
            get => _isEditMode;
            
            private set
            {
                if (_isEditMode != value)
                {
                    _isEditMode = value;
                    
                    // Toggling also notifies ToggleEditModeCommand, so bindings to the command
                    // re-read it. It notifies CanAddNewCar too, because that property depends on
                    // this flag.
                    RaisePropertyChanged(() => ToggleEditModeCommand);
                    RaisePropertyChanged(() => CanAddNewCar);
                    RaisePropertyChanged(() => IsEditMode);
                }
            }
        }
        
        public bool CarsAvailable
        {
            get => _carsAvailable;
            
            private set
            {
                if (_carsAvailable != value)
                {
                    _carsAvailable = value;
                    
                    RaisePropertyChanged(() => CanAddNewCar);
                    RaisePropertyChanged(() => CarsAvailable);
                }
            }
        }
        
        /// <summary>
        /// With two cars and edit mode on this is false. With no cars it is false in either mode.
        /// </summary>
        public bool CanAddNewCar => !IsEditMode && CarsAvailable;

        public ObservableCollection<IViewModel> Content
        {
            get => content;
            
            private set
            {
                if (!Equals(Content, value))
                {
                    content = value;
                    RaisePropertyChanged(() => Content);
                }
            }
        }

        public string Title => Strings.SelectCar_Title;

        #endregion
        
        #region ViewModelBase implementations
        
        public override async Task InitializeAsync(SelectCarParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            _requestId = parameters.RequestId;

            // The fetch is awaited, so initialization finishes only after the operation does.
            // Cars_RetrieveSuccess runs only on success; after a failed fetch the retrieval signal
            // never fires and no car state reaches MapCars.
            await RetrieveCarsAsync();
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // CombineLatest emits once both sources have produced a value, then again on each new
            // car state. It passes the state through and drops the Unit. Work is subscribed on the
            // task pool and observed on the dispatcher, so MapCars sets bound properties on the UI
            // thread. TrackBy ties the subscription to LifecycleDisposable. For example, a state
            // that arrives before the fetch completes is held and delivered when the signal fires.
            _getCarsStateChangedCommand
                .Invoke()
                .CombineLatest(
                    _carsRetrieved,
                    (x, y) => x
                )
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(CarsState_Changed)
                .TrackBy(LifecycleDisposable);
        }

        private void CarsState_Changed(CarsState carsState)
        {
            // A null state or a null car list leaves the current content and flags untouched.
            if (carsState == null || carsState.Cars == null)
            {
                return;
            }
            
            MapCars(carsState.Cars);
        }
        #endregion
        
        #region private methods

        private async Task RetrieveCarsAsync()
        {
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _getCarsCommand.Invoke(token))
                .OnSuccess(Cars_RetrieveSuccess)
                .ExecuteAsync(default);
        }
        
        private void Cars_RetrieveSuccess()
        {
            // Unit carries no data. Only the fact that the fetch succeeded matters to the
            // CombineLatest in OnActivate.
            _carsRetrieved.OnNext(Unit.Default);
        }

        private void MapCars(IEnumerable<Car> cars)
        {
            var viewModelList = new List<IViewModel>();

            var items = new List<SelectCarItemViewModel>();
            foreach (var car in cars)
            {
                var item = SelectCarItemViewModel.Create(car);
                items.Add(item);
            }

            // Set before branching, so CanAddNewCar is re-evaluated whether the list is empty or
            // not.
            CarsAvailable = items.Any();

            if (CarsAvailable)
            {
                viewModelList.AddRange(items);

                EmptyStateViewModel = null;
            }
            else
            {
                // With no cars, an empty state offering AddNewCarCommand is shown and edit mode is
                // switched off. With cars, the empty state is cleared.
                EmptyStateViewModel = _emptyStateFactory.CreateNoCarsAddedEmptyState(AddNewCarCommand);
                IsEditMode = false;
            }

            // ReplaceWith swaps the items of the existing collection, so bindings to Content stay
            // attached. With no cars, Content ends up empty and the view has EmptyStateViewModel
            // instead.
            Content.ReplaceWith(viewModelList);
        }
        
        private void ToggleEditMode()
        {
            IsEditMode = !IsEditMode;
        }

        private void AddNewCar()
        {
            _locationNavigationService.NavigateToAddNewCar(this);
        }

        private async Task SelectCarAsync(SelectCarItemViewModel carItem)
        {
            // Without a request id or a selected item nothing happens, and no navigation takes
            // place.
            if (!string.IsNullOrEmpty(_requestId) && carItem != null)
            {
                _locationsMediator.Clear();
                
                // Loads the configuration stored under the request id, or a new one if none
                // exists. It sets the request id and the curbside car, then stores it back before
                // navigating, so whoever handles the Ok result reads the updated configuration.
                var orderConfiguration =
                    await _orderConfigurationContainer.GetOrCreateValueAsync(_requestId, () => new OrderConfiguration());
                orderConfiguration.RequestId = _requestId;
                    
                var carInfo = new Core.Services.Order.Models.CarInfo(carItem.Make, carItem.Model, carItem.Color);
                orderConfiguration.DeliveryInfo.CurbsideInfo = new Core.Services.Order.Models.CurbsideInfo(carInfo);

                await _orderConfigurationContainer.SetValueAsync(_requestId, orderConfiguration);
                
                // Returns through the location-flow result interface rather than SelectCarResult,
                // carrying the same request id.
                SetResult(ResultCode.Ok, new SelectLocationFlowResult(_requestId));
            }
        }
        
        private async Task RemoveCarAsync(SelectCarItemViewModel carItem)
        {
            // Make, Model and Color fill slots {0}, {1} and {2} of the confirmation message
            // format.
            var confirmationMessage = string.Format(
                Strings.SelectCar_RemoveCarConfirmation_Message_Format,
                carItem.Make,
                carItem.Model,
                carItem.Color
            );
            
            var removeCarConfirmed = await _userInteractionService.ShowConfirmationFlyoutAsync(
                title: Strings.SelectCar_RemoveCarConfirmation_Title,
                message: confirmationMessage,
                accept: Strings.ConfirmationDialog_Continue_Button,
                cancel: Strings.ConfirmationDialog_Cancel_Button
            );
            
            // Declining the flyout changes nothing.
            if (removeCarConfirmed)
            {
                // The car to remove is rebuilt from the item's three strings, so the request
                // identifies it by those values alone.
                var car = new Car(carItem.Make, carItem.Model, carItem.Color);
                var removeCarRequest = new RemoveCarRequest(car);

                // Content is not edited here. The shown list changes only when a new car state
                // reaches CarsState_Changed. Passing default supplies no cancellation token.
                await _operationFactory
                    .Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(token => _removeCarCommand.InvokeAsync(removeCarRequest, token))
                    .ExecuteAsync(default);
            }
        }
        
        private void NavigateBack()
        {
            // Reports Canceled and carries the request id back in a SelectCarResult.
            SetResult(ResultCode.Canceled, new SelectCarResult(_requestId));
        }

        /// <summary>
        /// The two SetResult overloads implement the two result interfaces. Each hands its result
        /// code and result to the navigation service's NavigateBack.
        /// </summary>
        public void SetResult(ResultCode resultCode, SelectCarResult result)
        {
            _locationNavigationService.NavigateBack(this, resultCode, result);
        }
        
        public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
        {
            _locationNavigationService.NavigateBack(this, resultCode, result);
        }
        #endregion
        
    }
}

/*
 * Coordinates a screen that switches between a map view and a list view of store locations, and
 * turns a chosen store into an order-option result for the dispatch flow. InitializeAsync reads
 * the launch parameters, sets the starting mode and may open store details straight away. A chosen
 * store comes back through SetResult or HandleResult. It may then be saved as a favorite and used
 * to set order options, and the flow is closed with the restaurant id. The mediator links this
 * view model to the map and list view models, whose loading status is shown while those steps run.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;
using System;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    public class MapLocationsViewModel : LifecycleViewModel<MapLocationsViewModelParameters>, ILifecycleViewModelWithResultHandler,
        ILifecycleViewModelWithResult<OrderOptionResult>
    {
        private readonly INavigationService _navigationService;
        private readonly IMapMediator _mapMediator;
        private readonly IOrderOptionsService _orderOptionsService;
        private readonly FlexiMvvm.Operations.IOperationFactory _operationFactory;
        private readonly IDispatchFlowNavigationService _flowNavigationService;
        private readonly IFavoriteLocationService _favoriteLocationService;

        /// <summary>
        /// Kept from InitializeAsync; SetResult reads SaveToFavorites and IgnoreOptionsChoosing
        /// from it, so a result must not arrive before initialization.
        /// </summary>
        private MapLocationsViewModelParameters _navigationParameter;

        /// <summary>
        /// Raised whenever SetMapMode runs; ToggleMode raises it once more after that.
        /// </summary>
        public Interaction ModeInteraction { get; } = new Interaction();

        public MapLocationsViewModel(INavigationService navigationService, IMapMediator mapMediator, IOrderOptionsService orderOptionsService,
            FlexiMvvm.Operations.IOperationFactory operationFactory, IDispatchFlowNavigationService flowNavigationService,
            IFavoriteLocationService favoriteLocationService)
        {
            _navigationService = navigationService;
            _mapMediator = mapMediator;
            _orderOptionsService = orderOptionsService;
            _operationFactory = operationFactory;
            _flowNavigationService = flowNavigationService;
            _favoriteLocationService = favoriteLocationService;
            // Registers itself with the mediator, which keeps only a weak reference, so the
            // mediator can forward results and mode changes to this instance.
            mapMediator.SetMapLocationsViewModel(this);
        }

        public Command ChangeModeCommand => CommandProvider.Get(ToggleMode, null, nameof(ChangeModeCommand));

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack, null, nameof(NavigateBackCommand));

        public Command<StoreDetailsParameters> NavigateToStoreDetailsCommand => CommandProvider.Get<StoreDetailsParameters>(NavigateToStoreDetails, null, nameof(NavigateToStoreDetailsCommand));

        private bool isMapMode;

        public bool IsMapMode
        {
            get => isMapMode;
            private set
            {
                if (isMapMode != value)
                {
                    isMapMode = value;
                    // Notifies for ChangeModeCommand too, so bindings on the command are refreshed
                    // when the mode flips.
                    RaisePropertyChanged(nameof(ChangeModeCommand));
                    RaisePropertyChanged(nameof(IsMapMode));
                }
            }
        }

        private bool canSelectAllStore;

        public bool IsCanSelectAllStore
        {
            get => canSelectAllStore;
            private set
            {
                if (canSelectAllStore != value)
                {
                    canSelectAllStore = value;
                    RaisePropertyChanged(nameof(IsCanSelectAllStore));
                }
            }
        }

        public override async Task InitializeAsync(MapLocationsViewModelParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            // StartFromMap chooses the first mode; the parameters are stored before
            // HandleNavigation so that a store-details result arriving later finds them.
            SetMapMode(parameters.StartFromMap);
            IsCanSelectAllStore = parameters.CanSelectAllStore;
            _navigationParameter = parameters;

            HandleNavigation(parameters);
        }

        private bool HandleNavigation(MapLocationsViewModelParameters parameters)
        {
            // When the caller passed store-details parameters, store details open at once instead
            // of waiting for a pick; the bool reports whether that happened.
            var storeDetailsParameters = parameters?.StoreDetailsParameters;

            if (storeDetailsParameters != null)
            {
                NavigateToStoreDetails(storeDetailsParameters);

                return true;
            }

            return false;
        }

        private void ToggleMode()
        {
            SetMapMode(!IsMapMode);
            ModeInteraction.RaiseRequested();
        }

        private void NavigateBack()
        {
            // Backing out of this screen ends the whole flow as Canceled.
            _flowNavigationService.NavigateBack(this, ResultCode.Canceled);
        }

        public void SetResult(ResultCode resultCode, StoreDetailsResultBase result)
        {
            // Any non-Ok code or a null result is passed on as a null result; Canceled and a null
            // result are handled before the result is read.
            var storeDetailsResult = resultCode == ResultCode.Ok && result != null
                ? new StoreDetailsMapLocationsResult(result.RestaurantId, result.ExternalId)
                : null;
            SetResult(resultCode, storeDetailsResult);
        }

        public async void SetResult(ResultCode resultCode, StoreDetailsMapLocationsResult result)
        {
            // Canceled from a child screen cancels the whole flow, not just the child step.
            if (resultCode == ResultCode.Canceled)
            {
                _flowNavigationService.NavigateBack(this, ResultCode.Canceled);
                return;
            }
            if (result == null)
            {
                return;
            }
            // Each step is awaited in turn: the favorite is stored first, then order options are
            // set, and only then is the flow closed with the restaurant id. Every operation
            // reports loading on whichever of the map or list view model is showing.
            if (_navigationParameter.SaveToFavorites)
            {
                await _operationFactory.Create(GetCurrentViewModelObject())
                    .WithLoadingNotification()
                    .WithExpressionAsync(async _ => 
                    {
                        await _favoriteLocationService.SetFavoriteLocationAsync(result.RestaurantId);
                    }).ExecuteAsync();
            }

            if (!_navigationParameter.IgnoreOptionsChoosing)
            {
                await _operationFactory.Create(GetCurrentViewModelObject())
                    .WithLoadingNotification()
                    .WithExpressionAsync(_ => _orderOptionsService.SetOrderOptionsAsync(result.RestaurantId)).ExecuteAsync();
            }

            _flowNavigationService.CloseFlow(this, resultCode, new OrderOptionResult
            {
                RestaurantId = result.RestaurantId
            });
        }

        /// <summary>
        /// Receives the store-details screen's result. A changed favorite state refreshes both the
        /// map and the list, whatever the code. Only an Ok result goes on to complete the
        /// selection; for example, Canceled with a favorite toggled refreshes both views and then
        /// stops.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            if (result is StoreDetailsResult storeDetailsResult)
            {
                if (storeDetailsResult.WasFavoriteStateChanged)
                {
                    _mapMediator.TriggerFavoriteStoresMapUpdate();
                    _mapMediator.TriggerFavoriteStoresLocationsListUpdate();
                }

                if (resultCode == ResultCode.Ok)
                {
                    SetResult(resultCode, new StoreDetailsMapLocationsResult(storeDetailsResult.RestaurantId, storeDetailsResult.ExternalId));
                }
            }
        }

        private void NavigateToStoreDetails(StoreDetailsParameters parameters)
            => _navigationService.NavigateToStoreDetails(this, parameters);

        private void SetMapMode(bool isMapMode)
        {
            IsMapMode = isMapMode;
            ModeInteraction.RaiseRequested();
        }

        private IViewModelWithLoadingStatus GetCurrentViewModelObject()
        {
            // Picks the view model on screen by IsMapMode; the cast gives both branches of the
            // conditional one type.
            return IsMapMode
                ? (IViewModelWithLoadingStatus)_mapMediator.GetMapViewModel()
                : _mapMediator.GetLocationsViewModel();
        }

        /// <summary>
        /// Results of this type are ignored.
        /// </summary>
        public void SetResult(ResultCode resultCode, OrderOptionResult result)
        {
        }
    }
}

/*
 * Shows the selected location's menu as category rows framed by a header row and a footer row, or
 * a no-location notice when the ordering state has no location. InitializeAsync ties the order bar
 * and the location confirmation to this view model and then handles deep-link parameters: it first
 * configures the order for the linked location and mode, then opens the linked submenu. Each
 * activation subscribes to ordering-state changes. Every change loads the menu for that state's
 * location, and OnMenuChanged rebuilds the rows on the dispatcher. The view binds to MenuItems,
 * IsMenuAvailable and IsNoLocationSelected, which these steps keep in step with one another.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.Submenu;
using Microsoft.Extensions.Logging;
using ImageDescriptor = WelneRo.BrilaRex.Presentation.ViewModels.Shared.ImageDescriptor;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Menu
{
    /// <summary>
    /// Menu tab: the categories of the selected location's menu between a header and a footer row;
    /// without a selected location it shows the no-location notice instead.
    /// </summary>
    public class MenuViewModel : LifecycleViewModelBase<MenuParameters>, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly IOrderingStateService _orderingStateService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IMenuService _menuService;
        private readonly IChangeLocationConfirmationInteractor _changeLocationConfirmationInteractor;
        private readonly IUserInteractionService _userInteractionService;

        private bool _isNoLocationSelected;
        private bool _isMenuAvailable;

        public MenuViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IOrderingStateService orderingStateService,
            ISchedulerProvider schedulerProvider,
            IMenuService menuService,
            IOrderBarInteractor orderBarInteractor,
            IChangeLocationConfirmationInteractor changeLocationConfirmationInteractor,
            IUserInteractionService userInteractionService)
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _logger = loggerFactory.CreateLogger<MenuViewModel>();
            _orderingStateService = orderingStateService;
            _schedulerProvider = schedulerProvider;
            _menuService = menuService;
            _changeLocationConfirmationInteractor = changeLocationConfirmationInteractor;
            _userInteractionService = userInteractionService;

            // The order bar and the confirmation interactor get the operation factory here in the
            // constructor, so both have it before InitializeAsync calls their initialization.
            OrderBar = new OrderBarViewModel(orderBarInteractor, new OrderBarContext(Strings.Menu_Title_Text));
            orderBarInteractor.SetOperationFactory(operationFactory);
            changeLocationConfirmationInteractor.SetOperationFactory(operationFactory);

            EmptyStateViewModel = new AlternativeScreenStateComponentViewModel
            {
                Title = Strings.Menu_EmptyState_Location_Text,
                Description = Strings.Menu_EmptyState_LocationDescription_Text,
                ActionTitle = Strings.Menu_EmptyState_LocationButton_Text,
                StateImage = ImageDescriptor.NoLocationImage
            };
            // The notice's button opens the same location selection as the order bar.
            EmptyStateViewModel.SetPrimaryAction(() => OrderBar.NavigateToLocationSelectionCommand.Execute());
        }

        public string Title => Strings.Menu_Title_Text;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public OrderBarViewModel OrderBar { get; }

        public AlternativeScreenStateComponentViewModel EmptyStateViewModel { get; }

        /// <summary>
        /// The instance never changes, because the property has only a getter. OnMenuChanged
        /// refills it, so the view's binding to this collection stays valid across reloads.
        /// </summary>
        public ObservableCollection<IMenuItemViewModel> MenuItems { get; } = new ObservableCollection<IMenuItemViewModel>();

        public bool IsNoLocationSelected
        {
            get => _isNoLocationSelected;
            private set
            {
                // An unchanged value returns early, so repeated loads for the same location raise
                // no extra notification.
                if (_isNoLocationSelected == value)
                {
                    return;
                }

                _isNoLocationSelected = value;
                RaisePropertyChanged(nameof(IsNoLocationSelected));
            }
        }

        /// <summary>
        /// True once a menu with at least one category is shown for the selected location.
        /// </summary>
        public bool IsMenuAvailable
        {
            get => _isMenuAvailable;
            private set
            {
                if (_isMenuAvailable == value)
                {
                    return;
                }

                _isMenuAvailable = value;
                RaisePropertyChanged(nameof(IsMenuAvailable));
            }
        }

        /// <summary>
        /// The command receives taps on any row, header and footer included; NavigateToSubmenu
        /// filters those out.
        /// </summary>
        public Command<IMenuItemViewModel> NavigateToSubmenuCommand => CommandProvider.Get<IMenuItemViewModel>(NavigateToSubmenu);

        public override async Task InitializeAsync(MenuParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // These run on every initialization, before any deep-link step, so the order bar is
            // tied to this screen even when no parameters are given.
            OrderBar.Initialize(this);
            _changeLocationConfirmationInteractor.Init(this);

            // A deep link's location and mode configure the order first, so the category or product opens at that store.
            if (parameters?.LocationId > 0)
            {
                // This is skipped when parameters is null or LocationId is not above 0, because
                // the lifted comparison with null is false. The operation is awaited, so the
                // submenu below opens only after it has finished.
                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(token => _orderingStateService.EnsureOrderConfigurationAsync(parameters.DeliveryMode, parameters.LocationId))
                    .ExecuteAsync(LifecycleCancellationToken);
            }

            // A deep link into a category or product opens that submenu on top of the menu.
            var submenuParameters = parameters?.SubmenuParameters;

            if (submenuParameters != null)
            {
                _navigationService.NavigateToSubmenu(this, submenuParameters);
            }
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Each change of ordering state reloads the menu for the location it holds.
            var orderingStateChanged = _orderingStateService.OrderingStateChanged.SubscribeOn(_schedulerProvider.TaskPool);

            // The order bar gets the same state stream, moved to the dispatcher, and its
            // subscription ends with the same lifecycle disposable as the menu load below.
            OrderBar.Activate(orderingStateChanged.ObserveOn(_schedulerProvider.Dispatcher), LifecycleDisposable);

            // The hop to the dispatcher before loading makes LoadMenuAsync set
            // IsNoLocationSelected on the dispatcher. FromAsync emits when its task completes,
            // possibly on another thread, so the second ObserveOn brings OnMenuChanged back to the
            // dispatcher before it touches MenuItems. A null state passes a null location id,
            // which shows the notice.
            orderingStateChanged.ObserveOn(_schedulerProvider.Dispatcher)
                .SelectMany(state => Observable.FromAsync(() => LoadMenuAsync(state?.LocationId)))
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(OnMenuChanged)
                .TrackBy(LifecycleDisposable);
        }

        /// <summary>
        /// Without a location no request is made and null is returned, which shows the notice.
        /// </summary>
        private async Task<WelneRo.Framework.Core.Services.Menu.Menu> LoadMenuAsync(long? locationId)
        {
            // The flag is set before the request, so the notice shows or hides at once while the
            // load is still running.
            IsNoLocationSelected = !locationId.HasValue;

            WelneRo.Framework.Core.Services.Menu.Menu result = null;

            if (locationId.HasValue)
            {
                // A failed request is only logged at debug level. The result stays null, so
                // OnMenuChanged clears the rows exactly as it does when there is no location.
                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(cancellationToken => _menuService.GetMenuAsync(locationId.Value, cancellationToken))
                    .OnSuccess(menu => result = menu)
                    .OnError<Exception>(handler => _logger.LogDebug(handler.Exception, "Get menu failed. LocationId={LocationId}.", locationId))
                    .ExecuteAsync(LifecycleCancellationToken);
            }

            return result;
        }

        private void OnMenuChanged(WelneRo.Framework.Core.Services.Menu.Menu menu)
        {
            // Only Category entries become rows, and other item types are dropped. Example: a menu
            // with three categories and two other items gives five rows: the header, the three
            // categories and the footer.
            var categories = menu?.MenuItems
                .Where(item => item.Type == MenuItemType.Category)
                .Select(MenuItemViewModel.Create)
                .ToList();

            // A null menu (no location or a failed load) and a menu without categories both end
            // here, leaving an empty list and IsMenuAvailable false.
            if (categories is null || !categories.Any())
            {
                IsMenuAvailable = false;
                MenuItems.Clear();
                return;
            }

            // The new rows are built in a separate collection and applied with a single
            // ReplaceWith call. IsMenuAvailable turns true only after MenuItems holds them.
            var items = new ObservableCollection<IMenuItemViewModel> { new MenuHeaderItemViewModel() };
            items.AddRange(categories);
            items.Add(new MenuFooterItemViewModel());

            MenuItems.ReplaceWith(items);
            IsMenuAvailable = true;
        }

        private void NavigateToSubmenu(IMenuItemViewModel menuItem)
        {
            // Only a category row opens a submenu; a tap on the header or footer row does nothing.
            if (!(menuItem is MenuItemViewModel item))
            {
                return;
            }

            // The submenu receives the tapped category's id and title.
            _navigationService.NavigateToSubmenu(this, new SubmenuParameters
            {
                CategoryId = item.Id,
                СategoryTitle = item.Title
            });
        }

        /// <summary>
        /// Results of screens opened from the order bar (location selection, basket) go back to it.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            OrderBar.HandleResult(resultCode, result);
        }
    }
}

/*
 * Shows one menu category as grouped sections that are rebuilt whenever the ordering state
 * changes. InitializeAsync stores the title and category id from the parameters, and this shared
 * id is what every later load reads. OnActivate feeds the ordering-state stream both to the order
 * bar and to a chain that loads the category for the state's location, then hands the result to
 * OnCategoryChanged on the dispatcher. OnCategoryChanged swaps in the new sections. Picking a
 * product opens its details. A product-flow result comes back through HandleResult, and any other
 * result is passed on to the order bar.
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
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Submenu
{
    /// <summary>
    /// One menu category: its own products first under an empty header, then one section per
    /// subcategory; a product id passed at navigation opens that product directly.
    /// </summary>
    public class SubmenuViewModel : LifecycleViewModelBase<SubmenuParameters>, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly IOrderingStateService _orderingStateService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IMenuService _menuService;
        private readonly IUserInteractionService _userInteractionService;

        /// <summary>
        /// Backing field for Title, written only through its setter so changes are announced.
        /// </summary>
        private string _title;
        /// <summary>
        /// Set once in InitializeAsync and read by every load; if it is null or empty, each load
        /// returns null and the list is cleared.
        /// </summary>
        private string _categoryId;

        public SubmenuViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IOrderingStateService orderingStateService,
            ISchedulerProvider schedulerProvider,
            IMenuService menuService,
            IOrderBarInteractor orderBarInteractor,
            IUserInteractionService userInteractionService)
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _logger = loggerFactory.CreateLogger<SubmenuViewModel>();
            _orderingStateService = orderingStateService;
            _schedulerProvider = schedulerProvider;
            _menuService = menuService;
            _userInteractionService = userInteractionService;

            // The order bar's context carries the menu title text, not the category title.
            OrderBar = new OrderBarViewModel(orderBarInteractor, new OrderBarContext(Strings.Menu_Title_Text));
            // The same operation factory this view model uses is passed to the order bar
            // interactor.
            orderBarInteractor.SetOperationFactory(operationFactory);
        }

        /// <summary>
        /// Each inner collection pairs a section header with its product rows; OnCategoryChanged
        /// clears it or replaces its contents as a whole.
        /// </summary>
        public ObservableCollection<ObservableCollection<SubmenuItemViewModel, SubmenuProductItemViewModel>> CategoryGroupingItems { get; } =
            new ObservableCollection<ObservableCollection<SubmenuItemViewModel, SubmenuProductItemViewModel>>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public OrderBarViewModel OrderBar { get; }

        public string Title
        {
            get => _title;
            private set
            {
                // An ordinal comparison against the current value skips the change notification
                // when the title is unchanged, including when both values are null.
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public Command<SubmenuProductItemViewModel> ProductItemSelectedCommand => CommandProvider.Get<SubmenuProductItemViewModel>(SelectProduct);

        public override async Task InitializeAsync(SubmenuParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // With null parameters both the title and the category id stay null, so later loads
            // make no request and the list stays empty.
            Title = parameters?.СategoryTitle;
            _categoryId = parameters?.CategoryId;
            // The order bar is initialized with this view model before OnActivate later hands it
            // the state stream.
            OrderBar.Initialize(this);

            // A deep-linked product opens its details straight away.
            var productDetailsParameters = parameters?.ProductDetailsParameters;

            if (productDetailsParameters != null)
            {
                _navigationService.NavigateToProductDetails(this, productDetailsParameters);
            }
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Each change of ordering state reloads the category for the location it holds.
            var orderingStateChanged = _orderingStateService.OrderingStateChanged.SubscribeOn(_schedulerProvider.TaskPool);

            // The order bar receives the same state stream observed on the dispatcher and is
            // disposed with the lifecycle, as the load chain is.
            OrderBar.Activate(orderingStateChanged.ObserveOn(_schedulerProvider.Dispatcher), LifecycleDisposable);

            // SelectMany does not cancel an earlier load when a new state arrives, so loads can
            // overlap, and each result replaces the list in the order the loads finish. A null
            // state passes a null location, which yields an empty list.
            orderingStateChanged.ObserveOn(_schedulerProvider.Dispatcher)
                .SelectMany(state => Observable.FromAsync(() => LoadCategoryAsync(state?.LocationId)))
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(OnCategoryChanged)
                .TrackBy(LifecycleDisposable);
        }

        /// <summary>
        /// Without a location or category no request is made and null is returned, which empties
        /// the list.
        /// </summary>
        private async Task<MenuItem> LoadCategoryAsync(long? locationId)
        {
            // Stays null when the operation fails, because the error is only logged, so a failed
            // load clears the list just as a missing location does.
            MenuItem result = null;

            if (locationId.HasValue && !string.IsNullOrEmpty(_categoryId))
            {
                // The load runs with a loading notification and is cancelled through
                // LifecycleCancellationToken.
                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(cancellationToken => _menuService.GetCategoryAsync(locationId.Value, _categoryId, cancellationToken))
                    .OnSuccess(category => result = category)
                    .OnError<Exception>(handler => _logger.LogDebug(handler.Exception, "Get category failed. CategoryId={CategoryId}.", _categoryId))
                    .ExecuteAsync(LifecycleCancellationToken);
            }

            return result;
        }

        private void OnCategoryChanged(MenuItem category)
        {
            if (category is null)
            {
                CategoryGroupingItems.Clear();
                return;
            }

            var groups = new ObservableCollection<ObservableCollection<SubmenuItemViewModel, SubmenuProductItemViewModel>>();

            // Products placed straight under the category form the first section, with an empty
            // header.
            var directProducts = category.Items.Where(item => item.Type == MenuItemType.Product).ToList();

            // The header for this first section carries the category's own id and name but is
            // flagged IsEmpty.
            if (directProducts.Any())
            {
                var header = new SubmenuItemViewModel { IsEmpty = true, Id = category.Id, Title = category.Name };
                groups.Add(new ObservableCollection<SubmenuItemViewModel, SubmenuProductItemViewModel>(
                    header,
                    directProducts.Select(product => SubmenuProductItemViewModel.Create(product, category.Name))));
            }

            // Each subcategory becomes a section whose header and rows come from the factory.
            // Items that are neither products nor categories appear in no section.
            groups.AddRange(category.Items
                .Where(item => item.Type == MenuItemType.Category)
                .Select(SubmenuItemViewModelFactory.CreateCategorySubmenuItemViewModel)
                .Select(section => new ObservableCollection<SubmenuItemViewModel, SubmenuProductItemViewModel>(section, section.ProductItems)));

            // ReplaceWith swaps all sections in one step rather than the list being cleared and
            // then refilled.
            CategoryGroupingItems.ReplaceWith(groups);
        }

        private void SelectProduct(SubmenuProductItemViewModel productItem)
        {
            // Only the product id is passed on, and the details screen works from that id.
            _navigationService.NavigateToProductDetails(this, new ProductDetailsParameters(productItem.Id));
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            // Product details closes Ok with its "added" message; other results go to the order bar.
            if (result is SelectProductFlowResult selectProductFlowResult)
            {
                // The notification shows only for Ok; any other code for this result is dropped
                // and never reaches the order bar.
                if (resultCode == ResultCode.Ok)
                {
                    _userInteractionService.ShowInAppMessageNotification(selectProductFlowResult.UserNotificationMessage);
                }

                return;
            }

            // Every result other than the product flow's goes to the order bar, whatever its code.
            OrderBar.HandleResult(resultCode, result);
        }
    }
}

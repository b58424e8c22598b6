/*
 * Drives a submenu screen that shows one menu category's products and subcategories and reacts to
 * changes in ordering state. InitializeAsync stores the title and category id, wires up the
 * interactor and order bar, optionally opens a product's details at once, and then completes a
 * TaskCompletionSource. OnActivate waits on that source before subscribing to
 * OrderingStateChanged, so reloading never starts before initialization ends. Each state change
 * loads the category for the new location and rebuilds CategoryGroupingItems. Product taps, back
 * navigation and returned results are handed to the submenu interactor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.AppConstants;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.EmptySectionHeader;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Views;
using WelneRo.Framework.Core.Services.Concurrency;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Presentation.Views.Menu.Submenu
{
    /// <summary>
    /// Defines Submenu ViewModel
    /// </summary>
    public class SubmenuViewModel : LifecycleViewModelBase<SubmenuParameters>, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        #region Fields

        /// <summary>
        /// Receives navigation and result handling; it is bound to this view model in
        /// InitializeAsync.
        /// </summary>
        private readonly ISubmenuInteractor _submenuInteractor;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly IOrderingStateService _orderingStateService;
        private readonly ISchedulerProvider _schedulerService;
        private IFeatureTogglesService _featureTogglesService;
        private readonly IGetCategoryCommand _getCategoryCommand;

        private string _title;
        private string _categoryId;
        /// <summary>
        /// Completed with true at the end of InitializeAsync. OnActivate awaits its Task, so its
        /// subscriptions wait until initialization, including any direct navigation to product
        /// details, has finished.
        /// </summary>
        private readonly TaskCompletionSource<bool> _initializationCompletionSource = new TaskCompletionSource<bool>();

        #endregion

        #region Constructors

        public SubmenuViewModel(IOperationFactory operationFactory,
                                ILoggerFactory loggerFactory,
                                IOrderingStateService orderingStateService,
                                ISchedulerProvider schedulerService,
                                IGetCategoryCommand getCategoryCommand,
                                IOrderBarInteractor orderBarInteractor,
                                ISubmenuInteractor submenuInteractor,
                                IFeatureTogglesService featureTogglesService)
        {
            _submenuInteractor = submenuInteractor;
            _operationFactory = operationFactory;
            _logger = loggerFactory.CreateLogger<SubmenuViewModel>();
            _orderingStateService = orderingStateService;
            _schedulerService = schedulerService;
            _getCategoryCommand = getCategoryCommand;
            _featureTogglesService = featureTogglesService;

            // The order bar gets the submenu page name as its context, and the interactor is given
            // the same operation factory this view model uses.
            var orderBarContext = new OrderBarContext(WelneRo.Framework.Resources.Strings.PageName_Submenu);
            OrderBar = new OrderBarViewModel(orderBarInteractor, orderBarContext);

            orderBarInteractor.SetOperationFactory(operationFactory);
        }

        #endregion

        #region Public members

        /// <summary>
        /// Category submenu items.
        /// </summary>
        public ObservableCollection<ObservableCollection<ISectionHeaderViewModel, SubmenuProductItemViewModel>> CategoryGroupingItems { get; } = new ObservableCollection<ObservableCollection<ISectionHeaderViewModel, SubmenuProductItemViewModel>>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Category title
        /// </summary>
        public string Title
        {
            get => _title;
            private set
            {
                // Ordinal comparison skips the PropertyChanged event when the title is unchanged,
                // including null to null.
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// Category id
        /// </summary>
        public string CategoryId
        {
            get => _categoryId;
            private set
            {
                if (string.Equals(_categoryId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _categoryId = value;
                RaisePropertyChanged(nameof(CategoryId));
            }
        }

        /// <summary>
        /// Order bar viewModel.
        /// </summary>
        public OrderBarViewModel OrderBar { get; }

        /// <summary>
        /// Command to perform navigation to details page.
        /// </summary>
        public Command<SubmenuProductItemViewModel> ProductItemSelectedCommand => CommandProvider.Get<SubmenuProductItemViewModel>(SelectProduct);

        /// <summary>
        /// Command to perform navigation back.
        /// </summary>
        public Command BackCommand => CommandProvider.Get(Back);

        #endregion

        #region ViewModel

        /// <summary>
        /// Order matters here. The interactor and order bar are initialized before
        /// HandleNavigationAsync, because a matching product is opened through the interactor. The
        /// completion source is set last, and the bool returned by HandleNavigationAsync is not
        /// used.
        /// </summary>
        public override async Task InitializeAsync(SubmenuParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            Title = parameters.CategoryTitle;
            CategoryId = parameters.CategoryId;
            _submenuInteractor.Initialize(this);
            OrderBar.Initialize(this);

            await HandleNavigationAsync(parameters);
            _initializationCompletionSource.SetResult(true);
        }

        /// <summary>
        /// Returns true only when the parameters carry product details and a product with that
        /// ProductId is found in the freshly loaded submenu and selected. It loads the ordering
        /// state and the category itself, because OnActivate's subscription waits for
        /// initialization to finish.
        /// </summary>
        private async Task<bool> HandleNavigationAsync(SubmenuParameters parameters)
        {
            if (parameters is null)
                return false;

            ProductDetailsParameters productDetailsParameters = parameters.ProductDetailsParameters;

            if (productDetailsParameters != null)
            {
                // A null state, for example after a failed load, ends navigation with false and
                // leaves the list empty.
                OrderingState orderingState = await LoadOrderConfigurationAsync();

                if (orderingState is null)
                    return false;

                // LoadSubmenu returns null when given no location; OnSubmenuChanged then clears
                // the list, and the search below finds nothing.
                MenuItem menuItem = await LoadSubmenu(orderingState.LocationId, parameters.CategoryId);

                OnSubmenuChanged(menuItem);

                // Searches every group, both the direct product group and each subcategory, for
                // the first item whose Id equals the requested ProductId. For example, ProductId
                // "p1" matches the first row with Id "p1" in whichever group holds it.
                SubmenuProductItemViewModel item = CategoryGroupingItems.SelectMany(item => item)
                                                                     .FirstOrDefault(item => item.Id == productDetailsParameters.ProductId);

                if (item != null)
                {
                    SelectProduct(item);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This is async void, so the await returns control to the caller at once; the
        /// subscriptions below are created only after initialization completes.
        /// </summary>
        protected override async void OnActivate()
        {
            base.OnActivate();

            await _initializationCompletionSource.Task;

            // The subscription to the service is made on the task pool, while every emission is
            // moved to the dispatcher before it reaches the order bar or the reload chain.
            var orderingStateChanged = _orderingStateService.OrderingStateChanged.SubscribeOn(_schedulerService.TaskPool);

            OrderBar.Activate(orderingStateChanged.ObserveOn(_schedulerService.Dispatcher), LifecycleDisposable);

            // Each state change starts an asynchronous category load for its location with the
            // current CategoryId; a null state passes a null location, which yields null and
            // clears the list. Results are moved back to the dispatcher before OnSubmenuChanged
            // touches the bound collection, and the subscription is disposed with
            // LifecycleDisposable.
            orderingStateChanged.ObserveOn(_schedulerService.Dispatcher)
                .SelectMany(x => Observable.FromAsync(() => LoadSubmenu(x?.LocationId, CategoryId)))
                .ObserveOn(_schedulerService.Dispatcher)
                .Subscribe(OnSubmenuChanged).TrackBy(LifecycleDisposable);
        }

        /// <summary>
        /// Returns null unless the operation succeeds, because the result is assigned only in
        /// OnSuccess. The load shows a loading notification and is cancelled with the lifecycle
        /// token.
        /// </summary>
        private async Task<OrderingState> LoadOrderConfigurationAsync()
        {
            OrderingState orderingState = null;

            await _operationFactory.Create(this)
                                  .WithLoadingNotification()
                                  .WithExpressionAsync(ct => _orderingStateService.GetValueAsync())
                                  .OnSuccess(result => orderingState = result)
                                  .ExecuteAsync(LifecycleCancellationToken);

            return orderingState;
        }

        /// <summary>
        /// Rebuilds the grouped list in full. It starts with one group under an empty header
        /// holding the category's direct products, if there are any, then adds one group per
        /// subcategory headed by its SubmenuItemViewModel. For example, a category with two
        /// products and one subcategory yields two groups. Items of any other type are left out.
        /// </summary>
        private void OnSubmenuChanged(MenuItem menuItem)
        {
            if (menuItem is null)
            {
                CategoryGroupingItems.Clear();
                return;
            }

            // Groups are collected here first, so the bound collection is touched only once, by
            // ReplaceWith, after every group is built.
            var newItemsCollection = new ObservableCollection<ObservableCollection<ISectionHeaderViewModel, SubmenuProductItemViewModel>>();
            List<MenuItem> menuItems = menuItem.Items.Where(item => item.Type == MenuItemType.Product)
                                               .ToList();

            if (menuItems.Any())
            {
                // Each item's own MenuItem Name is passed as categoryName, not this category's
                // title.
                List<SubmenuProductItemViewModel> products = menuItems.Select(subcategory => SubmenuProductItemViewModel.Create(subcategory, subcategory.Name))
                                                                      .ToList();
                var newProductItem = new ObservableCollection<ISectionHeaderViewModel, SubmenuProductItemViewModel>(new EmptySectionHeaderViewModel(), products);
                newItemsCollection.Add(newProductItem);
            }

            List<ObservableCollection<ISectionHeaderViewModel, SubmenuProductItemViewModel>> categoryItems = menuItem.Items.Where(item => item.Type == MenuItemType.Category)
                                                                                                                          .Select(subcategory => SubmenuItemViewModel.Create(subcategory))
                                                                                                                          .Select(item => new ObservableCollection<ISectionHeaderViewModel, SubmenuProductItemViewModel>(item, item.ProductItems))
                                                                                                                          .ToList();

            newItemsCollection.AddRange(categoryItems);
            CategoryGroupingItems.ReplaceWith(newItemsCollection);

            // Impressions are tracked on every rebuild; the view-item event is sent only when the
            // analytics feature toggle is on.
            AppAnalytics.Instance.TrackImpression(CategoryGroupingItems);
            if (_featureTogglesService.IsAnalyticsNapkynChangesEnabled())
            {
                AppAnalytics.Instance.TrackViewItem(CategoryGroupingItems);
            }
        }

        /// <summary>
        /// Without a location no request is made and null is returned, which callers treat as an
        /// empty submenu. The result also stays null if the operation fails or is cancelled,
        /// because it is set only in OnSuccess.
        /// </summary>
        private async Task<MenuItem> LoadSubmenu(long? locationId, string categoryId)
        {
            MenuItem result = null;

            if (locationId.HasValue)
            {
                await _operationFactory.Create(this)
                                      .WithLoadingNotification()
                                      .WithExpressionAsync(cancelToken => _getCategoryCommand.InvokeAsync(new GetCategoryRequest(locationId.Value, categoryId), cancelToken))
                                      .OnSuccess(res => result = res)
                                      .ExecuteAsync(LifecycleCancellationToken);
            }

            return result;
        }

        #endregion

        #region Commands

        private void Back()
        {
            _submenuInteractor.Back();
        }

        /// <summary>
        /// Navigation is requested before analytics are sent; the select-item event receives the
        /// whole grouped list together with the feature toggle value.
        /// </summary>
        private void SelectProduct(SubmenuProductItemViewModel productItem)
        {
            _submenuInteractor.NavigateToProductDetails(productItem);

            Application.Analytics.Analytics.Current.TrackMenuItem(productItem.Title, productItem.CategoryName);
            bool isNewAnalyticsChangesEnabled = _featureTogglesService.IsAnalyticsNapkynChangesEnabled();
            AppAnalytics.Instance.TrackSelectItem(productItem, CategoryGroupingItems, isNewAnalyticsChangesEnabled);
        }

        #endregion

        /// <summary>
        /// Passes results returned from another screen straight to the submenu interactor.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            _submenuInteractor.HandleResult(resultCode, result);
        }
    }
}

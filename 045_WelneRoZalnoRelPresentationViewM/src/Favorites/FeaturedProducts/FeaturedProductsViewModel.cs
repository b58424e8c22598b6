/*
 * Loads featured products together with the user's dietary restrictions, turns them into item view
 * models and exposes them as a bindable read-only list fed by a DynamicData cache. Loading runs
 * inside a framework operation that shows a loading notification and logs errors. It records
 * failures in IsErrorState and marks the data initialized at the end. The empty and invalid flags
 * are re-raised on every cache change. Opening a product navigates straight to details when order
 * options are initialized. Otherwise the product is remembered and the order-type flow is started,
 * and HandleResult resumes navigation once that flow returns Ok.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DynamicData;
using DynamicData.Binding;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Domain.FeaturedProduct;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FeaturedProducts
{
    public class FeaturedProductsViewModel : LifecycleViewModel, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        private readonly IFeaturedProductsService _featuredProductsService;
        private readonly IOperationFactory _operationFactory;
        private readonly INavigationService _navigationService;
        private readonly IUserService _userService;
        private readonly IOrderOptionsService _orderOptionsService;
        private readonly ILogger _logger;
        private IList<string>? _userDietaryRestrictions;
        private readonly ReadOnlyObservableCollection<FeaturedProductsItemViewModel> _featuredProducts;
        private bool _isDataInitialized;
        private bool _isErrorState;
        private FeaturedProductsItemViewModel? _selectedProduct;
        /// <summary>
        /// Keyed by item Id, so products sharing an Id collapse to one entry, with AddOrUpdate
        /// letting the later one replace the earlier.
        /// </summary>
        private readonly SourceCache<FeaturedProductsItemViewModel, long> _featuredProductsCache = new SourceCache<FeaturedProductsItemViewModel, long>(t => t.Id);
        private readonly DisposableCollection _disposables = new DisposableCollection();
        /// <summary>
        /// Starts true and is only ever cleared in this class, so the refresh command loads data at
        /// most once per instance.
        /// </summary>
        private bool _needRefresh = true;

        public FeaturedProductsViewModel(
            IFeaturedProductsService featuredProductsService,
            IOperationFactory operationFactory,
            INavigationService navigationService,
            ILoggerFactory loggerFactory,
            IUserService userService,
            IUserInteractionService userInteractionService,
            IOrderOptionsService orderOptionsService)
        {
            _featuredProductsService = featuredProductsService;
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _userService = userService;
            _orderOptionsService = orderOptionsService;
            _logger = loggerFactory.CreateLogger<FeaturedProductsViewModel>();

            // Bind keeps FeaturedProducts in step with the cache, and the subscription re-raises
            // the derived state flags for each change set. The subscription is held in
            // _disposables.
            _featuredProductsCache.Connect()
                .Bind(out _featuredProducts)
                .Subscribe(OnFeaturedProductsCollectionChanged)
                .DisposeWith(_disposables);
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public Command RefreshFeaturedCommand =>
            CommandProvider.GetForAsync(RefreshFeaturedProductsIfRequiredAsync);

        public ReadOnlyObservableCollection<FeaturedProductsItemViewModel> FeaturedProducts => _featuredProducts;

        /// <summary>
        /// Stays false until the first load has finished, so a list that is still empty while data
        /// is being fetched is not reported as the empty state.
        /// </summary>
        public bool IsEmptyState => IsDataInitialized && FeaturedProducts != null && !FeaturedProducts.Any();

        private bool IsDataInitialized
        {
            get => _isDataInitialized;
            set
            {
                if (_isDataInitialized == value) return;

                // IsEmptyState and IsNotValid are computed from this flag, so their notifications
                // are raised along with it.
                _isDataInitialized = value;
                RaisePropertyChanged(nameof(IsEmptyState));
                RaisePropertyChanged(nameof(IsNotValid));
                RaisePropertyChanged(nameof(IsDataInitialized));
            }
        }

        public bool IsErrorState
        {
            get => _isErrorState;
            private set
            {
                if (_isErrorState == value) return;
                _isErrorState = value;
                RaisePropertyChanged(nameof(IsNotValid));
                RaisePropertyChanged(nameof(IsErrorState));
            }
        }

        public bool IsNotValid => IsEmptyState || IsErrorState;

        private FeaturedProductsItemViewModel? SelectedProduct
        {
            get => _selectedProduct;
            set
            {
                if (Equals(_selectedProduct, value)) return;
                _selectedProduct = value;
                RaisePropertyChanged(nameof(SelectedProduct));
            }
        }

        public Command<FeaturedProductsItemViewModel> ShowProductDetailsCommand =>
            CommandProvider.Get<FeaturedProductsItemViewModel>(ShowProductDetails);

        public async Task RefreshFeaturedProductsIfRequiredAsync()
        {
            // The flag is cleared before awaiting, so an execution that starts after this check
            // returns at once instead of starting a second load.
            if (_needRefresh)
            {
                _needRefresh = false;
                await RefreshFeaturedProductsAsync();
            }
        }

        private async Task RefreshFeaturedProductsAsync(bool suppressError = false)
        {
            // Clears an earlier error before the new attempt; LoadFeaturedProductsAsync sets it
            // again if this attempt fails.
            IsErrorState = false;

            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => LoadFeaturedProductsAsync(cancellationToken))
                .OnError<Exception>(error =>
                {
                    _logger.LogDebug(error.Exception, error.Exception.FormatForLog("Load featured products failed.", nameof(RefreshFeaturedProductsAsync)));

                    // The only call here uses the default false, so the error is logged but not
                    // marked handled.
                    error.Handled = suppressError;
                })
                .OnFinish(() => IsDataInitialized = true)
                .ExecuteAsync();
        }

        private async Task LoadFeaturedProductsAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                // Both requests start before either is awaited, so they run concurrently. WhenAll
                // waits for both and throws if either fails, and the awaits that follow only read
                // already completed results.
                var getUserDietaryRestrictionsTask = _userService.GetUserDietaryRestrictionsAsync();
                var getFeaturedProductsTask = _featuredProductsService.GetFeaturedProductsAsync(cancellationToken);
                await Task.WhenAll(getUserDietaryRestrictionsTask, getFeaturedProductsTask);

                _userDietaryRestrictions = await getUserDietaryRestrictionsTask;
                var products = await getFeaturedProductsTask;
                HandleFeaturedProductsUpdate(products);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception)
            {
                IsErrorState = true;
                throw;
            }
        }

        private void HandleFeaturedProductsUpdate(IEnumerable<FeaturedProduct> products)
        {
            var featuredProducts = new List<FeaturedProductsItemViewModel>();
            foreach (var product in products)
            {
                // Each product's restrictions are matched against the user's list loaded in the
                // same pass, and the result becomes the item's dietary text.
                var actualProductDietaryRestrictions = _userDietaryRestrictions.ActualRestrictions(product?.DietaryRestrictions);
                featuredProducts.Add(new FeaturedProductsItemViewModel(product, actualProductDietaryRestrictions));
            }

            RefreshFeaturedProducts(featuredProducts);
        }

        private void RefreshFeaturedProducts(IEnumerable<FeaturedProductsItemViewModel> products)
        {
            // Clearing and adding happen in one Edit, so subscribers get a single change set. That
            // set replaces the whole list and drops items from earlier loads that are missing from
            // the new result.
            _featuredProductsCache.Edit(innerCache =>
            {
                innerCache.Clear();
                innerCache.AddOrUpdate(products);
            });
        }

        private void OnFeaturedProductsCollectionChanged(IChangeSet<FeaturedProductsItemViewModel, long> obj)
        {
            RaisePropertyChanged(nameof(IsEmptyState));
            RaisePropertyChanged(nameof(IsNotValid));
        }

        private void ShowProductDetails(FeaturedProductsItemViewModel product)
        {
            // The details parameters need the restaurant id from the order options, so without
            // initialized options the user goes through the order-type flow first.
            if (_orderOptionsService.IsInitialized)
            {
                _navigationService.NavigateToProductDetails(this, new ProductDetailsParameters(_orderOptionsService.OrderOptions.RestaurantId, product.Id));
            }
            else
            {
                SelectedProduct = product;
                _orderOptionsService.StartFlowChangeOrderTypeAsync(this, false);
            }
        }

        /// <summary>
        /// Receives the outcome of the order-type flow started in ShowProductDetails. On Ok the
        /// remembered product is opened again, and the initialized check runs again. Other result
        /// codes leave the user on the list.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            if (resultCode == ResultCode.Ok)
            {
                ShowProductDetails(SelectedProduct);
            }
        }
    }
}

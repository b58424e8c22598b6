/*
 * Shows the upsell groups as grouped lists of product item view models and forwards user commands
 * to the interactor. Initialize reads the groups from the navigation parameters and installs them
 * in a single replacement. On activation the view model subscribes the interactor to order
 * changes, subscribed on the task pool and delivered on the dispatcher. The constructor passes
 * this instance to the interactor first, so the interactor has a view model before any command
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Presentation.Views.EmptySectionHeader;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.UpSell
{
    /// <summary>
    /// Upsell view model.
    /// </summary>
    public class UpSellViewModel : FrameworkViewModelBase<UpSellParameters>, IViewModelWithLoadingStatus    
    {
        private readonly IUpSellInteractor _upSellInteractor;
        private readonly IOrderRepository _orderRepository;
        private readonly ISchedulerProvider _schedulerProvider;

        /// <summary>
        /// The Upsell group items.
        /// </summary>
        public ObservableCollection<GroupingObservableCollection<ISectionHeaderViewModel, ProductUpSellItemViewModel>>
            UpSellGroupingItems
        { get; } = new();

        /// <summary>
        /// The activity indicator.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new();

        /// <inheritdoc />
        public UpSellViewModel(
            IUpSellInteractor upSellInteractor,
            IOrderRepository orderRepository,
            ISchedulerProvider schedulerProvider)

        {
            _upSellInteractor = upSellInteractor;
            _orderRepository = orderRepository;
            _schedulerProvider = schedulerProvider;

            // This must happen before any command or navigation, because the interactor's
            // ViewModel is null until Initialize sets it.
            _upSellInteractor.Initialize(this);
        }

        /// <summary>
        /// Command to add the upsell's product.
        /// </summary>
        public Command<ProductUpSellItemViewModel> AddUpSellProductCommand => CommandProvider
            .GetForAsync<ProductUpSellItemViewModel>(AddUpSellProductAsync);

        /// <summary>
        /// Command to cancel the upsell menu viw.
        /// </summary>
        public Command CancelCommand => CommandProvider.Get(Cancel);

        /// <summary>
        /// Command to close the upsell menu view.
        /// </summary>
        public Command CloseCommand => CommandProvider.Get(Close);

        /// <inheritdoc/>
        public override void Initialize(UpSellParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);
            
            // Reading UpSellGroups deserializes it from the bundle. A null result clears the
            // sections.
            OnUpSellGroupsChanged(parameters.UpSellGroups);
        }

        /// <inheritdoc/>
        public override void OnActivate()
        {
            base.OnActivate();

            // Subscribing on the task pool keeps subscription work off the UI thread. Observing on
            // the dispatcher means the interactor's cached order is written on the dispatcher.
            IObservable<Order> orderObservable = _orderRepository.OrderChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher);

            // The subscription is collected in BackNavigationDisposable rather than kept by the
            // interactor.
            _upSellInteractor.Activate(orderObservable, BackNavigationDisposable);
        }

        private void OnUpSellGroupsChanged(UpSellGroups upSellGroups)
        {
            // Null groups clear any existing sections instead of leaving stale ones or throwing.
            if (upSellGroups == null)
            {
                UpSellGroupingItems.Clear();
                return;
            }

            var groupingCollections = new List<GroupingObservableCollection<ISectionHeaderViewModel, ProductUpSellItemViewModel>>();

            foreach (UpSellGroup upSellGroup in upSellGroups.Groups)
            {
                var groupItems = MapUpSellItems(upSellGroup.Items);

                // Each group gets its own EmptySectionHeaderViewModel as header. For example, two
                // groups with three items and one item give two sections holding three view models
                // and one.
                var groupingCollection = new GroupingObservableCollection<ISectionHeaderViewModel, ProductUpSellItemViewModel>(
                    new EmptySectionHeaderViewModel(),
                    groupItems);

                groupingCollections.Add(groupingCollection);
            }

            // The full list is installed in one call instead of adding sections one by one.
            UpSellGroupingItems.ReplaceWith(groupingCollections);
        }

        private IReadOnlyCollection<ProductUpSellItemViewModel> MapUpSellItems(
            IEnumerable<UpSellGroupItem> upSellItems)
            => upSellItems
                .Select(item => new ProductUpSellItemViewModel(item))
                .ToList();

        private async Task AddUpSellProductAsync(ProductUpSellItemViewModel upSellProduct)
        {
            // No cancellation token is passed, so the interactor gets the default token and its
            // cancellation check never stops this path.
            await _upSellInteractor.AddUpSellProductToOrder(upSellProduct);
        }

        private void Cancel() => _upSellInteractor.Cancel();
        private void Close() => _upSellInteractor.Close();
    }
}

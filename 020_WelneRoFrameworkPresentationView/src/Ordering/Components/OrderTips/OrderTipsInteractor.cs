/*
 * Loads the tip configuration, applies a tip amount to an order through the set-tips command,
 * stores the last applied tip in the user context, and opens the custom-tip screen, whose outcome
 * comes back through HandleResult. Initialize must run before the other members, because they read
 * the weak view-model reference it creates. Each operation first checks that the view model is
 * still alive and the lifecycle token is not cancelled, and otherwise does nothing. ProcessedTip
 * marks a set-tips request in flight: it is set before the request, cleared in OnFinish, blocks
 * new requests while set, and is reported as the current tip meanwhile.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using FlexiMvvm;
    using FlexiMvvm.Operations;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Core.Services.Order.Models;
    using WelneRo.Framework.Core.Services.Order.OrderTips;
    using WelneRo.Framework.Core.Services.UserContext;
    using WelneRo.Framework.Domain.Utils;
    using WelneRo.Framework.Infrastructure.Utils;
    using WelneRo.Framework.Operations;
    using JetBrains.Annotations;

    [UsedImplicitly]
    public class OrderTipsInteractor : IOrderTipsInteractor
    {
        /// <summary>
        /// Key in the user context container under which the last successfully applied tip is saved
        /// and read back.
        /// </summary>
        private const string CurrentTipKey = "CurrentTipKey";

        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IGetTipsConfigCommand _getTipsConfigCommand;
        private readonly ISetTipsCommand _setTipsCommand;
        private readonly IUserContextContainer _userContextContainer;

        /// <summary>
        /// Held weakly so the interactor does not keep the screen alive; once the target is
        /// collected, every operation silently skips its work.
        /// </summary>
        private WeakReference<ILifecycleViewModelWithResultHandler> _lifecycleViewModel;
        private CancellationToken _lifecycleCancellationToken;
        /// <summary>
        /// Not readonly because SetOperationFactory can swap it for later operations.
        /// </summary>
        private IOperationFactory _operationFactory;
        
        public OrderTipsInteractor(
            IOperationFactory operationFactory,
            IOrderingNavigationService orderingNavigationService,
            IGetTipsConfigCommand getTipsConfigCommand,
            ISetTipsCommand setTipsCommand,
            IUserContextContainer userContextContainer)
        {
            _operationFactory = operationFactory.NotNull();
            _orderingNavigationService = orderingNavigationService.NotNull();
            _getTipsConfigCommand = getTipsConfigCommand.NotNull();
            _setTipsCommand = setTipsCommand.NotNull();
            _userContextContainer = userContextContainer.NotNull();
        }

        /// <summary>
        /// Non-null only between the start of a set-tips request and its OnFinish callback.
        /// </summary>
        public Tip ProcessedTip { get; private set; }

        public void Initialize(
            ILifecycleViewModelWithResultHandler viewModel,
            ICollection<IDisposable> lifecycleDisposable,
            CancellationToken lifecycleCancellationToken)
        {
            // Token and weak reference are stored for the guard checks at the top of every other
            // operation.
            _lifecycleCancellationToken = lifecycleCancellationToken;
            _lifecycleViewModel = new WeakReference<ILifecycleViewModelWithResultHandler>(viewModel);
        }

        public async Task<TipsConfig> GetTipsConfigAsync()
        {
            // Stays null when the guards fail or the operation never reaches OnSuccess.
            TipsConfig result = null;
            if (_lifecycleViewModel.TryGetTarget(out var viewModel) &&
                !_lifecycleCancellationToken.IsCancellationRequested)
            {
                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(token => _getTipsConfigCommand.InvokeAsync(token))
                    .OnSuccess(res => { result = res; })
                    .ExecuteAsync();
            }

            // Callers never receive null; they get an empty TipsConfig instead.
            return result ?? new TipsConfig();
        }

        public async Task SetTipForOrderIfNeededAsync(Order order, Tip tip)
        {
            // The checks short-circuit in order, so the tip amount is only computed once the order
            // has an id, the screen is alive and no other request is in flight.
            if (!string.IsNullOrEmpty(order?.Id) &&
                _lifecycleViewModel.TryGetTarget(out var viewModel) &&
                !_lifecycleCancellationToken.IsCancellationRequested &&
                ProcessedTip == null &&
                IsRequiredToUpdateTipValue(order, tip, out var amountToApply))
            {
                var setTipsRequest = new SetTipsRequest(order.Id, new SetTips {Amount = amountToApply});
                // Set before the await so overlapping calls see a request in progress and skip,
                // and so GetCurrentTipAsync reports this tip while it runs.
                ProcessedTip = tip;

                // The tip is saved as current only in OnSuccessAsync; OnFinish clears the
                // in-flight marker so later requests can run.
                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(token => _setTipsCommand.InvokeAsync(
                        setTipsRequest, token))
                    .OnSuccessAsync(token => SaveCurrentTipAsync(tip))
                    .OnFinish(() => { ProcessedTip = null; })
                    .ExecuteAsync();
            }
        }

        public Task NavigateToCustomTipSetupAsync(Order order, Tip currentTip = null)
        {
            if (_lifecycleViewModel.TryGetTarget(out var viewModel) &&
                !_lifecycleCancellationToken.IsCancellationRequested)
            {
                // order is dereferenced here, so callers must pass a non-null order.
                var parameters = new CustomTipsParameters(order.Id, currentTip);
                _orderingNavigationService.NavigateToCustomTips(viewModel, parameters);
            }

            return Task.CompletedTask;
        }
        
        /// <summary>
        /// Reacts only to an Ok result carrying CustomTipsResult while no request is in flight;
        /// being async void, callers cannot await it or observe its exceptions.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            if (_lifecycleViewModel.TryGetTarget(out var viewModel) &&
                !_lifecycleCancellationToken.IsCancellationRequested &&
                resultCode == ResultCode.Ok &&
                result is CustomTipsResult customTipsResult &&
                ProcessedTip == null)
            {
                var setTipsRequest = new SetTipsRequest(customTipsResult.OrderId, new SetTips {Amount = customTipsResult.TipAmount});
                // The new tip is compared with the saved one rather than with the order's current
                // amount, so choosing the same custom type and amount again sends nothing.
                var currentTip = await GetCurrentTipAsync();
                var newTip = new Tip(customTipsResult.TipAmount, customTipsResult.TipsType);
                if (!newTip.Equals(currentTip))
                {
                    ProcessedTip = newTip;
                    
                    await _operationFactory.Create(viewModel)
                        .WithLoadingNotification()
                        .WithExpressionAsync(token => _setTipsCommand.InvokeAsync(
                            setTipsRequest, token))
                        .OnSuccessAsync(token => SaveCurrentTipAsync(newTip))
                        .OnFinish(() => { ProcessedTip = null; })
                        .ExecuteAsync();
                }
            }
        }

        public async Task<Tip> GetCurrentTipAsync()
        {
            // An in-flight tip takes precedence over the saved one.
            return ProcessedTip ?? await _userContextContainer.GetDataAsync<Tip>(CurrentTipKey);
        }

        public Task SaveCurrentTipAsync(Tip tip)
        {
            return _userContextContainer.SetDataAsync(CurrentTipKey, tip);
        }

        /// <summary>
        /// Example: order.Tip 5.00 with a 15 percent tip on subtotal 40 gives amountToApply 6,
        /// difference 1.00, so an update is needed. The difference is rounded to two decimals
        /// first, so gaps that round to 0.00 count as equal. Casting a NaN or out-of-range double
        /// to decimal throws OverflowException.
        /// </summary>
        private bool IsRequiredToUpdateTipValue(Order order, Tip tip, out double amountToApply)
        {
            amountToApply = CalculateTip(order, tip);
            const decimal defaultTolerance = 0.00001m;
            var difference = Math.Round(Math.Abs((decimal) order.Tip - (decimal) amountToApply), 2);
            return difference > defaultTolerance;
        }

        /// <summary>
        /// Dollars returns the amount as is; Percent takes that share of the subtotal, for example
        /// subtotal 40 at 15 gives 6; any other type yields 0.
        /// </summary>
        private double CalculateTip(Order order, Tip tip)
        {
            if (tip.TipsType.Equals(TipsType.Dollars))
            {
                return tip.TipAmount;
            }

            if (tip.TipsType.Equals(TipsType.Percent))
            {
                return (order.Subtotal / 100) * tip.TipAmount;
            }

            return 0;
        }

        public void SetOperationFactory(IOperationFactory operationFactory)
        {
            // Unlike the constructor, this assignment does not check for null.
            _operationFactory = operationFactory;
        }
    }
}

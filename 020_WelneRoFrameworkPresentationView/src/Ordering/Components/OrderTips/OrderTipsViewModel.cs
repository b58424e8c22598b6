/*
 * Drives the tip section of the ordering screen. Init wires the interactor and subscribes to order
 * updates. Each update records the order and whether tips are allowed, and while _shouldUpdateTips
 * is set it loads the config, rebuilds the items and pushes the current tip to the order. Item
 * selection and custom-tip results both go through the interactor. A single-slot semaphore keeps
 * refreshes, selections and result handling from interleaving. The flag is cleared when a refresh
 * starts and set again after a preset selection, a custom-tip result, or a fallback to the default
 * tip, so the next update rebuilds.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    using System;
    using System.Collections.Generic;
    using System.Reactive.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using FlexiMvvm.Collections;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Core.Services.Order.Models;
    using WelneRo.Framework.Infrastructure.Utils;
    using WelneRo.Framework.Resources;
    using JetBrains.Annotations;

    [UsedImplicitly]
    public class OrderTipsViewModel : ViewModel
    {
        private readonly IOrderTipsInteractor _orderTipsInteractor;
        private bool _shouldUpdateTips;
        /// <summary>
        /// Initial count 1 makes this a mutex across the async handlers.
        /// </summary>
        private SemaphoreSlim _tipsUpdateSemaphore = new SemaphoreSlim(initialCount: 1);

        private TipsConfig _tipsConfig;
        private Order _order;
        private bool _isAvailable;

        public ObservableCollection<OrderTipsItemViewModel> TipsItems { get; } = new ObservableCollection<OrderTipsItemViewModel>();

        public OrderTipsViewModel(IOrderTipsInteractor orderTipsInteractor)
        {
            _orderTipsInteractor = orderTipsInteractor;
            _shouldUpdateTips = true;
        }

        private TipsConfig TipsConfig
        {
            get => _tipsConfig;
            set
            {
                if (Equals(_tipsConfig, value))
                {
                    return;
                }

                _tipsConfig = value;
                RaisePropertyChanged(nameof(TipsConfig));
            }
        }

        private Order Order
        {
            get => _order;
            set
            {
                if (Equals(_order, value))
                {
                    return;
                }

                _order = value;
                RaisePropertyChanged(nameof(Order));
            }
        }

        public bool IsAvailable
        {
            get => _isAvailable;
            private set
            {
                if (_isAvailable == value)
                {
                    return;
                }

                _isAvailable = value;
                RaisePropertyChanged(nameof(IsAvailable));
            }
        }

        /// <summary>
        /// Must be called before order updates matter; the subscription is added to
        /// lifecycleDisposable so it ends with the screen lifecycle.
        /// </summary>
        public void Init(
            ILifecycleViewModelWithResultHandler lifecycleViewModel,
            IObservable<Order> orderingStateObservable,
            ICollection<IDisposable> lifecycleDisposable,
            CancellationToken lifecycleCancellationToken)
        {
            _orderTipsInteractor.Initialize(lifecycleViewModel, lifecycleDisposable, lifecycleCancellationToken);
            
            orderingStateObservable.Subscribe(OnStateChanged).TrackBy(lifecycleDisposable);
        }

        /// <summary>
        /// async void handler, so the observable does not wait for it; Order and IsAvailable are
        /// updated on every emission, even when no refresh follows.
        /// </summary>
        private async void OnStateChanged(Order order)
        {
            Order = order;
            IsAvailable = order?.AllowsTip ?? false;
            if (_shouldUpdateTips)
            {
                // Returning here leaves the flag set, so the refresh happens once an order that
                // allows tips arrives.
                if (!IsAvailable) return;
                
                await _tipsUpdateSemaphore.WaitAsync();
                try
                {
                    // The flag is tested before waiting on the semaphore, so updates already
                    // queued behind this one still refresh; only updates arriving after this point
                    // skip unless something sets the flag again.
                    _shouldUpdateTips = false;
                    
                    // Fetched once, because the interactor returns an empty non-null config on
                    // failure and that is never refetched.
                    await FetchTipsConfigIfNeededAsync();

                    var currentTipValue = await GetCurrentTipAsync();
                    var orderTipsItems = OrderTipsItemViewModel.CreateFromConfig(SelectTip, TipsConfig, currentTipValue);
                    TipsItems.ReplaceWith(orderTipsItems);

                    // Uses the emitted order, and sends a request only when its tip differs from
                    // the computed amount.
                    await _orderTipsInteractor.SetTipForOrderIfNeededAsync(order, currentTipValue);
                }
                finally
                {
                    _tipsUpdateSemaphore.Release();
                }
            }
        }

        private async Task FetchTipsConfigIfNeededAsync()
        {
            if (TipsConfig is null)
            {
                TipsConfig = await _orderTipsInteractor.GetTipsConfigAsync();
            }
        }

        private async Task<Tip> GetCurrentTipAsync()
        {
            // A saved or in-flight tip wins; otherwise the config default is used.
            return await _orderTipsInteractor.GetCurrentTipAsync() ?? 
                           GetDefaultTip();
        }

        private Tip GetDefaultTip()
        {
            if (TipsConfig is object)
            {
                // Falling back to the default means no tip has been saved yet, so the flag stays
                // set and the next update refreshes again.
                _shouldUpdateTips = true;
                return new Tip(TipsConfig.DefaultValue, TipsConfig.Type);
            }

            return null;
        }

        /// <summary>
        /// Custom items open the custom-tip screen, whose result returns through HandleResult.
        /// Preset items apply the tip and set the flag so the next order update rebuilds the items
        /// to reflect it.
        /// </summary>
        private async void SelectTip(OrderTipsItemViewModel item)
        {
            if (IsAvailable && Order != null)
            {
                if (item?.TipValue != null)
                {
                    if (item.IsCustom)
                    {
                        await _orderTipsInteractor.NavigateToCustomTipSetupAsync(Order, item.TipValue);
                    }
                    else
                    {
                        await _tipsUpdateSemaphore.WaitAsync();
                        try
                        {
                            _shouldUpdateTips = true;
                            await _orderTipsInteractor.SetTipForOrderIfNeededAsync(Order, item.TipValue);
                        }
                        finally
                        {
                            _tipsUpdateSemaphore.Release();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every result is forwarded to the interactor, but only a custom-tip result sets the
        /// refresh flag. The interactor's HandleResult is not awaited, so the semaphore is released
        /// while its request may still be running; its ProcessedTip check then blocks repeated
        /// requests.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            await _tipsUpdateSemaphore.WaitAsync();

            try
            {
                if (result is CustomTipsResult customTipsResult)
                {
                    _shouldUpdateTips = true;
                }
                
                _orderTipsInteractor.HandleResult(resultCode, result);
            }
            finally
            {
                _tipsUpdateSemaphore.Release();
            }
        }
    }
}

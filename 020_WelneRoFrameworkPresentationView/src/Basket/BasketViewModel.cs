/*
 * Tracks the basket item count for a basket indicator and offers commands to open the basket or
 * raise the count. Once Activate subscribes, the count follows OrderingState.ProductsCount, and
 * the subscription is disposed with the given lifecycle collection. Navigation goes through a
 * weakly held callback, so the view model does not keep its target alive.
 */
using System;
using System.Collections.Generic;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Basket
{
    public class BasketViewModel : ViewModel
    {
        private WeakAction _navigateToBasketWeakAction;

        private int _itemCount;

        public BasketViewModel(Action navigateToBasketAction)
        {
            _navigateToBasketWeakAction = new WeakAction(navigateToBasketAction);
            AccessibilityDecorator = new BasketAccessibilityDecorator(this);
        }

        public BasketAccessibilityDecorator AccessibilityDecorator { get; }

        public int ItemCount
        {
            get => _itemCount;
            // Also raises change events for IsEmpty and AddToBasketCommand, since both depend on
            // the count. An unchanged value raises nothing.
            private set
            {
                if (_itemCount == value)
                {
                    return;
                }

                _itemCount = value;
                RaisePropertyChanged(nameof(IsEmpty));
                RaisePropertyChanged(nameof(AddToBasketCommand));
                RaisePropertyChanged(nameof(ItemCount));
            }
        }

        public bool IsEmpty => ItemCount < 1;

        public FlexiMvvm.Commands.Command NavigateToBasketCommand => this.CommandProvider.Get(NavigateToBasket);

        public FlexiMvvm.Commands.Command AddToBasketCommand => this.CommandProvider.Get(AddToBasket);

        public void Activate(IObservable<OrderingState> orderingStateObservable, ICollection<IDisposable> lifecycleDisposable)
        {
            // No scheduler is set, so OrderingState_Changed runs on whatever thread the observable
            // emits on.
            orderingStateObservable.Subscribe(OrderingState_Changed).TrackBy(lifecycleDisposable);
        }

        private void OrderingState_Changed(OrderingState state)
        {
            ItemCount = state.ProductsCount;
        }

        private void NavigateToBasket()
        {
            if (_navigateToBasketWeakAction.TryGetTarget(out var target))
            {
                _navigateToBasketWeakAction?.Invoke(target);
            }
        }

        /// <summary>
        /// Only the local count changes, and the next ordering state overwrites it with
        /// ProductsCount.
        /// </summary>
        private void AddToBasket()
        {
            ItemCount += 1;
        }
    }
}

/*
 * Backs a promo code button that either removes the coupon on the current order or opens a screen
 * to add one. Init subscribes to an order stream whose updates set IsPromoCodeAdded and the coupon
 * description, and it initializes the interactor with the lifecycle view model. Init must run
 * before the command is used. PromocodeAction picks remove or apply from IsPromoCodeAdded.
 * HandleAsync receives the promo code screen's result, re-enables the command and passes the
 * result on to the interactor.
 */
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Core.Services.Order.Models;
using System;
using System.Collections.Generic;
using System.Threading;

namespace WelneRo.Framework.Presentation.Views.OrderPromoCode
{

    public class OrderPromoCodeViewModel : ViewModel
    {
        private readonly IOrderPromoCodeInteractor _promoCodeButtonInteractor;
        
        /// <summary>
        /// The latest order from the stream, possibly null; it is read when the command runs.
        /// </summary>
        private Core.Services.Order.Models.Order _order;

        /// <summary>
        /// True while an action is running, or while the promo code screen it opened has not yet
        /// returned a result.
        /// </summary>
        private bool _isInvoked;

        public OrderPromoCodeViewModel(IOrderPromoCodeInteractor promoCodeButtonInteractor)
        {
            _promoCodeButtonInteractor = promoCodeButtonInteractor;
        }

        private string _addedPromocodeDescripton;
        public string AddedPromocodeDescripton
        {
            get => _addedPromocodeDescripton;
            private set
            {
                if (string.Equals(_addedPromocodeDescripton, value, StringComparison.Ordinal))
                {
                    return;
                }

                _addedPromocodeDescripton = value;
                RaisePropertyChanged();
            }
        }

        private bool _isPromoCodeAdded;
        public bool IsPromoCodeAdded
        {
            get => _isPromoCodeAdded;
            private set
            {
                if (_isPromoCodeAdded == value)
                {
                    return;
                }

                _isPromoCodeAdded = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The command is disabled while _isInvoked is true, which blocks repeated taps until a
        /// result arrives in HandleAsync, or until the action ends when it opened no screen.
        /// </summary>
        public Command PromocodeCommand => CommandProvider.GetForAsync(PromocodeAction, () => !_isInvoked);

        public void Init(ILifecycleViewModelWithResultHandler lifecycleViewModel, IObservable<Core.Services.Order.Models.Order> orderingStateObservable, ICollection<IDisposable> lifecycleDisposable, CancellationToken lifecycleCancellationToken)
        {
            // The subscription is tracked in lifecycleDisposable, so it is disposed with that
            // lifecycle collection.
            orderingStateObservable.Subscribe(OnStateChanged).TrackBy(lifecycleDisposable);
            _promoCodeButtonInteractor.Initialize(lifecycleViewModel, lifecycleDisposable, lifecycleCancellationToken);
        }
        
        private void OnStateChanged(Core.Services.Order.Models.Order? order)
        {
            _order = order;

            // A non-blank coupon code counts as added. The description is set only in this branch;
            // the else branch leaves the previous description unchanged.
            if (!string.IsNullOrWhiteSpace(_order?.Coupon?.CouponCode))
            {
                IsPromoCodeAdded = true;
                AddedPromocodeDescripton = _order?.Coupon?.Description;
            }
            else
            {
                IsPromoCodeAdded = false;
            }
        }

        private async Task PromocodeAction()
        {
            _isInvoked = true;
            if (IsPromoCodeAdded)
            {
                // A null order passes a null id, which RemovePromoCode ignores.
                await _promoCodeButtonInteractor.RemovePromoCode(_order?.Id);
                // The remove path opens no screen, so the command is re-enabled as soon as removal
                // finishes.
                _isInvoked = false;
            }
            else
            {
                // A true result keeps the command disabled until HandleAsync. A false result, such
                // as a declined confirmation or a null order, re-enables it at once.
                _isInvoked = await _promoCodeButtonInteractor.ApplyPromoCode(_order);
            }
        }

        /// <summary>
        /// _isInvoked is cleared before forwarding, so the command is re-enabled whatever the
        /// interactor returns. The context passed on is null.
        /// </summary>
        public async Task<bool> HandleAsync(ResultCode resultCode, Result result)
        {
            _isInvoked = false;
            return await _promoCodeButtonInteractor.HandleAsync(resultCode, result, null);
        }
    }
}

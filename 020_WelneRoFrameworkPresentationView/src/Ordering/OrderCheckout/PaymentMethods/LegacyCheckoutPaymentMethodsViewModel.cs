/*
 * Older form of the checkout payment section. It wraps a LegacyPaymentMethodsViewModel that has a
 * single selected payment method, Apple Pay and Google Pay labels, and no gift cards or user and
 * application-context services. Init passes on the order stream and lifecycle collection, and
 * HandleResult forwards navigation results. IsValid needs one selected method, shows the
 * not-selected message if there is none, and clears that message otherwise.
 */
using System;
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;
using WelneRo.Framework.Resources;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.PaymentMethods
{
    public class LegacyCheckoutPaymentMethodsViewModel : ViewModel
    {
        public LegacyCheckoutPaymentMethodsViewModel(
                ISchedulerProvider schedulerProvider, 
                IPaymentMethodInteractor paymentMethodInteractor, 
                IOrderRepository orderRepository
            )
        {
            // The strings are the group titles and button labels in the order the legacy view
            // model takes them, ending with the Apple Pay and Google Pay labels.
            CreditCardPaymentMethodViewModel = new LegacyPaymentMethodsViewModel(
                                                        schedulerProvider,
                                                        paymentMethodInteractor, 
                                                        orderRepository,
                                                        Strings.OrderCheckout_PaymentMethods_SavedCardGroup_Text,
                                                        Strings.OrderCheckout_PaymentMethods_NewCardGroup_Text,
                                                        Strings.OrderCheckout_PaymentMethods_AddNewCard_Text,
                                                        Strings.OrderCheckout_PaymentMethods_ReplaceNewCard_Text,
                                                        Strings.PaymentMethod_ApplePay,
                                                        Strings.OrderCheckout_PaymentMethods_GooglePay_Text
                                                   );
        }

        /// <summary>
        /// The same key string as CheckoutPaymentMethodsViewModel.Key.
        /// </summary>
        public string Key => "CheckoutPaymentMethodsViewModel";
        public LegacyPaymentMethodsViewModel CreditCardPaymentMethodViewModel { get; }
        /// <summary>
        /// Read through on every access, so it always matches the inner view model's current
        /// choice.
        /// </summary>
        public CreditCardPaymentMethodItemViewModel SelectedPaymentMethod => CreditCardPaymentMethodViewModel.SelectedPaymentMethod;
        public bool IsHasNewCreditCard => CreditCardPaymentMethodViewModel.IsHasNewCard;
        

        public void Init(IObservable<Order> orderInfoChanged, ICollection<IDisposable> lifecycleDisposable)
        {
            CreditCardPaymentMethodViewModel.Init(orderInfoChanged, lifecycleDisposable);
        }

        public bool IsValid()
        {
            // The message is reset before the check, so a passing call also removes an earlier
            // not-selected message.
            CreditCardPaymentMethodViewModel.ErrorMessage = string.Empty;

            // No gift-card fallback exists here: without a selected payment method the checkout
            // step fails.
            if (SelectedPaymentMethod == null)
            {
                CreditCardPaymentMethodViewModel.ErrorMessage = Strings.OrderCheckout_PaymentMethods_Not_Selected_Text;
                return false;
            }

            return true;
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            CreditCardPaymentMethodViewModel.HandleResult(resultCode, result);
        }
    }
}

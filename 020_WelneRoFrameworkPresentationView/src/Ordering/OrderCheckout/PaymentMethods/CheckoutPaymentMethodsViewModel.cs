/*
 * Wraps a PaymentMethodsViewModel set up with checkout labels, a gift-card option and a change
 * callback. It exposes the selected credit card, the selected gift card and whether a new card was
 * added, each read through from the inner view model on every access. Init passes on the order
 * stream and lifecycle collection. IsValid is the checkout gate and needs at least one card or
 * gift card selected. HandleResult forwards navigation results to the inner view model.
 */
using System;
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;
using WelneRo.Framework.Resources;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.PaymentMethods
{
    public class CheckoutPaymentMethodsViewModel : ViewModel
    {
        public CheckoutPaymentMethodsViewModel(
                ISchedulerProvider schedulerProvider, 
                IPaymentMethodInteractor paymentMethodInteractor, 
                IOrderRepository orderRepository,
                IApplicationContextService applicationContextService,
                IUserService userService,
                bool isGiftCardSectionVisible,
                Action onPaymentMethodChanged
            )
        {
            // isGiftCardSectionVisible and onPaymentMethodChanged are passed on unchanged. The
            // string arguments are the section titles and button labels for saved methods, new
            // cards, Apple Pay and gift cards.
            CreditCardPaymentMethodViewModel = new PaymentMethodsViewModel(
                                                        schedulerProvider,
                                                        paymentMethodInteractor, 
                                                        orderRepository,
                                                        applicationContextService,
                                                        userService,
                                                        Strings.OrderCheckout_PaymentMethods_SavedPaymentMethods_Text,
                                                        Strings.OrderCheckout_PaymentMethods_NewCardGroup_Text,
                                                        Strings.OrderCheckout_PaymentMethods_AddNewCard_Text,
                                                        Strings.OrderCheckout_PaymentMethods_ReplaceNewCard_Text,
                                                        Strings.PaymentMethod_ApplePay,
                                                        isGiftCardSectionVisible,
                                                        Strings.OrderCheckout_PaymentMethods_AddNewGiftCard_Text,
                                                        Strings.OrderCheckout_PaymentMethods_GiftCardsSection_Text,
                                                        onPaymentMethodChanged
                                                   );
        }

        /// <summary>
        /// The same key string as LegacyCheckoutPaymentMethodsViewModel.Key.
        /// </summary>
        public string Key => "CheckoutPaymentMethodsViewModel";
        public PaymentMethodsViewModel CreditCardPaymentMethodViewModel { get; }

        /// <summary>
        /// Nothing is cached here, so each read reflects the inner view model's current selection.
        /// </summary>
        public CreditCardPaymentMethodItemViewModel SelectedCreditCard => CreditCardPaymentMethodViewModel.SelectedCreditCard;

        public GiftCardPaymentMethodItemViewModel SelectedGiftCard => CreditCardPaymentMethodViewModel.SelectedGiftCard;
        public bool IsHasNewCreditCard => CreditCardPaymentMethodViewModel.IsHasNewCard;
        

        public void Init(IObservable<Order> orderInfoChanged, ICollection<IDisposable> lifecycleDisposable)
        {
            CreditCardPaymentMethodViewModel.Init(orderInfoChanged, lifecycleDisposable);
        }

        public bool IsValid()
        {
            // Clearing first removes a message left by an earlier failed check once a later one
            // passes.
            CreditCardPaymentMethodViewModel.ErrorMessage = string.Empty;

            // Either selection is enough. For example, a gift card alone with no credit card
            // passes, and only having neither fails.
            if (SelectedCreditCard == null && SelectedGiftCard == null)
            {
                CreditCardPaymentMethodViewModel.ErrorMessage = Strings.OrderCheckout_PaymentMethods_Not_Selected_Text;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Results from screens the inner view model opened, such as adding a card, are handled
        /// there.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            CreditCardPaymentMethodViewModel.HandleResult(resultCode, result);
        }
    }
}

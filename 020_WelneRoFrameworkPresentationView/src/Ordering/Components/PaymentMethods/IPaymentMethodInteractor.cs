/*
 * Payment method interactor. It loads billing accounts as PaymentMethodItemViewModel items, loads
 * digital pay as a string, adds or replaces a credit card, and handles gift cards.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using FlexiMvvm.ViewModels;

using WelneRo.Framework.Core.Services.OloPayment.Command;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public interface IPaymentMethodInteractor
    {
        void Initialize(ILifecycleViewModelWithResultHandler lifecycleViewModel);

        Task AddOrReplaceCreditCardAsync(BillingAccountsInfo currentInfo, bool isNewCard = false);

        Task<List<PaymentMethodItemViewModel>> LoadBillingAccountsInfoAsync(
            GetPaymentMethodsRequest paymentMethodsRequest,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// The request type is fully qualified because the imported Command namespace has a type
        /// with the same name.
        /// </summary>
        Task<string> LoadDigitalPayAsync(WelneRo.Framework.Core.Services.FreedomPay.Command.GetPaymentMethodsRequest paymentMethodsRequest,
            CancellationToken cancellationToken = default);
        
        Task AddGiftCardAsync();

        Task ShowLowGiftCardBalanceAsync();
    }
}

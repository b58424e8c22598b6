/*
 * Builds the payment details list. On initialization one operation fetches the user's billing
 * accounts. Gift cards and then payment cards are each narrowed by FilterPaymentMethodByType and
 * appended to VisibleItems. When the OloGiftCardFraming toggle is on, the gift card section gets a
 * header, and a second operation fetches a balance that is copied onto every gift card row. With
 * the toggle off, gift cards get no header and no balance. Payment cards always get their own
 * header, and every row navigates to the payment method manager.
 */
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Core.Services.OloPayment.Models;
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using WelneRo.Framework.Operations;
using System;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Application.Analytics;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    public partial class PaymentDetailsViewModel : LifecycleViewModelBase
    {
        /// <summary>
        /// Alias over _paymentNavigationService; the row factories and the close command all
        /// navigate through it.
        /// </summary>
        private IPaymentsNavigationService _paymentsNavigationService => _paymentNavigationService;

        /// <summary>
        /// A flat list that mixes section headers with payment rows, which is why it is typed to
        /// the shared row interface; this code only appends to it.
        /// </summary>
        public ObservableRangeCollection<IPaymentMethodViewModel> VisibleItems { get; } = new ObservableRangeCollection<IPaymentMethodViewModel>();

        public Command CloseScreenCommand => CommandProvider.GetFromAsync(CloseScreenAsync);

        public override async System.Threading.Tasks.Task InitializeAsync(Parameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            await LoadPaymentMethodsAsync();
        }

        private async System.Threading.Tasks.Task LoadPaymentMethodsAsync()
        {
            // The loading notification gets a 700 ms visibleDelay, and the operation retries when
            // the network connection is restored.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification(visibleDelay: TimeSpan.FromMilliseconds(700))
                .WithExpressionAsync(cancellationToken => _paymentDetailsInteractor.GetPaymentMethodsAsync(cancellationToken))
                .OnSuccessAsync(async billingAccount =>
                {

                    // Gift cards are awaited first so their header and rows land before the
                    // payment card header; swapping the two calls would reverse the sections.
                    await PopulateGiftCardsAsync(FilterPaymentMethodByType( billingAccount.GiftCards));
                    
                    PopulatePaymentCards(FilterPaymentMethodByType(billingAccount.PaymentCards));
                })
                .RetryOnNetworkConnectionRestore(true)
                .ExecuteAsync();
        }

        private async System.Threading.Tasks.Task PopulateGiftCardsAsync(IPaymentMethod[] giftCards)
        {
            // The toggle decides both whether a gift card header is added and whether a balance is
            // fetched; CreateGiftCardForViewModel checks it again before writing the balance.
            if (_featureTogglesService.IsEnabled(GiftCardFeatureToggles.OloGiftCardFraming))
            {
                VisibleItems.Add(new PaymentMethodHeaderItemViewModel { Title = Strings.PaymentDetails_GiftCards_Header });
                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(cancellationToken => _paymentDetailsInteractor.RetrieveGiftCardBalanceByUserAsync(0, cancellationToken))
                    .OnSuccess(balanceByUser =>
                    {
                        // A null balance model is handled like an error: the rows are built
                        // without a balance.
                        if (balanceByUser == null)
                        {
                            IReadOnlyList<IPaymentMethodViewModel> giftCardsPaymentViewModels = giftCards
                                .Select(CreateGiftCardForViewModel)
                                .OfType<IPaymentMethodViewModel>()
                                .ToList();

                            VisibleItems.AddRange(giftCardsPaymentViewModels);
                        }
                        else
                        {
                            // Every gift card row receives the same user-level balance; for
                            // example, with two cards and a Balance of 25, both rows get
                            // GiftcardPoints 25.
                            IReadOnlyList<IPaymentMethodViewModel> giftCardsPaymentViewModels = giftCards
                                .Select(gc => CreateGiftCardForViewModel(gc, balanceByUser.Balance))
                                .OfType<IPaymentMethodViewModel>()
                                .ToList();
                            VisibleItems.AddRange(giftCardsPaymentViewModels);
                        }

                    })
                    .OnError((exception, recognition) =>
                    {
                        // A failed balance fetch still lists the gift cards, only without a
                        // balance, so the header is not left alone when cards exist.
                        IReadOnlyList<IPaymentMethodViewModel> giftCardsPaymentViewModels = giftCards
                                .Select(CreateGiftCardForViewModel)
                                .OfType<IPaymentMethodViewModel>()
                                .ToList();

                        VisibleItems.AddRange(giftCardsPaymentViewModels);
                    })
                .ExecuteAsync();
            }
            else
            {
                // With the toggle off there is no header and no balance fetch; OfType drops the
                // null returned for anything that is not a GiftCardPaymentCard.
                IReadOnlyList<IPaymentMethodViewModel> giftCardsPaymentViewModels = giftCards
                    .Select(CreateGiftCardForViewModel)
                    .OfType<IPaymentMethodViewModel>()
                    .ToList();

                VisibleItems.AddRange(giftCardsPaymentViewModels);
            }
        }

        /// <summary>
        /// Keeps only methods whose OloPaymentType is exactly Mobile-Pay, Mobile-Scan or
        /// Mobile-Redeem (ordinal, case-sensitive), then hands them to ToUnique keyed on that type
        /// with the same three names. For example, the types Mobile-Pay, Credit and Mobile-Scan
        /// pass two items on. A method with a null type is dropped, and a null array throws when
        /// the loop starts.
        /// </summary>
        public IPaymentMethod[] FilterPaymentMethodByType(IPaymentMethod[] paymentMethod)
        {
            var paymentMethodToUnique = new List<IPaymentMethod>();
            string[] typeToUnique = { "Mobile-Pay", "Mobile-Scan", "Mobile-Redeem" };

            foreach (var method in paymentMethod)
            {
                if (method.OloPaymentType == "Mobile-Pay" ||
                    method.OloPaymentType == "Mobile-Scan" ||
                    method.OloPaymentType == "Mobile-Redeem")
                {
                    paymentMethodToUnique.Add(method);
                }
            }

            var paymentMethodByType = paymentMethodToUnique.ToUnique(a => a.OloPaymentType, typeToUnique);

            return paymentMethodByType;
        }

        private void PopulatePaymentCards(IPaymentMethod[] paymentCards)
        {
            // The payment cards header is always added, even when no cards remain after filtering.
            VisibleItems.Add(new PaymentMethodHeaderItemViewModel { Title = Strings.PaymentDetails_PaymentCards_Header });

            // CreatePaymentMethodViewModel never returns null, so OfType here only converts the
            // element type.
            IReadOnlyList<IPaymentMethodViewModel> regularPaymentCardViewModels = paymentCards
                .Select(CreatePaymentMethodViewModel)
                .OfType<IPaymentMethodViewModel>()
                .ToList();

            VisibleItems.AddRange(regularPaymentCardViewModels);
        }

        private async System.Threading.Tasks.Task CloseScreenAsync()
        {
            // Analytics is tracked only after navigation completes; if navigation throws, the
            // close link is not tracked.
            await _paymentsNavigationService.NavigateBackFromPaymentDetailsAsync(this);
            Analytics.Current.TrackPaymentsTopLinks(Strings.Payments_PaymentDetails_Close_Link_Text);
        }

        private IPaymentMethodViewModel CreatePaymentMethodViewModel(IPaymentMethod paymentMethod)
        {
            // The add-method placeholder gets the add image, fixed text and a single navigation
            // delegate; real methods use their own image and BillingLabel and pass the manager
            // navigation twice.
            switch (paymentMethod)
            {
                case NewBillingAccountPaymentCard _:
                    return new PaymentMethodViewModel(paymentMethod,
                        ImageDescriptor.AddPaymentMethod(),
                        Strings.PaymentDetails_AddPaymentMethod_Text,
                        _paymentsNavigationService.NavigateToPaymentMethodManager);
                default:
                    return new PaymentMethodViewModel(paymentMethod,
                        ImageDescriptor.PaymentMethod(paymentMethod),
                        paymentMethod.BillingLabel,
                        _paymentsNavigationService.NavigateToPaymentMethodManager, _paymentsNavigationService.NavigateToPaymentMethodManager);
            }
        }

        private IPaymentMethodViewModel CreateGiftCardForViewModel(IPaymentMethod paymentMethod, decimal? balance = null)
        {
            // Only GiftCardPaymentCard yields a row; any other type returns null, which OfType in
            // the callers removes.
            switch (paymentMethod)
            {
                case GiftCardPaymentCard _:
                    IPaymentMethodViewModel viewModel = new GiftCardPaymentMethodViewModel(paymentMethod,
                        ImageDescriptor.PaymentMethod(paymentMethod),
                        paymentMethod.BillingLabel,
                        _paymentsNavigationService.NavigateToPaymentMethodManager,
                        showDetailsAsync: default,
                        commandProvider: CommandProvider);

                    // The balance is written only with OloGiftCardFraming on; otherwise
                    // GiftcardPoints is not assigned here, even when a balance is passed.
                    if (_featureTogglesService.IsEnabled(GiftCardFeatureToggles.OloGiftCardFraming))
                    {
                        if (viewModel is GiftCardPaymentMethodViewModel giftCardPaymentMethodViewModel)
                        {
                            giftCardPaymentMethodViewModel.GiftcardPoints = balance;
                            viewModel = giftCardPaymentMethodViewModel;
                        }
                    }

                    return viewModel;
                default:
                    return null;
            }
        }

    }
}

/*
 * Binds the legacy checkout payment methods section for LegacyCheckoutPaymentMethodsViewModel. The
 * constructor looks up the legacy credit card view and wraps it in a
 * LegacyPaymentMethodsViewHolder. Bind forwards CreditCardPaymentMethodViewModel to that holder.
 * Through IValidatableViewHolder the holder exposes Key, its root view, and the nested inline
 * message view as ErrorView.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.PaymentMethods
{
    public class CheckoutPaymentMethodsViewHolderLegacy : ViewHolderBase<View, LegacyCheckoutPaymentMethodsViewModel>, IValidatableViewHolder
    {
        public CheckoutPaymentMethodsViewHolderLegacy(View view)
            : base(view)
        {
            var creditCardPaymentMethodsView =
                view.FindViewById(Resource.Id.checkout_payment_methods_credit_card_view_legacy);
            PaymentMethodsViewHolder = new LegacyPaymentMethodsViewHolder(creditCardPaymentMethodsView);
        }

        private LegacyPaymentMethodsViewHolder PaymentMethodsViewHolder { get; }
        public string Key { get; set; }
        public View ErrorView => PaymentMethodsViewHolder.InlineMessageViewHolder.View;

        public override void SetViewModel(LegacyCheckoutPaymentMethodsViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // With no view model the section is hidden with Gone rather than left empty on screen.
            View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<LegacyCheckoutPaymentMethodsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The value is taken from the view model once, when binding, and is not kept in sync
            // afterwards.
            Key = ViewModel.Key;

            bindingSet.Bind(PaymentMethodsViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.CreditCardPaymentMethodViewModel);
        }

        #region IValidatableViewHolder

        /// <summary>
        /// The explicit interface member returns this holder's root View.
        /// </summary>
        View IValidatableViewHolder.View => View;

        #endregion
    }
}

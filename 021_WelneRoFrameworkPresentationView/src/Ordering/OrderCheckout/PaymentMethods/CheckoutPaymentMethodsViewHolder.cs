/*
 * Binds the checkout payment methods section. The constructor wraps the credit card area in a
 * PaymentMethodsViewHolder, and Bind forwards CreditCardPaymentMethodViewModel to it. Through
 * IValidatableViewHolder the holder exposes Key, its root view, and the nested inline message view
 * as ErrorView.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.PaymentMethods
{
    public class CheckoutPaymentMethodsViewHolder : ViewHolderBase<View, CheckoutPaymentMethodsViewModel>, IValidatableViewHolder
    {
        public CheckoutPaymentMethodsViewHolder(View view)
            : base(view)
        {
            var creditCardPaymentMethodsView =
                view.FindViewById(Resource.Id.checkout_payment_methods_credit_card_view);
            PaymentMethodsViewHolder = new PaymentMethodsViewHolder(creditCardPaymentMethodsView);
        }

        private PaymentMethodsViewHolder PaymentMethodsViewHolder { get; }
        public string Key { get; set; }
        public View ErrorView => PaymentMethodsViewHolder.InlineMessageViewHolder.View;

        public override void SetViewModel(CheckoutPaymentMethodsViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // A null view model hides the section with Gone, so it takes no layout space.
            View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<CheckoutPaymentMethodsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Key is copied once when Bind runs rather than bound, so later changes to the view
            // model's Key are not seen.
            Key = ViewModel.Key;

            bindingSet.Bind(PaymentMethodsViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.CreditCardPaymentMethodViewModel);
        }

        #region IValidatableViewHolder

        /// <summary>
        /// The explicit interface member returns the holder's own root View.
        /// </summary>
        View IValidatableViewHolder.View => View;

        #endregion
    }
}

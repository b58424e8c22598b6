/*
 * Holder for the totals section of the order review screen. The constructor finds three child
 * views, wraps each in its own holder and gives the order-total holder the inline validation
 * message view. Bind then forwards sub-view-models from the OrderReviewViewModel to those holders,
 * and SetViewModel hides the whole section when no view model is set.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTotal;
using WelneRo.Framework.Presentation.Views.OrderPromoCode;
using WelneRo.Framework.Views;
namespace WelneRo.Framework.Presentation.Views.Ordering.OrderReview
{
    public class OrderReviewTotalViewHolder : ViewHolderBase<View, OrderReviewViewModel>
    {
        private NavigationButtonViewHolder
            SpecialInstructionsViewHolder { get; }

        public OrderTotalViewHolder OrderTotalViewHolder { get; }

        private OrderPromoCodeViewHolder CouponPromoCodeButtonViewHolder { get; }

        public OrderReviewTotalViewHolder(View view) : base(view)
        {
            var specialInstructions = view
                .FindViewById<NavigationButton>(Resource.Id.order_review_special_instructions_navigationbutton);

            SpecialInstructionsViewHolder =
                new NavigationButtonViewHolder(specialInstructions);

            var orderTotalView = view
                .FindViewById(Resource.Id.order_review_total_view);

            OrderTotalViewHolder =
                new OrderTotalViewHolder(orderTotalView);

            // The validation message is a separate view in this layout, so it is found here and
            // handed to OrderTotalViewHolder.
            var orderTotalValidationView = view
                .FindViewById<InlineMessageView>(Resource.Id.order_review_validation_inline_message_view);

            OrderTotalViewHolder.SetupValidationMessageViewHolder(orderTotalValidationView);

            var orderPromoCodeView = view
                .FindViewById<OrderPromoCodeView>(Resource.Id.order_review_add_coupon_promocodebutton);

            CouponPromoCodeButtonViewHolder =
                new OrderPromoCodeViewHolder(orderPromoCodeView);
        }

        public override void SetViewModel(OrderReviewViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            // Runs after the base call; a null view model sets Gone, so the section takes no
            // space, and any non-null one shows it again.
            View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<OrderReviewViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // SetViewModelBinding pushes each nested view model into its child holder, so the
            // coupon, total and special-instructions parts follow those properties when they
            // change.
            bindingSet.Bind(CouponPromoCodeButtonViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.OrderPromoCodeViewModel);

            bindingSet.Bind(OrderTotalViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.OrderTotalViewModel);

            bindingSet.Bind(SpecialInstructionsViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.SpecialInstructionInfoViewModel);
        }
    }
}

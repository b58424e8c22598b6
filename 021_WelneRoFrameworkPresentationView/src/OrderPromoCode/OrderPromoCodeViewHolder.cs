/*
 * Connects an OrderPromoCodeView to its view model. A null view model hides the row, and the
 * description text and applied flag are bound into the view. A click anywhere on the row runs
 * PromocodeCommand.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Views;
using Object = Java.Lang.Object;

namespace WelneRo.Framework.Presentation.Views.OrderPromoCode
{
    public class OrderPromoCodeViewHolder : ViewHolderBase<OrderPromoCodeView, OrderPromoCodeViewModel>
    {
        public OrderPromoCodeViewHolder(OrderPromoCodeView view) : base(view)
        {
        }

        public override void SetViewModel(OrderPromoCodeViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            // Gone rather than invisible, so a missing promo code view model leaves no gap in the
            // layout.
            View.Visibility = viewModel == null ? ViewStates.Gone : ViewStates.Visible;
        }

        public override void Bind(BindingSet<OrderPromoCodeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(View.AddedPromocodeDescriptonTextView).For(v => v.TextBinding()).To(vm => vm.AddedPromocodeDescripton);
            // The applied flag goes through SetPromocodeAddedState so every visibility and icon
            // change happens together.
            bindingSet.Bind(View).For(v => v.GenericOneWayBinding<OrderPromoCodeView, bool>((orderPromoCode, isApplied) =>
            {
                orderPromoCode.SetPromocodeAddedState(isApplied);
            })).To(vm => vm.IsPromoCodeAdded);
            // The click is bound on the whole row, so it fires in both the add and the applied
            // state.
            bindingSet.Bind(View).For(v => v.ClickBinding()).To(vm => vm.PromocodeCommand);
        }
    }
}
